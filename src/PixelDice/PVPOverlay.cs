/*
 * Draws a black rectangle the full reference width and half the reference height, placed at half
 * the screen height. SetupPVPOverlay must run before DrawPVPOverlay, because it creates the object
 * that the draw call uses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class PVPOverlay
    {
        GameObject skybox;        
        public void SetupPVPOverlay()
        {
            skybox = new GameObject();
            skybox.DrawRect = Game1.WhitePixelRect;
            skybox.SetAllColours(0,0,0);
        }
        public void DrawPVPOverlay(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            // X comes from the skybox's own location, which SetupPVPOverlay leaves unchanged.
            skybox.Draw(pointspritebatch, SpriteSheet, new Vector2(skybox.vLocation.X, Game1.ReferenceScreenRes.Y * 0.5f), new Vector2(Game1.ReferenceScreenRes.X, Game1.ReferenceScreenRes.Y * 0.5f), 0, true, skybox.DrawRect, 1, skybox.GetColour());
        }
    }
}
