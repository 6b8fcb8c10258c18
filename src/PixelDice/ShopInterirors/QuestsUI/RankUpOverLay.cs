/*
 * Full-screen rank-up sequence shown by QuestProgessometer when a rank-up is pending. A header
 * types out at once, the reward line follows after one second and the button appears after two
 * seconds. The first tap commits the rank-up by raising the rank count, rebuilding the caller's
 * QuestRank and awarding uncut dice. It then slides everything away and back to show the reward
 * message. A second tap slides it away again, and the update then returns true.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization; 

namespace PixelDice.ShopInterirors.QuestsUI
{
    class RankUpOverLay
    {
        /// <summary>
        /// Typed-out header and reward lines. The reward line advances at a fifth of normal speed.
        /// </summary>
        TeletextLineMaker paragraph;
        TeletextLineMaker paragraphWinsText;
       /// <summary>
       /// Seconds since the overlay was created. It gates the reward line (after 1 s) and the
       /// button (after 2 s).
       /// </summary>
       float Timer = 0;

        string[] STringsHeader;
        string[] STringsBody;

        FramedButton Back_OKButton;

        /// <summary>
        /// Set on the first tap, so the rank count and dice reward are applied only once.
        /// </summary>
        bool startedNewRank = false;

        /// <summary>
        /// Shared offset: the text moves up by this value and the button moves right by it. 1024 is
        /// off screen.
        /// </summary>
        LerpHandler_Float buttonlerper;

        /// <summary>
        /// False while the rank-up text is shown, true once the reward message has replaced it.
        /// </summary>
        bool HasMovedOnToRewardDisplay = false;

        /// <summary>
        /// True after the second tap. The overlay is done when the lerper then reaches 1024.
        /// </summary>
        bool Exiting = false;


        public RankUpOverLay(SpriteFont GameFont, Player localplayer)
        {

            Exiting = false;

            HasMovedOnToRewardDisplay = false;

            buttonlerper = new LerpHandler_Float();

            startedNewRank = false;


            Back_OKButton = new FramedButton(ButtonResult.None, new Vector2(900f, 400f), false, 0,
              DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0,
              false, false, false, false, localplayer);

            Back_OKButton.SetToAlternateButtonSize(2);

            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;

            Back_OKButton.SetButtonText(false, Localization.GetText(1027), "");
            Back_OKButton.SetButtonType(false);
            Back_OKButton.SetToGreen(); 


            STringsHeader = new string[1];
            STringsHeader[0] = Localization.GetText(2390);
            paragraph = new TeletextLineMaker(STringsHeader, GameFont,false);
            paragraph.scale = 5.0f;

            startedNewRank = false;

            STringsBody = new string[1];
            //reward tag
            switch (Player.RankedUpThisManyTimesInQuests % 15)
            {
                case 0:
                    STringsBody[0] = Localization.GetText(2391);
                    break;
                case 1:
                    STringsBody[0] = Localization.GetText(2392);
                    break;
                case 2:
                    STringsBody[0] = Localization.GetText(2393);
                    break;
                case 3:
                    STringsBody[0] = Localization.GetText(2394);
                    break;
                case 4:
                    STringsBody[0] = Localization.GetText(2395);
                    break;
                case 5:
                    STringsBody[0] = Localization.GetText(2396);
                    break;
                case 6:
                    STringsBody[0] = Localization.GetText(2397);
                    break;
                case 7:
                    STringsBody[0] = Localization.GetText(2398);
                    break;
                case 8:
                    STringsBody[0] = Localization.GetText(2399);
                    break;
                case 9:
                    STringsBody[0] = Localization.GetText(2400);
                    break;
                case 10:
                    STringsBody[0] = Localization.GetText(2401);
                    break;
                case 11:
                    STringsBody[0] = Localization.GetText(2402);
                    break;
                case 12:
                    STringsBody[0] = Localization.GetText(2403);
                    break;
                case 13:
                    STringsBody[0] = Localization.GetText(2404);
                    break;
                default:
                    STringsBody[0] = Localization.GetText(2405);
                    break;


            }

            paragraphWinsText = new TeletextLineMaker(STringsBody, GameFont, false);
            paragraphWinsText.scale = 10f;
        }

        /// <summary>
        /// Returns true once the exit slide reaches 1024. questrank is by ref so the caller's badge
        /// shows the new rank.
        /// </summary>
        public bool UpdateRankUpOverLay(float DeltaTime, Vector2[] MultiTouchTapArray, ref QuestRank questrank, Player localplayer)
        {
            bool ExitQuestPlusCompleted = false;
            paragraph.UpdateLineMaker(DeltaTime);

            buttonlerper.UpdateLerpHandler(DeltaTime);


            Timer += DeltaTime;

            if (Timer > 1f)
            {
                paragraphWinsText.UpdateLineMaker(DeltaTime * 0.2f);
            }

            if (Timer > 2f)
            {
                //update button
                bool buttontapped = Back_OKButton.UpdateButton(MultiTouchTapArray, DeltaTime);

                // The first tap commits the rank-up. A later tap only counts once the reward
                // screen has settled within 5 units of 0 with target 0.
                if (buttontapped)
                {
                    if (!startedNewRank)
                    {
                        startedNewRank = true;
                        // Incremented before the new QuestRank is built so that the badge reflects
                        // the new count.
                        Player.RankedUpThisManyTimesInQuests++;

                        questrank = new QuestRank(Player.NumberOfQuestsCompleted, Player.RankedUpThisManyTimesInQuests);

                        //award uncut dice
                        UncutDice.AddUncutDice(GameBalanceStats.UncutDiceWonFromRankingUpInQuests, localplayer);


                        // Slides the rank-up text and button off screen. The check below brings
                        // them back as the reward screen.
                        buttonlerper.SetLerp(false, 1024, 0, 3f);
                    }
                    else if (Math.Abs(buttonlerper.Value) < 5f && buttonlerper.TargetValue == 0 && !Exiting)//clicked a 2nd time to leave
                    {
                        Exiting = true;
                        buttonlerper.SetLerp(false, 1024, 0, 3f);
                    }
                }


            }

            // Requires exactly 1024. Once the first slide finishes, the display switches to the
            // reward message and slides back in with new button text.
            if (buttonlerper.Value == 1024 && !HasMovedOnToRewardDisplay && !Exiting)
            {
                HasMovedOnToRewardDisplay = true;
                buttonlerper.SetLerp(false, 0, 0, 3f);
                Back_OKButton.SetButtonText(false, Localization.GetText(1017), "");
            }
            // Stays true on every later frame once reached, and that result is passed back up to
            // QuestFirstPage.
            if (Exiting && buttonlerper.Value == 1024)
            {
                ExitQuestPlusCompleted = true;
            }


                return ExitQuestPlusCompleted; 
        }

        public void DrawRankUpOverlay(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont)
        {

            // The header and reward line are shown before the reward screen. Afterwards only the
            // uncut-dice message shows, with its alpha pulsing.
            if (!HasMovedOnToRewardDisplay)
            {
                TextFunctions.DrawJustifiedText(paragraph.getFirstString(), 6, new Vector2(512, 60 - buttonlerper.Value)
                   , Color.White, 1, GameFont, pointspritebatch, true, true, STringsHeader[0]);
                if (Timer > 1f)
                {
                    TextFunctions.DrawJustifiedText(paragraphWinsText.getFirstString(), 10, new Vector2(512, 150 - buttonlerper.Value)
                   , Color.White, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true, STringsBody[0]);
                }
            }
            else
            {
                TextFunctions.DrawJustifiedText(Localization.GetText(2389) + GameBalanceStats.UncutDiceWonFromRankingUpInQuests + " " + Localization.GetText(964), 9, new Vector2(512, 60 - buttonlerper.Value)
                  , Color.White, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
            }
            // The button appears on the same 2-second timer that enables its input.
            if (Timer > 2f)
            {
                Back_OKButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(buttonlerper.Value, 0), 1);
            }
        }

    }

}
