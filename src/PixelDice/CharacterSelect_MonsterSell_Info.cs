/*
 * Sets up and drives the speech-style tutorial box and two character figures shown in the release
 * view. The line shown comes from GetInfo: the first setup in the process picks one of two opening
 * lines at random, and every later setup pulls from a shared unique randomizer. SetUpMonsterSell
 * must run before the update and draw methods, which use the box and figures it creates.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
#endregion

namespace PixelDice
{
    class CharacterSelect_MonsterSell_Info
    {
        TutorialBox Info;
        GameObject ACtivist;
        GameObject ACtivist1;

        /// <summary>
        /// Static, so it counts across every instance; it only ever goes from 0 to 1.
        /// </summary>
        static int CountShown = 0;

        /// <summary>
        /// Shared by all instances; its values choose among the later lines.
        /// </summary>
        static UniqueRandomizer uniquerandomizer = new UniqueRandomizer(0, 11);

        LerpHandler_Float lerper;

        public void SetUpMonsterSell(SpriteFont GameFont)
        {
            Info = new TutorialBox();

            // A new box and line are built on every call, so each opening of the release view
            // shows a fresh line.
            string Dialog = GetInfo();
            Info.SetUpTutorial(Dialog, GameFont, ActiveTutorialMode.None, true, new Vector2(220, 500), "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3f, false);


            Info.paragraph.ff_frame.SetForSpeech();

            ACtivist = new GameObject();
            ACtivist.DrawRect = CharacterRectangles.ActivistJ;
            ACtivist.SetDrawOriginToCentre();
            // The origin is moved to the bottom centre, so vLocation marks where each figure's
            // feet stand, here y 720.
            ACtivist.DrawOrigin.Y = ACtivist.DrawRect.Height;
            ACtivist.vLocation = new Vector2(920, 720);
            ACtivist.scale = Game1.PixelScale;

            ACtivist1 = new GameObject();
            ACtivist1.DrawRect = CharacterRectangles.GetActivistMRect();
            ACtivist1.SetDrawOriginToCentre();
            ACtivist1.DrawOrigin.Y = ACtivist1.DrawRect.Height;
            ACtivist1.vLocation = new Vector2(100, 720);
            ACtivist1.scale = Game1.PixelScale;
        }
        string GetInfo()
        {
            string Dialog = "";

            if (CountShown == 0)
            {
                // Next(0, 2) returns 0 or 1, so the two opening lines are equally likely.
                int dialogChoice = Game1.Rnd.Next(0, 2);

                if (dialogChoice == 0)
                {
                    Dialog = Localization.GetText(467);
                }
                else
                {
                    Dialog = Localization.GetText(468);
                }

                CountShown++;
            }
            else
            {

                // Values with no case, such as 0 or 7, fall to the default line.
                switch (uniquerandomizer.GetValue())
                {
                    case 1:
                        Dialog = Localization.GetText(469);
                        break;
                    case 2:
                        Dialog = Localization.GetText(470);
                        break;
                    case 3:
                        Dialog = Localization.GetText(471);
                        break;
                    case 4:
                        Dialog = Localization.GetText(472);
                        break;
                    case 5:
                        Dialog = Localization.GetText(473);
                        break;
                    case 6:
                        Dialog = Localization.GetText(474);
                        break;
                   
                    case 8:
                        Dialog = Localization.GetText(475);
                        break;
                    case 9:
                        Dialog = Localization.GetText(476);
                        break;

                    case 10:
                        Dialog = Localization.GetText(477);
                        break;
                    default:
                        Dialog = Localization.GetText(478);
                        break;
                }
            }
            return Dialog;
        }

        public void UpdateMonsterSellCharacterCustomization_Sell_Info(float DeltaTime ,bool MonsterSelected
            , Vector2[] MultiTouchTapArray, Player localplayer)
        {
            // Selecting a monster shuts the box; the tap-to-skip check and the box update still
            // run every frame.
            if (MonsterSelected)
            {
                Info.DeactivateBox();
            }


            Info.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            Info.UpdateTutorialBox(DeltaTime);
        }



        /// <summary>
        /// The box is skipped while null, but the two figures are drawn without a check, so setup
        /// must have run; all three shift by the same offset to slide with the view.
        /// </summary>
        public void DrawMonsterSellInfo(SpriteFont GameFont,
            SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, Texture2D SpriteSHeet)
        {
            if (Info != null)
            {
                Info.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset);
            }

            ACtivist.Draw(pointspritebatch, SpriteSHeet, ACtivist.vLocation + Offset, ACtivist.scale, 0f, true);
            ACtivist1.Draw(pointspritebatch, SpriteSHeet, ACtivist1.vLocation + Offset, ACtivist1.scale, 0f, true);
        }
    }
}
