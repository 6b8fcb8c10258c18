/*
 * Coin sprite for the cinema view. The constructor fixes its sprite-sheet frame, a size tied to
 * the screen ratio, a centred origin and a fixed base position. Each frame, update only advances
 * the inherited colour effects, and draw places the sprite at its base position shifted by the
 * caller's offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors.CinemaUI.CineamView
{
    class RedemtionCoin: GameObject
    {

        
        public RedemtionCoin() 
        {
            
            DrawRect = new Rectangle(789, 868, 12, 12);
            scale = 14 * Game1.ScreenRationReductionMultiplier.Y;
            SetDrawOriginToCentre();
            // This base position never changes; DrawRedemtionCoin adds the caller's Offset at draw
            // time.
            vLocation = new Vector2(724, 300);
            
            
        }
        public void UpdateRedemtionCoin(float DeltaTime)
        {
            UpdateColours(DeltaTime);

           
        }
        public void DrawRedemtionCoin(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
        {
            
            Draw(pointspritebatchtoplayer, SpriteSheet, vLocation + Offset, scale, 0, true);
            
            
        }
    }
}
