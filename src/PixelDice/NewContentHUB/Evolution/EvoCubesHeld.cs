/*
 * Shows the player's evolution cube count as a cube icon followed by "x" and the number in white
 * drop-shadowed text. The count is read from the player's stats when built and on each update
 * call, and drawing always uses the last value read.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice.NewContentHUB.Evolution
{
    class EvoCubesHeld
    {
        GenericUI.EvolutionCube evocube;
        int CubesHeld;
        public Vector2 Location;
        
        public EvoCubesHeld(Player player)
        {
            evocube = new GenericUI.EvolutionCube();
            // The icon scale follows the engine's vertical upward screen-ratio multiplier, so a
            // ratio of 2 draws the cube at scale 2.
            evocube.scale = 1 * Sengine.ScreenRatioUpwardsMultiplier.Y;
            // The count is read again each update so it follows spending during the menu.
            CubesHeld = player.stats.GetEvoCubesHeld(true);
        }

        public void UpdateEvoCubesHeld(Player player)
        {
            CubesHeld = player.stats.GetEvoCubesHeld(true);
        }

        public void DrawEvoCubesHeld(Vector2 Offset)
        {
            evocube.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            // The text starts 30 pixels right of the icon's offset.
            SEngine.TextFunctions.DrawTextWithDropShadow("x" + CubesHeld, 3, Offset + new Vector2(30,0), Color.White, 1, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
            
        }


    }
}
