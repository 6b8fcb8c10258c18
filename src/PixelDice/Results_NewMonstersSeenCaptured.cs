/*
 * Builds and plays the results sequence that shows, one portrait at a time, the monsters newly
 * seen this round and then the monsters captured. SetUpNewMonstersSeenCaptured updates the
 * player's seen-or-captured records and the all-time catch count, and it offers each capture to
 * the hero. It also creates one portrait per new sighting and one per captured unit, and sets
 * static flags saying whether each list has content. UpdateMonstersSeenOfCaptured plays the seen
 * list and then the captured list, chaining each portrait to the next and sliding the heading on
 * and off, and it returns true when both lists are done.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice
{
    class Results_NewMonstersSeenCaptured
    {
       
        Results_PortaitsForMonstersSeenOrCaptured[] portraitsseen;
        Results_PortaitsForMonstersSeenOrCaptured[] portraitsCaptured;
        /// <summary>
        /// Runs parallel to portraitsCaptured and records whether the hero accepted each capture.
        /// </summary>
        bool[] AddedToHeroSlotsNotZoo;
        int NewseenCount = 0;
        int CapturedCount = 0;
        /// <summary>
        /// False while the seen list plays; true once that list has finished or was skipped.
        /// </summary>
        bool ShowingCaptured = false;

        string HeadingString = "";
        /// <summary>
        /// Static, so other code can read whether this round has anything to show; each setup call
        /// sets it.
        /// </summary>
        internal static bool NewEnemiesSeen = false;
        internal static bool NewEnemiesCaptured = false;

        LerpHandler_Float lerper;

        public void SetUpNewMonstersSeenCaptured(int[] MonstersSeenThisRound_Temp, int[] MonstersCapturedThisRound_Temp, Player localplayer, Hero hero, int[] MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp, List<Vector3> MonstersCapturedSecondaryColours_Temp, List<int> IDForMonstersCaptured_SecondaryColour)
        {
            
            // Creates the heading lerper, which the off-screen variant reuses, so this must run
            // before any update.
            SetUpLerper(true);
            ShowingCaptured = false;
            for (int i = 0; i < MonstersSeenThisRound_Temp.Length; i++)
            {
                // A stored value below -1 with a sighting this round counts as new and is raised
                // by one, e.g. -2 becomes -1. Any other sighting is zeroed in the caller's array
                // so the portrait pass skips it. The player array must be at least as long as the
                // seen array.
                if (localplayer.MonstersSeenOrCaptured[i] < -1 && MonstersSeenThisRound_Temp[i] > 0)
                {
                    localplayer.MonstersSeenOrCaptured[i]++;
                    NewseenCount++;
                }
                else
                {
                    if (MonstersSeenThisRound_Temp[i] > 0)
                    {
                        MonstersSeenThisRound_Temp[i] = 0;
                    }
                }
            }
            // In PVP, captures are not counted and no captured portraits are made.
            if (Game1.PVP_Active == false)
            {
                for (int i = 0; i < MonstersCapturedThisRound_Temp.Length; i++)
                {
                    if (MonstersCapturedThisRound_Temp[i] > 0)
                    {
                        CapturedCount += MonstersCapturedThisRound_Temp[i];
                        Player.MonstersCaught_AllTimeCount += MonstersCapturedThisRound_Temp[i];
                    }
                }
            }
            else
            {
                CapturedCount = 0;
            }


            portraitsseen = new Results_PortaitsForMonstersSeenOrCaptured[NewseenCount];
            portraitsCaptured = new Results_PortaitsForMonstersSeenOrCaptured[CapturedCount];
            AddedToHeroSlotsNotZoo = new bool[CapturedCount];


            int c = 0;
            // Portraits follow monster index order, not the order of sighting.
            for (int i = 0; i < MonstersSeenThisRound_Temp.Length; i++)
            {
                if (MonstersSeenThisRound_Temp[i] > 0)
                {
                    portraitsseen[c] = new Results_PortaitsForMonstersSeenOrCaptured(true, i);
                    c++;
                }
            }

            if (Game1.PVP_Active == false)
            {
                c = 0;
                for (int i = 0; i < MonstersCapturedThisRound_Temp.Length; i++)
                {
                    if (MonstersCapturedThisRound_Temp[i] > 0)
                    {
                        // A monster captured twice gets two portraits and two attempts to add it
                        // to the hero.
                        for (int j = 0; j < MonstersCapturedThisRound_Temp[i]; j++)
                        {
                            portraitsCaptured[c] = new Results_PortaitsForMonstersSeenOrCaptured(true, i);
                            AddedToHeroSlotsNotZoo[c] = hero.TryToAddNewMonsterToBackUpMonsters(i, MonstersCapturedSecondaryColours_Temp,IDForMonstersCaptured_SecondaryColour);



                            // Whether or not the hero took the capture, a negative record is
                            // raised to 0 and a non-negative one is kept.
                            if (AddedToHeroSlotsNotZoo[c] == false)
                            {
                                if (localplayer.MonstersSeenOrCaptured[i] < 0)
                                {
                                    localplayer.MonstersSeenOrCaptured[i] = 0;
                                }
                            }
                            else
                            {
                                if (localplayer.MonstersSeenOrCaptured[i] < 0)
                                {
                                    localplayer.MonstersSeenOrCaptured[i] = 0;
                                }
                            }

                            c++;
                        }
                    }
                }

                // Captures that did not fit still count. A record of -2 with 3 such captures
                // becomes 0 and then 3, and the all-time count grows by 3.
                for (int i = 0; i < MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp.Length; i++)
                {
                    if (MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp[i] > 0)
                    {
                        if (localplayer.MonstersSeenOrCaptured[i] < 0)
                        {
                            localplayer.MonstersSeenOrCaptured[i] = 0;
                        }
                        localplayer.MonstersSeenOrCaptured[i] += MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp[i];
                        Player.MonstersCaught_AllTimeCount += MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp[i];
                    }
                }
            }

            // Only the first portrait of each list starts active; the update chain switches on the
            // rest.
            if (portraitsCaptured.Length != 0)
            {
                portraitsCaptured[0].bActive = true;
                NewEnemiesCaptured = true;
            }
            else
            {
                NewEnemiesCaptured = false;
            }

            if (portraitsseen.Length != 0)
            {
                portraitsseen[0].bActive = true;
                NewEnemiesSeen = true;
            }
            else
            {
                NewEnemiesSeen = false;
            }
            HeadingString = SEngine.Localization.Localization.GetText(1062);
        }

        /// <summary>
        /// Bringing the heading on makes a new lerper; taking it off reuses the current one, so a
        /// bring-on must come first.
        /// </summary>
        private void SetUpLerper(bool BringOnToSCreen)
        {
            if(BringOnToSCreen == true)
            {
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, 0, -300, 2.0f);
            }
            else
            {
                lerper.SetLerp(false, -300, 0, 2.0f);
            }
        }

        public bool UpdateMonstersSeenOfCaptured(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            bool FinishedScreen = false;
            // With nothing to show, the method reports finished without advancing the lerper.
            if(NewEnemiesSeen == false && NewEnemiesCaptured == false)
            {
                FinishedScreen = true;
            }

            if(FinishedScreen == false)
            {
                lerper.UpdateLerpHandler(DeltaTime);
            }


            // Heading text 1063 shows during the seen list and 1062 during the captured list.
            HeadingString = SEngine.Localization.Localization.GetText(1062);
            if (ShowingCaptured == false)
            {
                HeadingString = SEngine.Localization.Localization.GetText(1063);
            }

            if (ShowingCaptured == false && NewEnemiesSeen == true)
            {
                for (int i = 0; i < portraitsseen.Length; i++)
                {
                    bool StartedLerpingOff = false;
                    // Each portrait activates the next once its exit passes the threshold in
                    // UpdateSeenMonster, so neighbouring portraits overlap during the hand-over.
                    bool ReadyToTurnOn = portraitsseen[i].UpdateSeenMonster(DeltaTime, out StartedLerpingOff, MultiTouchTapArray, localplayer);
                    if (ReadyToTurnOn == true && i + 1 < portraitsseen.Length)
                    {
                        if (portraitsseen[i + 1].bActive == false)
                        {
                            portraitsseen[i + 1].bActive = true;
                        }
                    }

                    // When the last seen portrait starts its exit, the heading slides off.
                    if(StartedLerpingOff == true && i == portraitsseen.Length - 1)
                    {
                        SetUpLerper(false);
                    }

                    // After the last seen portrait has left, the display switches to captures and
                    // brings the heading back if there are any. With no captures, the next call
                    // falls to the final else and reports finished.
                    if (i + 1 == portraitsseen.Length)
                    {
                        if (portraitsseen[i].bActive == true)
                        {
                            if(portraitsseen[i].LerpingOn == false)
                            {
                                if (portraitsseen[i].offsetmanager.IsLerpComplete() == true)
                                {
                                    ShowingCaptured = true;
                                    if (portraitsCaptured.Length != 0)
                                    {
                                     
                                        SetUpLerper(true);
                                    }
                                    
                                }
                            }
                        }
                    }
                }
            }
            else if(NewEnemiesCaptured == true)
            {
                // This branch is also reached directly when nothing new was seen.
                ShowingCaptured = true;
                for (int i = 0; i < portraitsCaptured.Length; i++)
                {
                    bool StartedLerpingOff = false;
                    bool ReadyToTurnON = portraitsCaptured[i].UpdateSeenMonster(DeltaTime, out StartedLerpingOff, MultiTouchTapArray, localplayer);
                    if (ReadyToTurnON == true && i + 1 < portraitsCaptured.Length)
                    {
                        if(portraitsCaptured[i+1].bActive == false)
                        {
                            portraitsCaptured[i + 1].bActive = true;
                        }
                    }

                    if(StartedLerpingOff == true && portraitsCaptured.Length != 0 && i == portraitsCaptured.Length - 1)
                    {
                        SetUpLerper(false);
                    }

                    if(i + 1== portraitsCaptured.Length)
                    {
                        if (portraitsCaptured[i].bActive == true)
                        {
                            if (portraitsCaptured[i].LerpingOn == false)
                            {
                                // The screen finishes when the last captured portrait's exit lerp
                                // completes.
                                if (portraitsCaptured[i].offsetmanager.IsLerpComplete() == true)
                                {
                                    FinishedScreen = true;
                                }
                            }
                        } 
                    }
                }

            }
            else
            {
                FinishedScreen = true;
            }
            return FinishedScreen;
        }
        public void DrawMonstersSeenOfCaptured(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if(ShowingCaptured == false)
            {
                for(int i = 0; i < portraitsseen.Length; i++)
                {
                    portraitsseen[i].DrawSeenMonster(pointspritebatch, SpriteSheet, GameFont);
                }
            }
            else
            {
                for (int i = 0; i < portraitsCaptured.Length; i++)
                {
                    portraitsCaptured[i].DrawSeenMonster(pointspritebatch, SpriteSheet, GameFont);
                }
            }
           

            // The heading's vertical position is 100 plus the lerper's value.
            TextFunctions.DrawJustifiedText(HeadingString, 8 * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(512, 100 + lerper.Value), Color.White, 1, GameFont, pointspritebatch, false, true);
        }
    }
}
