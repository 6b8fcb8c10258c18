/*
 * Handles the text and icons shown around the wheel-of-fortune game. BattleVictoryDisplay grows a
 * victory line, waits for a tap or a timeout, then slides the text down and reports when it is
 * done. CurentRewardDisplay tracks the outcome the wheel is on, and enlarges and moves its icon
 * once the spin state is complete. GameCompleteViewer announces the won outcome, applies it to the
 * player and picks the next game state once the player taps. Two statics link the classes:
 * ReRollActive counts chained respins between GameCompleteViewer and BattleVictoryDisplay, and
 * isShowingHugeRewardIcon tells ObjectiveIcon to keep the scale CurentRewardDisplay gives it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using PixelDice.Pokemans_revealScreen;
using PixelDice.WheelOfFortune;

namespace PixelDice {
	namespace WheelOfFortune {

        class BattleVictoryDisplay : GameObject
        {
            /// <summary>
            /// Seconds since the display was created. It is never set in the constructor, so it
            /// starts at the float default of zero.
            /// </summary>
            float ScreenTimer;
            bool Exiting;
            /// <summary>
            /// Its Value is added to the Y of both text lines once exiting starts, and it decides
            /// when the display has finished.
            /// </summary>
            LerpHandler_Float lerper;
            /// <summary>
            /// Count of chained respins. GameCompleteViewer adds one for each ReSpin outcome and
            /// resets it to zero for any other outcome. DrawBattleVictory reads it to pick the
            /// headline.
            /// </summary>
            internal static int ReRollActive;

            public BattleVictoryDisplay(Hero hero)
            {
                Exiting = false;
                lerper = new LerpHandler_Float();



            }



            /// <summary>
            /// Returns true once the exit slide has gone far enough, so the caller polls this every
            /// frame until it gets true.
            /// </summary>
            public bool UpdateBattleVictory(Vector2[] MultiTouchTapArray, float DeltaTime)
            {
                bool Finishing = false;
                // Scale is computed from the previous frame's timer, before the increment below.
                // It ramps linearly to 6 over the first quarter second: at 0.1 s it is 0.1 × 4 × 6
                // = 2.4.
                if (ScreenTimer < 0.25f)
                {
                    scale = ScreenTimer * 4 * 6;
                }
                else
                {
                    scale = 6;
                }

                ScreenTimer += DeltaTime;
                // Taps are ignored for the first half second. After that, a non-negative X in the
                // first tap slot, or 2.5 seconds passing, starts the exit, and this happens only
                // once because of Exiting.
                if (ScreenTimer > 0.5f && Exiting == false)
                {
                    if (MultiTouchTapArray[0].X >= 0 || ScreenTimer > 2.5)
                    {
                        Exiting = true;

                        lerper.SetLerp(true, 768, 0, 4);
                    }
                }

                if(Exiting)
                {
                    lerper.UpdateLerpHandler(DeltaTime);
                    // Finishing is raised only once the lerped offset passes 300, so the text has
                    // slid well down before the caller moves on.
                    if(lerper.Value > 300)
                    {
                        Finishing = true;
                    }
                }

                return Finishing;
            }

            public void DrawBattleVictory(SpriteFont GameFont, SpriteBatch pointspritebatch)
            {
                // Picks the headline from ReRollActive: 0 gives text 1999, 1 gives 2001, 2 gives
                // 2002, 3 gives 2003, and anything above 3 gives 2004. A negative value would also
                // show 2001, because 2001 is the default in this branch.
                if (ReRollActive != 0)
                {
                    string dialog = Localization.GetText(2001);

                    if (ReRollActive == 2)
                    {
                        dialog = Localization.GetText(2002);
                    }
                    else if (ReRollActive == 3)
                    {
                        dialog = Localization.GetText(2003);
                    }
                    else if (ReRollActive > 3)
                    {
                        dialog = Localization.GetText(2004);
                    }

                    TextFunctions.DrawJustifiedText(dialog, scale * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(512, 330) + new Vector2(0, lerper.Value), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true);
                }
                else
                {
                    TextFunctions.DrawJustifiedText(Localization.GetText(1999), scale * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(512, 330) + new Vector2(0, lerper.Value), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true);
                }

                // The second line is drawn in every case, 90 units below the headline, and moves
                // with the same offset.
                TextFunctions.DrawJustifiedText(Localization.GetText(2000), scale * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(512, 420) + new Vector2(0, lerper.Value), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true);


            }


        }

        class CurentRewardDisplay : GameObject
        {
            WheelOutcome wheeloutcome;
            WheelOutcome wheelOutcomeToDraw;
            ObjectiveIcon objectiveicon;
            string Objectiveline1;
            string ObjectiveLine2;
            LerpHandler_Float ScaleLerper;
            LerpHandler_Float VerticalLocation;

            /// <summary>
            /// Static, so ObjectiveIcon can read it while drawing. It is true only while the spin
            /// state is complete.
            /// </summary>
            public static bool isShowingHugeRewardIcon;

            public CurentRewardDisplay()
            {
                isShowingHugeRewardIcon = false;
                Objectiveline1 = "";
                objectiveicon = new ObjectiveIcon();
                SetAlpha(false, 0.1f, 0.2f, 1);
                objectiveicon.vLocation = new Vector2(512, 90 * Game1.ScreenRationReductionMultiplier.Y);
                vLocation = new Vector2(512, 165 * Game1.ScreenRationReductionMultiplier.Y);

                ScaleLerper = new LerpHandler_Float();
                // The scale lerper is armed here but only advanced in the complete state.
                ScaleLerper.SetLerp(false, 10, 0, 4);
                VerticalLocation = new LerpHandler_Float();
            }

            public void UpdateCurrentRewardDisplay(float DeltaTime, SpinGameState gamestate)
            {
                UpdateColours(DeltaTime);
                // Until the spin completes, the icon's scale follows the display's alpha and both
                // lerpers are re-armed every frame with the icon's current scale and Y. When the
                // state turns complete, the lerps then run from the last values seen before
                // completion.
                if (gamestate == SpinGameState.complete)
                {
                    ScaleLerper.UpdateLerpHandler(DeltaTime);
                    objectiveicon.scale = ScaleLerper.Value * Sengine.UltraWideSreenDownardsMultiplier;
                    VerticalLocation.UpdateLerpHandler(DeltaTime);
                    objectiveicon.vLocation.Y = VerticalLocation.Value;
                    SetAlpha(true, 0.3f, 1, 0);
                    isShowingHugeRewardIcon = true;
                }
                else
                {
                    isShowingHugeRewardIcon = false;
                    objectiveicon.scale = 2 * fAlpha * Sengine.UltraWideSreenDownardsMultiplier;
                    objectiveicon.fAlpha = fAlpha;
                    ScaleLerper.SetLerp(true, 10, objectiveicon.scale, 1);
                    VerticalLocation.SetLerp(true, 360, objectiveicon.vLocation.Y, 1);
                }


            }

            /// <summary>
            /// Gold is used only to build the Gold line. An outcome not handled by the switch
            /// leaves the previous line text in place.
            /// </summary>
            public void SetCurrentRewardDisplay(WheelOutcome wheeloutcome,int Gold, int UncutDice)
            {
                wheelOutcomeToDraw = wheeloutcome;
                objectiveicon.SetObjectiveIconDrawType(wheeloutcome);
                // The alpha fade restarts on every outcome change, and the icon scale depends on
                // that alpha.
                SetAlpha(false, 0.1f, 0.5f, 1);
                switch (wheeloutcome)
                {
                    case WheelOutcome.Stamina:
                        Objectiveline1 = Localization.GetText(601);// "Stamina";
                        break;
                    case WheelOutcome.ReSpin:
                        Objectiveline1 = Localization.GetText(603);// "Reroll";
                        break;
                    case WheelOutcome.Gold:
                        Objectiveline1 = Gold + " " + Localization.GetText(602);// "Gold";
                        break;
                    case WheelOutcome.Nothing:
                        Objectiveline1 = Localization.GetText(600);// "Nothing";
                        break;
                    case WheelOutcome.UncutDice:
                        Objectiveline1 = " Uncut Dice";
                        break;
                }



            }

            public void DrawRewardDisplay(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Verticaloffset, SpriteFont GameFont)
            {
                // The text size is tied to fAlpha, so the line grows as it fades in.
                TextFunctions.DrawJustifiedText(Objectiveline1, 5 * fAlpha * Sengine.UltraWideSreenDownardsMultiplier, vLocation + Verticaloffset, GetColour(), fAlpha, GameFont, pointspritebatch, true, true);
                objectiveicon.DrawObjectiveIcon(pointspritebatch, HUDSheet, new Vector2(Verticaloffset.X, Verticaloffset.Y - 10), wheelOutcomeToDraw, true);//-10 is because thte parnet offset is not relevant cus the draw location is different)
            }

        }
        class GameCompleteViewer : GameObject
        {
            float ScreenTimer;
            WheelOutcome resulttype;
            string Message1;
            string Message2;
            LerpHandler_Float lerper;
            bool Exiting;
            bool Fading;
            int Gold;
            int UncutDiceWon;

            /// <summary>
            /// The messages are built once here from the winning outcome. Gold text is followed
            /// directly by text 605, with no space added.
            /// </summary>
            public GameCompleteViewer(WheelOutcome winningwheelresult, int _Gold, int _UncutDiceWon)
            {
                Gold = _Gold;
                UncutDiceWon = _UncutDiceWon;
                Fading = false;
                resulttype = winningwheelresult;
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, 0, 1024, 4);
                vLocation = new Vector2(512, 600);
                Exiting = false;

                switch (resulttype)
                {
                    case WheelOutcome.Gold:
                        Message1 = Localization.GetText(604); //"You Won! ";
                        Message2 = Gold + Localization.GetText(605);// "Gold!";
                        break;
                    case WheelOutcome.Nothing:
                        Message1 = Localization.GetText(609);// "No Rewards This Time";
                        Message2 = Localization.GetText(610);// "Sometimes that's just how it goes";
                        break;
                    case WheelOutcome.ReSpin:
                        Message1 = Localization.GetText(608);// "Reroll Won";
                        Message2 = "";
                        break;
                    case WheelOutcome.Stamina:
                        Message1 = Localization.GetText(606);// "Stamina Replenished";
                        Message2 = Localization.GetText(607);// "Time to Recharge";
                        break;
                    case WheelOutcome.UncutDice:
                        Message1 = Localization.GetText(604);// "You Won! ";
                        Message2 = _UncutDiceWon + " Uncut Dice!";
                        break;
                }
            }

            public void UpdateCompleteViewer(float DeltaTime, Vector2[] MultitouchTapArray, ScreenFade screenfade, Player localplayer, Game1 Game1Instance)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                // The lerper is advanced before the tap check, so the exit slide starts moving on
                // the next frame. Only the first tap counts.
                if (MultitouchTapArray[0].X >= 0 && Exiting == false)
                {
                    lerper.SetLerp(false, -1024, 0, 4);
                    Exiting = true;

                }

                // Fading makes this block run exactly once, when the exit slide passes -500.
                if (Exiting == true && Fading == false && lerper.Value < -500)
                {
                    Fading = true;


                    // A respin loops back to wheel setup and bumps the counter instead of granting
                    // a reward or saving.
                    if (resulttype == WheelOutcome.ReSpin)
                    {
                        Game1.nextgamestate = GameState.WheelOfFortuneSetUp;
                        BattleVictoryDisplay.ReRollActive++;
                    }
                    else
                    {
                        Game1.nextgamestate = GameState.HuntingGroundsSetUp;

                        // The monster reveal is checked first, so it wins over a new-hero reveal.
                        // Either reveal stores the real destination in
                        // RevalScreenController.nextgamestatetogto, so play goes on to hunting
                        // grounds afterward.
                        if (Game1Instance.CheckForPokemansScreen() == true)
                        {
                            RevalScreenController.nextgamestatetogto = Game1.nextgamestate;
                            Game1.nextgamestate = GameState.MonsterRevealedSetUp;
                        }
                        else if (NewHeroRevealed.CheckForNewHeroUnlocked(localplayer) == true)
                        {
                            RevalScreenController.nextgamestatetogto = Game1.nextgamestate;
                            Game1.nextgamestate = GameState.HeroRevaledSetUp;
                        }

                        BattleVictoryDisplay.ReRollActive = 0;

                        // Nothing, and any other outcome not listed here, falls to the final
                        // branch, which resets battle stamina.
                        if (resulttype == WheelOutcome.Stamina) //"Stamina";
                        {
                            StaminaManager.ForceResetStamina(true, localplayer);
                        }
                        else if (resulttype == WheelOutcome.Gold)
                        {
                            localplayer.AddOrRemoveCoins(Gold);
                        }
                        else if (resulttype == WheelOutcome.UncutDice)
                        {
                            UncutDice.AddUncutDice(UncutDiceWon, localplayer);
                        }
                        else//i assume this is last so normal loss
                        {
                            StaminaManager.PVPHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer);
                        }



                        // The player is saved only on this non-respin path, after the reward has
                        // been applied.
                        SaveLoad.SaveThisPlayer(localplayer, 0);
                    }

                    screenfade.BeginFade(true);


                }

            }



            public void DrawGameCompleteViewer(SpriteFont GameFont, SpriteBatch pointspritebatch)
            {
                // The extra top line is skipped for Nothing. Its alpha comes from a shared
                // flashing colour's red channel.
                if (resulttype != WheelOutcome.Nothing)
                {
                   TextFunctions.DrawJustifiedText(Localization.GetText(2005), 10 * fAlpha * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(512, 100) + new Vector2(lerper.Value, 0), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true); 
                }
                TextFunctions.DrawJustifiedText(Message1, 5 * fAlpha * Sengine.UltraWideSreenDownardsMultiplier, vLocation + new Vector2(lerper.Value, 0), GetColour(), fAlpha, GameFont, pointspritebatch, true, true);
                TextFunctions.DrawJustifiedText(Message2, 5 * fAlpha * Sengine.UltraWideSreenDownardsMultiplier, vLocation + new Vector2(lerper.Value, 70), GetColour(), fAlpha, GameFont, pointspritebatch, true, true);

            }
        }
        /// <summary>
        /// Shows one wheel outcome as a sprite from the HUD sheet. SetObjectiveIconDrawType must
        /// run before drawing so DrawRect is set.
        /// </summary>
        class ObjectiveIcon : GameObject
        {
            public ObjectiveIcon()
            {

            }



            /// <summary>
            /// Picks the source rectangle on the HUD sheet for each outcome and then centres the
            /// origin on it. Outcomes not listed keep the previous rectangle.
            /// </summary>
            public void SetObjectiveIconDrawType(WheelOutcome _wheeloutcome)
            {

                switch (_wheeloutcome)
                {
                    case WheelOutcome.Gold:
                        DrawRect = new Rectangle(386, 939, 27, 17);
                        break;
                    case WheelOutcome.Nothing:
                        DrawRect = new Rectangle(414, 939, 23, 22);
                        break;
                    case WheelOutcome.ReSpin:
                        DrawRect = new Rectangle(358, 939, 27, 27);
                        break;
                    case WheelOutcome.Stamina:
                        DrawRect = new Rectangle(358, 913, 34, 25);
                        break;
                    case WheelOutcome.UncutDice:
                        DrawRect = new Rectangle(344, 940, 13, 13);
                        break;
                }
                SetDrawOriginToCentre();
            }

            public void DrawObjectiveIcon(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, WheelOutcome wheeloutcome, bool drawingRewardIconAtTop)
            {
                // While the huge reward icon is showing, the scale set by CurentRewardDisplay is
                // kept. Otherwise the scale is fixed here: uncut dice use 5 at the top, raised 20
                // units, or 3 elsewhere, and every other outcome uses 2.
                if (CurentRewardDisplay.isShowingHugeRewardIcon == false)
                {
                    if (wheeloutcome == WheelOutcome.UncutDice)
                    {
                        if (drawingRewardIconAtTop == true)
                        {
                            // Offset is a Vector2 struct passed by value, so this shift does not
                            // change the caller's vector.
                            Offset.Y -= 20;
                            scale = 5;
                        }
                        else
                        {
                            scale = 3;
                        }
                    }
                    else
                    {
                        scale = 2;
                    }

                }

                Draw(pointspritebatch, HUDSheet, vLocation + Offset, scale, 0, true);
            }

        }
    }
}
