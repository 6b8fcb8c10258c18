/*
 * Drives the series of text pages shown after a PVP battle; each page slides in from 768 pixels
 * down and fades out when tapped. A TextStaus value picks the page: old results, then either the
 * new freezes page with its buy more frozen dice screen or the time since battle page, then a
 * counting defrost page, a counting lost dice page and a final empty state.
 * UpdateRevealTextController handles taps and calls TransitionOff to advance the status and start
 * a fade. Once line1 is fully transparent, it calls SetUpNewMessage to build the next page and
 * raises one-frame out flags so the caller can start matching animations. DrawRevealTextController
 * lays out the lines, with custom layouts for the two counting pages.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.PVP_Mode.BuyMoreFrozenDice;
using SEngine.Lerp;

namespace PixelDice.PVP_Mode.TrophyDiceProgressReveal
{
    class RevealTextController
    {
        /// <summary>
        /// True while the buy more frozen dice screen owns input. It is set when the new freezes
        /// page is built and cleared when that screen reports it is finished.
        /// </summary>
        bool BuyMoreFrozenDiceActive = false;

        RevealManager_BuyMoreFrozenManager buymoredicemanager;

        /// <summary>
        /// This is the page text captured when the page is built. It is passed to DrawJustifiedText
        /// as the extra measuring string for the stored-text lines.
        /// </summary>
        string S1ToMeasure;
        string S2ToMeasure;

        bool UsingNumLerp;
        /// <summary>
        /// This is the slide-in offset of the current page, recreated by each SetUpNewMessage. Taps
        /// count only once its value is within 5 of zero.
        /// </summary>
        LerpHandler_Float lerper;
        /// <summary>
        /// Heading and body text scales. Both are multiplied by the ultra-wide multiplier when
        /// drawn.
        /// </summary>
        static float HEadingScale = 6f;
        static float BodyScale = 3;

        TextObject line1;
        TextObject line2;
        Vector2 Offset;

        TextStaus textstatus = TextStaus.DisplayOldResults;

        /// <summary>
        /// Set by TransitionOff and cleared by SetUpNewMessage. While it is true, taps are ignored,
        /// the counter is frozen, and the update waits for line1's fade to finish.
        /// </summary>
        bool WaitingForNewText;

        /// <summary>
        /// Animated counter for the defrost and lost dice pages. Its updates are held back until
        /// floatBumLerpPause seconds (0.5) have passed.
        /// </summary>
        NumberLerp numlerper;
        float floatBumLerpPause;

        /// <summary>
        /// While UsingNumLerp is set, this picks the defrost layout in drawing instead of the lost
        /// dice layout.
        /// </summary>
        bool DrawingDefrost;

        /// <summary>
        /// Scroll offset of the buy more page, copied from its manager each frame and reset to zero
        /// otherwise. It is added to every text position.
        /// </summary>
        public Vector2 PageOffset;

        public RevealTextController(int _OriginalFrozenDice, int _OriginalTrophyDice,
            int _NewFrozenDice, int _NewTrophyDice, int HoursSinceLastBattle)
        {
            // These placeholders start inactive. SetUpNewMessage replaces them for the first page,
            // and the TextObject constructor makes each replacement active.
            line1 = new TextObject(" ", 0);
            line1.bActive = false;

            line2 = new TextObject(" ", 0);
            line2.bActive = false;

            SetUpNewMessage(_OriginalFrozenDice, _OriginalTrophyDice, _NewFrozenDice, _NewTrophyDice, HoursSinceLastBattle);

            // This overwrites the offset SetUpNewMessage just set, so the first page is drawn 768
            // down until the first update reads the lerper.
            Offset = new Vector2(0, 768f);

            WaitingForNewText = false;
        }

        public void AddFrozenDiceFromPurchase(int NewLyFrozenDice)
        {

            // Same text as the DisplayNewFreezes page: the current frozen count, then how far it
            // exceeds PlayerOldFrozenDiceForFreezingScreen. For example, 12 frozen with 9 before
            // gives "12 + 3".
            line1 = new TextObject(TransitionalText.NewFreezes + SignInController.PlayerDiceData.FrozenDice + " + " + (SignInController.PlayerDiceData.FrozenDice - PVP_GameManager.PlayerOldFrozenDiceForFreezingScreen), HEadingScale);
            line2 = new TextObject(TransitionalText.NewFreezes2, BodyScale);

        }

        void SetUpNewMessage(int _OriginalFrozenDice, int _OriginalTrophyDice,
            int _NewFrozenDice, int _NewTrophyDice, int HoursSinceLastBattle)
        {
            // A fresh lerper for each page makes every new page slide in from 768 again.
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 768f, 2f);

            UsingNumLerp = false;

            switch(textstatus)
            {
                case (TextStaus.DisplayOldResults):

                    if (PVP_GameManager.ShowUpdatedFreezingMode)
                    {
                        // Net trophy change since the last battle started. For example, 50 now and
                        // 45 at the start gives 5 and the won heading; 40 gives -5, shown as 5
                        // with the lost heading.
                        int net_trophies = Player.TrophyDiceCount - PVP_GameManager.PlayerTrophyDiceAtStartOfLastBattle;
                        if(net_trophies != 0)
                        {
                            if(net_trophies > 0)
                            {
                                line2 = new TextObject(TransitionalText.DiceReveal_AfterBattleWon + net_trophies, HEadingScale);
                            }
                            else if (net_trophies < 0)
                            {
                                line2 = new TextObject(TransitionalText.DiceReveal_AfterBattleLost + (-net_trophies), HEadingScale);
                            }
                        }
                        else
                        {
                            line2 = new TextObject(TransitionalText.DiceReveal_AfterBattleNothing, HEadingScale);
                        }
                        
                        // In this mode the heading sits on line2 and the total on line1, the
                        // reverse of the branch below.
                        line1 = new TextObject(TransitionalText.DiceReveal_AfterBattleTotalCount + _OriginalTrophyDice, BodyScale);
                    }
                    else
                    {
                        line1 = new TextObject(TransitionalText.DiceReveal_FrozenLastBattleHeading, HEadingScale);

                        line2 = new TextObject(TransitionalText.DiceReveal_TotalTrophyDice + _OriginalTrophyDice + TransitionalText.DiceReveal_FrozenDice + _OriginalFrozenDice, BodyScale);
                    }
                    

                    break;

                case (TextStaus.DisplayTimeSinceBattle):
                    line1 = new TextObject(TransitionalText.DiceReveal_HoursSinceBattle + HoursSinceLastBattle, HEadingScale);

                    // The body reports the defrost rate for the original trophy and frozen counts,
                    // along with the hours per defrost cycle.
                    line2 = new TextObject(TransitionalText.DiceReveal_DefrostRate1 + GameBalancing_PVPDiceVallidator.GetDefrostRate(_OriginalTrophyDice, _OriginalFrozenDice) +
                        TransitionalText.DiceReveal_DefrostRate2 + GameBalancing_PVPDiceVallidator.HoursPerDefrostCycle + TransitionalText.DiceReveal_DefrostRate3, BodyScale);

                    break;
                case (TextStaus.DisplayDesfrost):
                    DrawingDefrost = true;
                    UsingNumLerp = true;

                    numlerper = new NumberLerp();
                    floatBumLerpPause = 0.5f;
                    // The counter runs from the original frozen count to the new one after a 0.5
                    // second pause. UpdateUpString builds the lines for this page.
                    numlerper.SetBasicNumberAndTarget(_OriginalFrozenDice, 0.5f);
                    numlerper.SetNewValue(_NewFrozenDice);


                    break;

                case (TextStaus.DisplayLostDce):
                    DrawingDefrost = false;
                    UsingNumLerp = true;

                    numlerper = new NumberLerp();
                    floatBumLerpPause = 0.5f;
                    numlerper.SetBasicNumberAndTarget(0, 0.5f);
                    // Counts up from 0 to the number of trophy dice lost. For example, 30 before
                    // and 25 after counts to 5.
                    numlerper.SetNewValue(_OriginalTrophyDice - _NewTrophyDice);

                    break;

                case (TextStaus.DisplayNewFreezes):
                    line1 = new TextObject(TransitionalText.NewFreezes + SignInController.PlayerDiceData.FrozenDice + " + " +
                        (SignInController.PlayerDiceData.FrozenDice - PVP_GameManager.PlayerOldFrozenDiceForFreezingScreen), HEadingScale);
                    line2 = new TextObject(TransitionalText.NewFreezes2, BodyScale);

                    break;

            }

            // This must be cleared before UpdateUpString, or the counting pages would keep the
            // previous page's lines and those would be captured for measuring.
            WaitingForNewText = false;

            line1.vLocation = new Vector2(512f, 600f);
            line2.vLocation = new Vector2(512f, 650f);

            Offset = new Vector2(0, lerper.Value);

            // Passing DeltaTime 0 builds the counting pages' lines at their start value without
            // using up any of the pause.
            UpdateUpString(0, _OriginalTrophyDice, _OriginalFrozenDice, _NewFrozenDice);

            S1ToMeasure = line1.TextString;
            S2ToMeasure = line2.TextString;

        }

        void UpdateUpString(float DeltaTime, int _OriginalTrophyDice, int _OriginalFrozenDice, int _NewFrozenDice)
        {
            // Runs only on counting pages that are not fading out, so their text holds still
            // during the fade.
            if (UsingNumLerp && !WaitingForNewText)
            {
                // The pause is counted down first. For example, 0.5 seconds at 60 frames per
                // second holds for about 30 updates.
                if (floatBumLerpPause > 0)
                {
                    floatBumLerpPause -= DeltaTime;
                }
                else
                {
                    numlerper.UpdateNumberLerp(DeltaTime);
                }




                if (textstatus == TextStaus.DisplayDesfrost)
                {
                    // The shown value is cut to an int, and the second figure is the original
                    // trophy count minus it. For example, 120 trophy dice with 30 still frozen
                    // shows 30 and 90.
                    int frozenDiceShown = (int)numlerper.CurrentTransitioningValue;
                    line1 = new TextObject(frozenDiceShown + TransitionalText.DiceReveal_FrozenRevealHeader
                       + (_OriginalTrophyDice - (int)numlerper.CurrentTransitioningValue) + TransitionalText.DiceReveal_FrozenRevealHeader2, HEadingScale);

                    // Number of dice defrosted, capped at the original frozen count. The cap only
                    // bites when the new count is negative: 10 and -2 would give 12 but show 10.
                    int other = (_OriginalFrozenDice - _NewFrozenDice);
                    if (other > _OriginalFrozenDice)
                    {
                        other = _OriginalFrozenDice;
                    }

                    line2 = new TextObject(other + TransitionalText.DiceReveal_FrozenRevealHeader3, BodyScale);
                }
                else if (textstatus == TextStaus.DisplayLostDce)
                {
                    int lostDiceShown = (int)numlerper.CurrentTransitioningValue;
                    line1 = new TextObject(lostDiceShown + TransitionalText.DiceReveal_FrozenDice_OpenDice, HEadingScale);
                    line2 = new TextObject(" ", BodyScale);
                }

                // Rebuilt lines come without a position, so it is set again after each rebuild.
                line1.vLocation = new Vector2(512f, 600f);
                line2.vLocation = new Vector2(512f, 650f);
            }
        }

        public bool UpdateRevealTextController(float DeltaTime, Vector2[] MultiTouchTapArray, int _OriginalFrozenDice, int _OriginalTrophyDice,
            int _NewFrozenDice, int _NewTrophyDice, int HoursSinceLastGame, out bool StartDefrost, out bool StartToThrowAwayDice,
            Player localplayer, out bool StartFreeze, SpriteFont GameFont, Vector2[] multiTouchTouchLocations,
            DiceGrid dicegrid, RevealTextController textcontroller)
        {


            bool Finishedrevealing = false;

            // Out flags are cleared every frame, and each is raised only on the frame its page is
            // built.
            StartDefrost = false;
            StartToThrowAwayDice = false;

            StartFreeze = false;

            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(0, lerper.Value);

            // PageOffset stays zero unless the buy more screen is active.
            PageOffset = Vector2.Zero;

            bool bSentToServer = false;
            if (BuyMoreFrozenDiceActive)
            {
                
                bool FinisedBuyingDice = buymoredicemanager.UpdateMoreDiceManager(MultiTouchTapArray, DeltaTime, localplayer, GameFont, multiTouchTouchLocations, out bSentToServer, dicegrid, textcontroller);

                PageOffset = buymoredicemanager.OffsetForBuyPage;

                // When the buy more screen reports it is done, the new freezes page fades out as
                // if tapped.
                if (FinisedBuyingDice)
                {
                    TransitionOff();
                    BuyMoreFrozenDiceActive = false;
                }

                // After a purchase is sent, the page for the current status is rebuilt, which
                // restarts its slide-in, with PlayerNewFrozenDice passed as the new frozen count.
                if (bSentToServer)
                {
                    SetUpNewMessage(_OriginalFrozenDice, _OriginalTrophyDice, PVP_GameManager.PlayerNewFrozenDice, _NewTrophyDice, HoursSinceLastGame);
                }


            }
            else if (System.Math.Abs(lerper.Value) < 5 && !WaitingForNewText && MultiTouchTapArray[0].X > 0 && !BuyMoreFrozenDiceActive)
            {
                // Reached only when the page has settled within 5 pixels, no fade is running, and
                // the first tap entry has a positive X.
                bool OkToTransitionOFf = true;

                //skip stuff while the display is lerping off
                if (UsingNumLerp && numlerper.CurrentTargetValue_DoNotDraw != numlerper.CurrentTransitioningValue)
                {
                    // A tap while the counter is still moving snaps it to its target and keeps the
                    // page; the next tap advances.
                    OkToTransitionOFf = false;
                    numlerper.CurrentTransitioningValue = numlerper.CurrentTargetValue_DoNotDraw;
                }

                if (OkToTransitionOFf)
                {
                    TransitionOff();
                }


            }

            // These colour updates drive the fade started by TransitionOff.
            line1.UpdateColours(DeltaTime);
            line2.UpdateColours(DeltaTime);



            // Exact zero alpha is required, so the next page is built only after line1's fade
            // ends. TransitionOff has already moved the status on.
            if (WaitingForNewText && line1.fAlpha == 0)
            {
                SetUpNewMessage(_OriginalFrozenDice, _OriginalTrophyDice, _NewFrozenDice, _NewTrophyDice, HoursSinceLastGame);

                if (textstatus == TextStaus.DisplayDesfrost)
                {
                    StartDefrost = true;
                }

                if (textstatus == TextStaus.DisplayLostDce)
                {
                    StartToThrowAwayDice = true;
                }

                if (textstatus == TextStaus.DisplayNewFreezes)
                {
                    // A new buy more manager is made each time this page is built, and it takes
                    // over input from the next update on.
                    buymoredicemanager = new RevealManager_BuyMoreFrozenManager(localplayer);
                    BuyMoreFrozenDiceActive = true;
                }

                if (textstatus == TextStaus.DisplayNewFreezes)
                {
                    StartFreeze = true;
                }
            }

            // This runs after any rebuild above, so a newly built counting page begins its pause
            // on this same frame.
            UpdateUpString(DeltaTime, _OriginalTrophyDice, _OriginalFrozenDice, _NewFrozenDice);


            // Finishing needs the final status and an ended fade. By then SetUpNewMessage has run
            // for the final status, which matches no case and leaves the faded lines in place.
            if (textstatus == TextStaus.FinalDisplayNothing_WaitForEnd && !WaitingForNewText)
            {
                Finishedrevealing = true;
            }


            return Finishedrevealing;
        }

        /// <summary>
        /// Order of pages: OldResults goes to NewFreezes when ShowUpdatedFreezingMode is set and to
        /// TimeSinceBattle otherwise. NewFreezes then goes to TimeSinceBattle, followed by
        /// Desfrost, LostDce and the final state. In the final state only the wait flag and fade
        /// change.
        /// </summary>
        void TransitionOff()
        {
            WaitingForNewText = true;

            line2.SetAlpha(true, 0.1f, 1f, 0f);
            line1.SetAlpha(true, 0.1f, 1f, 0f);

            if (textstatus == TextStaus.DisplayOldResults)
            {
                if (PVP_GameManager.ShowUpdatedFreezingMode)
                {
                    textstatus = TextStaus.DisplayNewFreezes;
                }
                else
                {
                    textstatus = TextStaus.DisplayTimeSinceBattle;
                }
            }
            else if (textstatus == TextStaus.DisplayNewFreezes)
            {
                
                textstatus = TextStaus.DisplayTimeSinceBattle;
            }
            else if (textstatus == TextStaus.DisplayTimeSinceBattle)
            {
                textstatus = TextStaus.DisplayDesfrost;

            }
            else if (textstatus == TextStaus.DisplayDesfrost)
            {
                textstatus = TextStaus.DisplayLostDce;
            }
            else if (textstatus == TextStaus.DisplayLostDce)
            {
                textstatus = TextStaus.FinalDisplayNothing_WaitForEnd;
            }
        }

        public void DrawRevealTextController(SpriteBatch pointspritebatch, Texture2D SpriteSheet,
            SpriteFont GameFont, int _OriginalTrophyDice, Vector2 LerpOffOffset, Texture2D HUDSheet, Player localplayer)
        {
            // Drawing carries on through the last fade and stops once the final state has settled.
            if (textstatus != TextStaus.FinalDisplayNothing_WaitForEnd || WaitingForNewText)
            {
                if (line1.bActive)
                {
                    if (UsingNumLerp)
                    {
                        if (DrawingDefrost)
                        {
                            float PreviousFrozenOffset = 0;

                            float PostFrozenoffset = 0;

                            // Wider numbers push the outer pieces apart, by 30 on each side above
                            // 99 and by 100 above 999. For example, 120 trophy dice puts the
                            // frozen figure at x 190 and the second header at 710.
                            if ((int)(numlerper.CurrentTransitioningValue) > 999 || ((int)numlerper.CurrentTransitioningValue) > 999 || _OriginalTrophyDice > 999)
                            {
                                PreviousFrozenOffset = -100;
                                PostFrozenoffset = 100;
                            } else if ((int)(numlerper.CurrentTransitioningValue) > 99 || ((int)numlerper.CurrentTransitioningValue) > 99 || _OriginalTrophyDice > 99)
                            {
                                PreviousFrozenOffset = -30;
                                PostFrozenoffset = 30;
                            }

                            int value_to_display = (int)numlerper.CurrentTransitioningValue;

                            // A negative counter is shown as 0, and the trophy figure is worked
                            // out from the clamped value.
                            if(value_to_display < 0)
                            {
                                value_to_display = 0;
                            }


                            TextFunctions.DrawJustifiedText(value_to_display + "", line1.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(220f + PreviousFrozenOffset, 600f) + Offset + PageOffset, Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                            TextFunctions.DrawJustifiedText(TransitionalText.DiceReveal_FrozenRevealHeader, line1.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(370f, 600f) + Offset + PageOffset, Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                            TextFunctions.DrawJustifiedText((_OriginalTrophyDice - value_to_display) + "", line1.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(510f, 600f) + Offset + PageOffset, Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                            TextFunctions.DrawJustifiedText(TransitionalText.DiceReveal_FrozenRevealHeader2, line1.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(680f + PostFrozenoffset, 600f) + Offset + PageOffset, Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                        }
                        else
                        {
                            // When TrophyDice exceeds PrivateDice, the lost count is drawn negated
                            // with the remote players text; otherwise it is drawn as a plain count
                            // with the open dice text.
                            if (SignInController.PlayerDiceData.TrophyDice > SignInController.PlayerDiceData.PrivateDice)
                            {
                                float subtruactOffset = 0;

                                // Three- and four-digit counts move the number left by 40 or 80.
                                // For example, 150 draws -150 at x 320.
                                if ((int)(numlerper.CurrentTransitioningValue) > 999)
                                {
                                    subtruactOffset = -80;
                                }
                                else if ((int)numlerper.CurrentTransitioningValue > 99)
                                {
                                    subtruactOffset = -40;
                                }

                                TextFunctions.DrawJustifiedText(-(int)numlerper.CurrentTransitioningValue + "", line1.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, LerpOffOffset + new Vector2(360f + subtruactOffset, 600f) + Offset + PageOffset, Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                                TextFunctions.DrawJustifiedText(TransitionalText.DiceReveal_FrozenDice_DiceEarnedFromRemotePlayers, line1.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, LerpOffOffset + new Vector2(560f, 600f) + Offset + PageOffset, Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                                TextFunctions.DrawJustifiedText(TransitionalText.DiceReveal_FrozenDice_DiceEarnedFromRemotePlayers2, 3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier, LerpOffOffset + new Vector2(560f, 640f) + Offset + PageOffset, Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                                TextFunctions.DrawJustifiedText(TransitionalText.DiceReveal_FrozenDice_DiceEarnedFromRemotePlayers3, 3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier, LerpOffOffset + new Vector2(560f, 670f) + Offset + PageOffset, Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                            }
                            else
                            {
                                TextFunctions.DrawJustifiedText((int)(numlerper.CurrentTransitioningValue) + "", line1.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, LerpOffOffset + new Vector2(270f, 600f) + Offset + PageOffset, Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                                TextFunctions.DrawJustifiedText(TransitionalText.DiceReveal_FrozenDice_OpenDice, line1.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, LerpOffOffset + new Vector2(560f, 600f) + Offset + PageOffset, Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true);
                            }

                        }
                        
                    }
                    else
                    {
                        // Stored-text pages draw line1 at its own location, measured against the
                        // text captured when the page was built.
                        TextFunctions.DrawJustifiedText(line1.TextString, line1.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, line1.vLocation + Offset + PageOffset, Color.White, line1.fAlpha, GameFont, pointspritebatch, true, true, S1ToMeasure);
                    }
                    
                }

                if (line2.bActive)
                {
                    // line2 is always drawn from its stored text, including the blank line on the
                    // lost dice page, and LerpOffOffset is added to its position.
                    TextFunctions.DrawJustifiedText(line2.TextString, line2.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, LerpOffOffset + line2.vLocation + Offset + PageOffset, Color.White, line2.fAlpha, GameFont, pointspritebatch, true, true, S2ToMeasure);
                }

                if (BuyMoreFrozenDiceActive)
                {
                    // The buy more screen is drawn after the text, inside the same visibility
                    // check.
                    buymoredicemanager.DrawMoreDiceManager(SpriteSheet, GameFont, pointspritebatch, HUDSheet, localplayer);
                }
            }
        }
    }

    /// <summary>
    /// GameObject carrying a string. The constructor marks it active, so every line the controller
    /// builds is drawn unless bActive is cleared.
    /// </summary>
    class TextObject : GameObject
    {
        public string TextString;

        public TextObject(string _TextString, float Scale)
        {
            TextString = _TextString;
            scale = Scale;
            bActive = true;
        }
    }
}
