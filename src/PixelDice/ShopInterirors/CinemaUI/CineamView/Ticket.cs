/*
 * Ticket sprite for the cinema view. Its sprite-sheet frame depends on the flag passed to the
 * constructor, and its scale is tied to the screen ratio. Each frame, UpdateTicket advances colour
 * effects, and DrawTicket draws it at a fixed base position plus the caller's offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors.CinemaUI.CineamView
{
    class Ticket:GameObject
    {
        public Ticket(bool CanWatchMove)
        {
            DrawRect = new Rectangle(783, 858, 17, 9);
            scale = 16 * Game1.ScreenRationReductionMultiplier.Y;
            SetDrawOriginToCentre();
            vLocation = new Vector2(300, 300);

            // Both frames share the same row and size (17 by 9) and differ only in X, so the
            // centred origin set above stays valid whichever frame is picked.
            if(CanWatchMove == true)
            {
                DrawRect = new Rectangle(783, 858, 17, 9);
            }
            else
            {
                DrawRect = new Rectangle(765, 858, 17, 9);
            }
            
        }
       
        public void UpdateTicket(float DeltaTime)
        {
            UpdateColours(DeltaTime);

            
        }
        public void DrawTicket(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
        {
            
            Draw(pointspritebatchtoplayer, SpriteSheet, vLocation + Offset, scale, 0, true);
            
            

        }

    }
}
