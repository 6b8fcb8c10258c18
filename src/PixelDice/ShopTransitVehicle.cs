/*
 * Owns the shop train that rolls in carrying the shopkeeper. SetUp builds the train sprite, two
 * sine oscillators, a position lerp and the ShopKeeperController, and starts the train screen
 * heading. UpdateTrainPosition combines the lerp and oscillators into the static TrainPosition
 * each frame and passes it to the shopkeeper, so it must run before DrawTrain in the same frame.
 * DrawTrain layers the train, the optional spa car around the shopkeeper, the text box and the
 * heading.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice
{
    class ShopTransitVehicle
    {
        
        GameObject Train;
        LerpHandler_Float positionLerper;
        SinOscillator sinOscilator;
        SinOscillator sinOscilator2;
        /// <summary>
        /// Static, so any other code that reads the train's position shares this one value; it is
        /// rebuilt on every UpdateTrainPosition.
        /// </summary>
        public static Vector2 TrainPosition;

        public ShopKeeperController shopkeeperGuy;

        public void SetUp(SpriteFont GameFont,Hero hero)
        {
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.Train_EnterBattle);

            Train = new GameObject();

            // Size of trains
            const int x0 = 0;
            const int y0 = 456;
            const int width = 174;
            const int height = 42;

            Train.DrawRect = new Rectangle(x0, y0, width, height);
            // The origin is the sprite's full width and height, which is its bottom-right corner,
            // so TrainPosition places that corner.
            Train.DrawOrigin = new Vector2(width, height);

            sinOscilator = new SinOscillator(true, true, 0.3f, 2);
            sinOscilator2 = new SinOscillator(true, false, 0.333f, 0);


            positionLerper = new LerpHandler_Float();
            positionLerper.SetLerp(true, 800, 0, 0.08f);
            //-------------------------------------------------------//
        
            shopkeeperGuy = new ShopKeeperController(hero);
            shopkeeperGuy.SetUpShopKeeperGuy(GameFont);

        }

        public void ActivateSimpleDescription(SpriteFont GameFont)
        {
            shopkeeperGuy.ActivateSimpelDescription(GameFont);
        }
        

        public void UpdateTrainPosition(float DeltaTime, Vector2[] MultiTouchTapArray,Player localplayer)
        {
            Game1.ScreenHeading.UpdateScreenHeader(DeltaTime);

            sinOscilator.UpdateSinOscilation(DeltaTime);
            sinOscilator2.UpdateSinOscilation(DeltaTime);
            positionLerper.UpdateLerpHandler(DeltaTime);
            // X is the lerp value plus 15 times the sum of both oscillators' X offsets. Y is the
            // dungeon floor height plus the first oscillator's Y plus 1. For example, a lerp of
            // 100 with X offsets of 0.5 and 0.2 gives X = 110.5.
            TrainPosition = new Vector2(positionLerper.Value,  ScrollingDungeonController.DungeonFloorHeight)+new Vector2(sinOscilator.SinOffset.X + sinOscilator2.SinOffset.X, sinOscilator.SinOffset.Y+1) * new Vector2(15, 1);

            shopkeeperGuy.UpdateShopKeeperGuy(DeltaTime, TrainPosition, MultiTouchTapArray,localplayer);
        }

        public void DrawTrain(SpriteBatch pointspritebatch, Texture2D DungeonTiles, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont,SpaTrainCar spatraincar)
        {
            // Only the train gets the spa offset added here. The spa car is drawn at the plain
            // TrainPosition, and the shopkeeper receives the offset as a separate argument.
            Train.Draw(pointspritebatch, DungeonTiles, TrainPosition + new Vector2(StaminaSpaController.HorizontalTraingOffsetForSpa, 0), Game1.PixelScale * ScrollingDungeonController.ScrollingDungeonScale, 0, true);

            // Draw order sets the layering: the spa car's back part goes under the shopkeeper and
            // its mask goes over him.
            if (StaminaSpaController.StaminaSpaTrainCarActive == true)
            {
                if (spatraincar != null)
                {
                    spatraincar.DrawSpaTrainBehindCharacter(pointspritebatch, DungeonTiles,TrainPosition, Game1.PixelScale * ScrollingDungeonController.ScrollingDungeonScale);
                }
            }
            shopkeeperGuy.DrawShopKeeperGuy(pointspritebatch,SpriteSheet,HUDSheet,GameFont, TrainPosition, new Vector2(StaminaSpaController.HorizontalTraingOffsetForSpa, 0));
            if (StaminaSpaController.StaminaSpaTrainCarActive == true)
            {
                if (spatraincar != null)
                {
                    spatraincar.DrawSpaTrainMaskCharacter(pointspritebatch, DungeonTiles, TrainPosition,Game1.PixelScale* ScrollingDungeonController.ScrollingDungeonScale);
                }
            }
            shopkeeperGuy.DrawShopGuyTextBox(GameFont, pointspritebatch, HUDSheet);

            Game1.ScreenHeading.DrawScreenHeader(pointspritebatch, GameFont, HUDSheet);

        }

    }
}
