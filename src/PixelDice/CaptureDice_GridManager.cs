/*
 * Builds and animates a square grid of capture dice slots. The number of slots is the maximum
 * capture dice for the character's level, and slots beyond the owned count are shown empty. The
 * static SetUpGridForCaptureDice creates the grid layout and the dice array through ref
 * parameters, so other callers can reuse it. A float lerper slides the whole grid vertically.
 * Updatecapturedicecontroller advances that lerp and every dice. DrawCatureDiceController draws a
 * framed square background and then the dice, all shifted by the lerp value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace PixelDice
{
    class CaptureDice_GridManager
    {
        GridConstructor gridconstruct;
        CaptureDice[] captureDice;

        GameObject GridBG;

        Vector2 TopLeftOffset;

        /// <summary>
        /// Holds the grid's vertical slide; the draw method subtracts 130 from its value.
        /// </summary>
        LerpHandler_Float EntireGridLerper;
        bool LerpingOffScreen;

        public void SetUpCatureGridForPurchasePage( SmartObject CharacterUpgrading)
        {
            EntireGridLerper = new LerpHandler_Float();

            LerpingOffScreen = false;



            int DiceRequired = CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(CharacterUpgrading.battledata.CurrentXPLevel,
                CharacterUpgrading is Hero);

            // Fills gridconstruct and captureDice through ref, replacing any grid from an earlier
            // setup.
            SetUpGridForCaptureDice(DiceRequired, ref gridconstruct, ref captureDice) ;

            for (int i = 0; i < captureDice.Length; i++)
                {
                // Indices from the owned count upward become empty slots. For example, a maximum
                // of 9 with 4 owned leaves slots 4 to 8 empty.
                if(i >= CharacterUpgrading.battledata.CaptureDice)
                {
                    captureDice[i].SetToEmptySlot();
                }
                captureDice[i].dice.rolling = false;
                captureDice[i].dice.DrawpoiintsWithScale = true;
            }

            GridBG = new GameObject();
            GridBG.DrawOrigin = new Vector2(0.5f, 0.5f);
            // 27.5% of screen width plus half of the 45%-wide grid puts the grid's centre at 50%,
            // lining it up with the background drawn at the screen centre.
            TopLeftOffset = new Vector2(Game1.ReferenceScreenRes.X * 0.275f, 192);


            LerpEntireGridOnToSCreen();

        }
        void LerpEntireGridOnToSCreen()
        {
            // Runs between 0 and minus the reference screen height over the same duration as
            // LerpEntireGrideOffScreen, with the endpoints in the opposite order.
            EntireGridLerper.SetLerp(true, 0, -Game1.ReferenceScreenRes.Y, 2);
        }
        public void LerpEntireGrideOffScreen()
        {
            EntireGridLerper.SetLerp(false, -Game1.ReferenceScreenRes.Y, 0, 2);
            LerpingOffScreen = true;
        }
        internal static void SetUpGridForCaptureDice(int DiceCount, ref GridConstructor gridconstruct, ref CaptureDice[] captureDice)
        {
            int DiceRequired = DiceCount;
            // Side length is ceil(sqrt(n)). For example, 5 dice gives sqrt ≈ 2.24, so a 3×3 grid
            // with four cells left free. The grid therefore always has at least n locations for
            // the loop below.
            int DiceGridWidth = (int)Math.Ceiling(Math.Sqrt(DiceRequired));

            gridconstruct = new GridConstructor();

            // A square grid whose overall side is 45% of the reference screen width, the same size
            // as the black background.
            gridconstruct.SetUpGrid(Game1.ReferenceScreenRes.X * 0.45f,
                DiceGridWidth,
                DiceGridWidth,
                35,
                35);

            captureDice = new CaptureDice[DiceRequired];


            for (int i = 0; i < captureDice.Length; i++)
            {
                captureDice[i] = new CaptureDice();
                captureDice[i].SetUpCaptureDice();
                // Each dice takes the grid's item scale and cell location, so the grid size
                // decides how large the dice are drawn.
                captureDice[i].dice.scale = gridconstruct.ItemScale;
                captureDice[i].dice.vLocation = gridconstruct.GridLocations[i];
            }

            // In the capture dice demo tutorial, the first dice shows a roll of 6 with a fixed
            // sprite rectangle.
            if(Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
            {
                captureDice[0].dice.RollResult = 6;
                captureDice[0].dice.DrawRect = new Rectangle(150, 0, 30, 33);
            }
        }

        public void Updatecapturedicecontroller(float DeltaTime)
        {
            EntireGridLerper.UpdateLerpHandler(DeltaTime);


            for (int i = 0; i < captureDice.Length; i++)
            {
                captureDice[i].UpdateCaptureDice(DeltaTime);
            }


        }

        public void DrawCatureDiceController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Game1 Game1Instance)
        {
            // Pushes both the background and the dice down by 20 units.
            float BG_vEdgeOffset = 20;
            // Only the vertical component moves: the lerp value minus 130.
            Vector2 EntireOffsetManager = new Vector2(0, EntireGridLerper.Value - 130);
            float PixelScale = Game1.PixelScale;

            //Border
            GridBG.Draw(pointspritebatch, SpriteSheet, 
                new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f + BG_vEdgeOffset) + EntireOffsetManager,
                new Vector2(Game1.ReferenceScreenRes.X * 0.45f + PixelScale * 2, Game1.ReferenceScreenRes.X * 0.45f  + PixelScale*2), 0,
                true,
                Game1.WhitePixelRect, 
                0.6f, Color.DarkBlue);
            //Background
            GridBG.Draw(pointspritebatch, SpriteSheet,
                new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.55f + BG_vEdgeOffset) + EntireOffsetManager,
                new Vector2(Game1.ReferenceScreenRes.X * 0.45f, Game1.ReferenceScreenRes.X * 0.45f), 0,
                true,
                Game1.WhitePixelRect,
                0.6f, Color.Black);

            // The dice are drawn after both background rectangles, and their grid locations are
            // offset by the slide, the top-left offset and the edge offset.
            for (int i = 0; i < captureDice.Length; i++)
            {
                captureDice[i].DrawCaptureDiceOnMenu(pointspritebatch, SpriteSheet, 
                    
                    
                    EntireOffsetManager + TopLeftOffset + new Vector2(0, BG_vEdgeOffset),Vector2.Zero, 
                    GameFont,Game1Instance);
            }





            





        }

    }
}
