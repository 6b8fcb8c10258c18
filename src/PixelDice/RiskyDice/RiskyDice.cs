/*
 * A single stacked die, dropped into place by a VerticalBounceController and drawn at its resting
 * spot plus the bouncer's offset. RolledOne sends it toward a random point, and once its drawn
 * position falls below y 800 it stops updating and drawing.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace PixelDice.RiskyDice
{
    class RiskyDice : GameObject
    {

        private VerticalBounceController bouncer;

        public RiskyDice()
        {
            DrawRect = new Rectangle(743, 50, 10, 11);
            SetDrawOriginToCentre();
            // The origin becomes bottom-centre, so the die stands on its location.
            DrawOrigin.Y = DrawRect.Height;
            scale = 2;
        }

        public void CreateDrop(Vector2 TargetLocation)
        {
            bouncer = new VerticalBounceController();
            bouncer.SetUp_DropItem(2, 3, 1, new Vector2(0, -TargetLocation.Y), new Vector2(0, 220), 0.2f, 0, 1);
            vLocation = TargetLocation;

            // NumberOFRiskyDice still holds the count before this die is added, so with 4 already
            // stacked the fifth die is tinted yellow, as are the tenth, fifteenth and so on.
            if ((RiskyDiceController.NumberOFRiskyDice+1) % 5 == 0 && RiskyDiceController.NumberOFRiskyDice != 0)
            {
                SetAllColours(1f, 1f, 0.3f);
            }
            bActive = true;
           
        }

        public void RolledOne()
        {
            // The floor height is set to 2000 before the new drop starts from the die's current
            // bouncer position.
            bouncer.SetFlootHeight(2000);
            // Next's upper bound is exclusive: x runs from 150 to 349 and y from -150 to -81.
            Vector2 final = new Vector2(Game1.Rnd.Next(150, 350), Game1.Rnd.Next(-150, -80));
            bouncer.SetUp_DropItem(1f, 1f, 1, bouncer.Position, final, 0, 0, 1);
        }

        public void UpdateDrop(float DeltaTime)
        {
            if (bActive)
            {
                bouncer.UpdateBouncer(DeltaTime);
                UpdateColours(DeltaTime);
                // This uses the drawn position; past y 800 the die becomes inactive and both
                // update and draw skip it.
                if (vLocation.Y + bouncer.Position.Y > 800)
                {
                    bActive = false;
                }
            }
        }

        public void DrawRiskyDice(SpriteBatch pointspritebatch,Texture2D SpriteSheet)
        {
            if (bActive)
            { 
                Draw(pointspritebatch, SpriteSheet, vLocation + bouncer.Position, scale, 0, true);
            }

        }
    }
}
