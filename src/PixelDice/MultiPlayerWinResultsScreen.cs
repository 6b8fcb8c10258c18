/*
 * Shows the results of a player-versus-player match, then an optional leaderboard-rank view. Setup
 * must run first: it builds the sprites, clears the static insurance-dog flag and starts the first
 * slide-in. Every line of text is drawn at a base Y plus one shared lerp value, so the whole block
 * slides together. Update reads the first tap that is not on the Facebook button and slides the
 * results out. When a new leaderboard rank exists, it then slides the leaderboard in, and it
 * reports the screen closed once the final slide-out passes a threshold chosen by
 * Game1.LevelFailed.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
#endregion

namespace PixelDice
{
    class MultiPlayerWinResultsScreen
    {
        bool TrophyDiceWon;
        LerpHandler_Float lerper;
        float ScreenTimer;
        /// <summary>
        /// Once true, Update stops reading input and only waits for the slide-out to pass its close
        /// threshold. In the leaderboard stage it is overwritten every frame by the leaderboard's
        /// own result.
        /// </summary>
        bool Exiting;
        DisplayNewLeaderboardRank leaderboardrank;
        GameObject FaceBookButton;
        /// <summary>
        /// Input phase: flips to false on the first non-Facebook tap, which moves Update from
        /// reading taps to driving the leaderboard.
        /// </summary>
        bool ShowingResults_NotLeaderBoard;
        /// <summary>
        /// Visual phase: flips later, only once the outgoing slide passes 1000. Draw therefore
        /// keeps drawing the results text while it slides away, then swaps to the leaderboard.
        /// </summary>
        bool DrawingResults_NotLeaderBoard;


        GameObject InsuranceDog;

        /// <summary>
        /// Static, so it outlives this instance. Setup sets it false, and Draw sets it true each
        /// frame the insurance-dog branch is drawn; nothing here clears it before the next setup.
        /// </summary>
        internal static bool InsuranceDogActive;
        public void SetUpMultiPlayerWinResultsScreen()
        {

            InsuranceDogActive = false;

            InsuranceDog = new GameObject();

            InsuranceDog.scale = Game1.PixelScale;

            InsuranceDog.vLocation = new Vector2(700f, 700f);


            InsuranceDog.DrawRect = CharacterRectangles.TheInsuranceDog;
            InsuranceDog.SetDrawOriginToCentre();
            // After centring, the Y origin is moved to the sprite's bottom edge, so the dog's
            // bottom-centre sits on (700, 700). Its Draw call uses this fixed location and adds no
            // lerp offset, so the dog does not slide with the text.
            InsuranceDog.DrawOrigin.Y = InsuranceDog.DrawRect.Height;


            lerper = new LerpHandler_Float();
            Exiting = false;

            // Value runs between 0 and -700. A line based at Y 200 sits at 200 + Value, for
            // example -500 when Value is -700, which is above the top edge.
            lerper.SetLerp(true, 0f, -700f, 1f);


            FaceBookButton = new GameObject();
            // A 9x9 source rectangle at scale 4 gives a 36x36 target, centred horizontally at Y
            // 520.
            FaceBookButton.DrawRect = new Rectangle(398, 38, 9, 9);
            FaceBookButton.scale = 4f;
            FaceBookButton.SetDrawOriginToCentre();

            FaceBookButton.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 520f);

            // Update treats a NewRank of -1 as "no leaderboard stage" and exits straight after the
            // results.
            leaderboardrank = new DisplayNewLeaderboardRank();
            ShowingResults_NotLeaderBoard = true;
            DrawingResults_NotLeaderBoard = true;
        }

        public bool UpdateMultiPlayerWinResultsScreen(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool ScreenHasClosed = false;
            ScreenTimer += DeltaTime;

            // The lerp advances before any check, so the 1000 and 520 thresholds below compare
            // this frame's value.
            lerper.UpdateLerpHandler(DeltaTime);

            if(Exiting == false)
            {
                if (ShowingResults_NotLeaderBoard == true)
                {
                    // An X below 0 means no tap this frame. An X of exactly 0 passes this test but
                    // skips the collision test, so it counts as a tap outside the button.
                    if (MultiTouchTapArray[0].X >= 0f)
                    {
                        bool FacebookClicked = false;

                        if (MultiTouchTapArray[0].X > 0f)
                        {
                            FacebookClicked = MathStuff.CheckPointCollision(true, FaceBookButton.vLocation, FaceBookButton.scale, FaceBookButton.DrawRect.Width, FaceBookButton.DrawRect.Height, MultiTouchTapArray[0]);
                        }
                        


                        // A tap on the Facebook button leaves every flag unchanged. Any other tap
                        // ends the results stage.
                        if (FacebookClicked == false)
                        {
                            ShowingResults_NotLeaderBoard = false;
                            if(leaderboardrank.NewRank == -1)
                            {
                                Exiting = true;
                            }
                            // Slide-out between 0 and 1050. The checks against 1000 below only
                            // pass near the 1050 end of this slide.
                            lerper.SetLerp(false, 1050f, 0f, 0.5f);
                        }
                    }

                }
                else
                {
                    // The three conditions together make the swap happen once, on the frame the
                    // outgoing 1050 slide passes 1000. The slide-in restarted here keeps Value at
                    // or below 0, so the test cannot fire again.
                    if (lerper.Value > 1000f && lerper.TargetValue > 1000f && DrawingResults_NotLeaderBoard == true)
                    {
                        lerper.SetLerp(true, 0f, -700f, 1f);
                        DrawingResults_NotLeaderBoard = false;
                    }

                    // Runs every frame in this branch, including while the results are still
                    // sliding out, and receives the lerp value as its vertical offset. Its return
                    // value replaces Exiting.
                    Exiting = leaderboardrank.UpdateDisplayLeaderBoardResults(MultiTouchTapArray, lerper.Value);
                    if (Exiting == true)
                    {
                        // Starts the same 1050 slide-out as the results. From the next frame the
                        // exiting branch takes over, so this call is made only once.
                        lerper.SetLerp(false, 1050f, 0f, 0.5f);
                    }
                }
            }
            else
            {
                // A loss waits until Value passes 1000, which is near the end of the 1050 slide. A
                // win closes once Value passes 520, roughly halfway along the travel.
                if (Game1.LevelFailed == true)
                {
                    if (lerper.Value > 1000f)
                        ScreenHasClosed = true;
                }
                else
                {
                    if (lerper.Value > 520f)
                        ScreenHasClosed = true;
                }
            }
            return ScreenHasClosed;
        }

        public void DrawMultiPlayerWinResultsScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {

            // After the swap only the leaderboard is drawn, offset by (0, Value), and every result
            // branch below is skipped.
            if(DrawingResults_NotLeaderBoard == false)
            {
                leaderboardrank.DrawLeaderBoardResults(pointspritebatch, GameFont, new Vector2(0, lerper.Value), SpriteSheet);
                return;
            }
            

            if(PixelDice.PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle == true)
            {
                if(Game1.LevelFailed == false)
                {
                    // revenge battles that end with a win:
                    if (PixelDice.PVP_Mode.PVPBattleRecord_Manager.RevengeCounter > 2)
                    {
                        // A RevengeCounter above 2, such as 3, draws a header at 200 and then "3"
                        // followed by text 1865 at 250. A counter of 2 or less draws a single
                        // header line at 200.
                        TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1864), 7f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 200f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                        TextFunctions.DrawJustifiedText(PixelDice.PVP_Mode.PVPBattleRecord_Manager.RevengeCounter + SEngine.Localization.Localization.GetText(1865), 7f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 250f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                    }
                    else
                    {
                        TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1866), 7f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 200f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);

                    }
                  

                    TextFunctions.DrawJustifiedText(PVP_GameManager.OpponentDisplayName + SEngine.Localization.Localization.GetText(1867), 7f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 260f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);



                    // Only when the earned criticals reach the target is a dice stake shown.
                    // Otherwise the three-line branch further down is drawn.
                    if (PVP_Criticals.PVP_Critical_Manager.CritcalsEarned >= PVP_Criticals.PVP_Critical_Manager.CriticalTarget)
                    {
                        // Neither insurance-dog value is set, so the opponent's plain stake is
                        // shown. tempString carries a leading space before the number.
                        if(PVP_GameManager.InsuranceDogDiceCountForRevengeBattle == 0 && PVP_GameManager.InsuranceDogBlockedDueToHigherDiceValue == 0)
                        {
                            var tempString = " " + PVP_GameManager.OponentVulnerableDice;

                            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1868) + tempString + SEngine.Localization.Localization.GetText(1869), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);


                            // The second line shows the combined stake. For example, 2 vulnerable
                            // dice plus a bonus stake of 1 prints 3.
                            if(PixelDice.PVP_GameManager.NumberOfExtraDiceEarnedFromRevenge_ValueForDrawingOnly > 0)
                            {
                                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1870) + PixelDice.PVP_GameManager.NumberOfExtraDiceEarnedFromRevenge_ValueForDrawingOnly, 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 350f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1871) + (PixelDice.PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 380f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                            }
                          
                        }
                        else
                        {

                            // this is the complicated part
                            if (PVP_GameManager.InsuranceDogBlockedDueToHigherDiceValue != 0
                                && PVP_GameManager.InsuranceDogDiceCountForRevengeBattle == 0)
                            {
                                // The insurance dog blocked the win but holds no dice, so a fixed
                                // TransitionalText line replaces a dice count.
                                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1872) + PVP_GameManager.OponentVulnerableDice + SEngine.Localization.Localization.GetText(1869), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);

                                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1873), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 350f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                                TextFunctions.DrawJustifiedText(TransitionalText.IndurenceDogNoDice, 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 380f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);

                            }
                            else
                            {
                                // Reached for any nonzero insurance-dog dice count, whether or not
                                // the blocked value is also set.
                                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1872) + PVP_GameManager.OponentVulnerableDice + SEngine.Localization.Localization.GetText(1869), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);


                                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1873), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 350f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1874) + PVP_GameManager.InsuranceDogDiceCountForRevengeBattle + SEngine.Localization.Localization.GetText(1875), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 380f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                            }

                            // Drawn from inside Draw, so InsuranceDogActive only becomes true once
                            // this branch has actually been rendered.
                            InsuranceDog.Draw(pointspritebatch, SpriteSheet);

                            InsuranceDogActive = true;

                        }
                    }
                    else
                    {
                        // Criticals fell short of the target. The stake line uses ending 1876
                        // instead of 1869, followed by two fixed lines.
                        TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1872) + PVP_GameManager.OponentVulnerableDice + SEngine.Localization.Localization.GetText(1876), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                        TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1877), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 350f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                        TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1878), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 380f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);

                    }
                    
                }
                else
                {
                    // A lost revenge battle shows a header and the count of trophy dice the local
                    // player thinks are stolen.
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1879), 7f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 200f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(PVP_Mode.PVPBattleRecord_Manager.NumberOfTrophyDiceLocalPlayerThinksAreStolen + SEngine.Localization.Localization.GetText(1880), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                }
            }
            else // this is not a revenge battle:
            {
                if (Game1.LevelFailed == true)
                {
                    // A non-revenge loss shows the opponent and the consecutive-win count. A
                    // lost-dice line follows only when PlayerVulnerableDice is above 0.
                    TextFunctions.DrawJustifiedText( PVP_GameManager.OpponentDisplayName + SEngine.Localization.Localization.GetText(1881), 7f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 230f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1882) +Player.ConsecutivePVPWins, 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 290f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);


                    if(PixelDice.PVP_GameManager.PlayerVulnerableDice > 0)
                    {
                        TextFunctions.DrawJustifiedText( PixelDice.PVP_GameManager.PlayerVulnerableDice + SEngine.Localization.Localization.GetText(1883), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                    }
                }
                else if(PixelDice.PVP_Criticals.PVP_Critical_Manager.CritcalsEarned < PixelDice.PVP_Criticals.PVP_Critical_Manager.CriticalTarget
                        || (PixelDice.PVP_GameManager.OponentVulnerableDice + PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow) <= 1)
                {
                    // Reached when criticals fall short or the total stake is 1 or less. For
                    // example, 1 vulnerable die with no bonus totals 1 and lands here even with
                    // criticals met.
                    TextFunctions.DrawJustifiedText(PVP_GameManager.OpponentDisplayName + SEngine.Localization.Localization.GetText(1884), 7f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 230f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1882) + Player.ConsecutivePVPWins, 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 290f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1885), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 320f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);

                }
                else
                {
                    // Full trophy win. Text sizes here are scaled by
                    // ScreenRationReductionMultiplier.Y and, for the lower lines, by
                    // UltraWideSreenDownardsMultiplier.
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1886), 7f * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 200f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(PVP_GameManager.OpponentDisplayName, 5f * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 250f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);

                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1882) + Player.ConsecutivePVPWins, 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 350f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);

                    if (PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow > 0)
                    {
                        TextFunctions.DrawJustifiedText( SEngine.Localization.Localization.GetText(2019), 5f * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 290f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                      
                        if(PixelDice.PVP_GameManager.OponentVulnerableDice >0)
                        {
                            // With 3 vulnerable dice and a bonus of 2, this prints "3 + 2 Bonus
                            // Trophy Dice Earned". When no vulnerable dice exist, only "2 Bonus
                            // Trophy Dice Earned" is printed.
                            TextFunctions.DrawJustifiedText(PVP_GameManager.OponentVulnerableDice + " + " + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow + " Bonus Trophy Dice Earned", 3f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 385f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                        }
                        else
                        {
                            TextFunctions.DrawJustifiedText( PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow + " Bonus Trophy Dice Earned", 3f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 385f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                        }
                      
                      
                    }
                    else
                    {
                        // With no bonus stake, the dice line uses localised text 1888 after the
                        // vulnerable-dice count.
                        TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1887), 5f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 290f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);
                        TextFunctions.DrawJustifiedText(PVP_GameManager.OponentVulnerableDice + SEngine.Localization.Localization.GetText(1888), 3f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 385f + lerper.Value), Color.Orange, 1f, GameFont, pointspritebatch, true, true);

                    }
                  
                   
                }

             
            }

        }

    }
}
