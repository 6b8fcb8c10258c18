/*
 * Draws the spa train car and a separate mask piece from the dungeon tile sheet. Both are drawn at
 * the caller's train position plus the controller's static HorizontalTraingOffsetForSpa, so they
 * move together as the train slides between views.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class SpaTrainCar : GameObject
    {
        GameObject Mask;

        public SpaTrainCar()
        {
            DrawRect = new Rectangle(0, 552, 99, 42);
            Mask = new GameObject();
            Mask.DrawRect = new Rectangle(103, 553, 19, 40);
        }


        public void DrawSpaTrainBehindCharacter(SpriteBatch pointspritebatch, Texture2D DungeonTiles, Vector2 TrainPos, float TrainScale)
        {

            // The origin is set on every draw, at the frame's bottom and 174 units past its right
            // edge.
            DrawOrigin.Y = DrawRect.Height;
            DrawOrigin.X = DrawRect.Width + 174;

            Draw(pointspritebatch, DungeonTiles, TrainPos + new Vector2(StaminaSpaController.HorizontalTraingOffsetForSpa, 0), TrainScale, 0, true);


        }
        public void DrawSpaTrainMaskCharacter(SpriteBatch pointspritebatch, Texture2D DungeonTiles, Vector2 TrainPos, float TrainScale)
        {
            // The mask's vertical origin comes from the train frame's height minus one, not from
            // the mask's own frame, so it lines up with the car.
            Mask.DrawOrigin.Y = DrawRect.Height - 1;
            Mask.DrawOrigin.X = 186;
            Mask.Draw(pointspritebatch, DungeonTiles, TrainPos + new Vector2(StaminaSpaController.HorizontalTraingOffsetForSpa, 0), TrainScale, 0, true);
        }
    }
}
