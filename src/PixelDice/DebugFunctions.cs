/*
 * Reads one keyboard snapshot per call and turns keys into debug cheats that change player stats,
 * currencies, attack values and flags, or force menu and overlay states, through static members of
 * Game1, Player and other classes. Several keys fire once per press using the static CanBePressed
 * flags below, which persist between calls: a press clears the flag, and a later call that sees
 * the key up sets it again. Other keys act on every call while held. B, X, L and P are each read
 * by more than one block, so one key can trigger several effects at once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using SEngine;
using System.Runtime;

namespace PixelDice
{
    public static class DebugFunctions
    {

        internal static void UpdateDebugFunctions(GraphicsDeviceManager graphics, Player localplayer)
        {
        }


        static void SetUpPlayerFromCloudSave(Player localplayer)
        {
        }


        /// <summary>
        /// Each flag is true while its key may fire. A handler clears it on press and restores it
        /// once the key is seen up, so the action happens once per press instead of on every call
        /// while the key is held.
        /// </summary>
        static bool KeySCanBePressed = true;
        static bool KeyMCanBePressed = true;
        static bool KeyDCanBePressed = true;
        static bool KeyLCanBePressed = false;
        static bool KeyFCanBePressed = false;
        static bool KeyGCanBePressed = false;
        static bool KeyICanBePressed = false;
        static bool KeyXCanBePressed = true;
        static bool KeyBCanBePressed = true;
        static bool CanPressShortCutKey1 = true;
        static bool CanPressShortCutKey2 = true;
        static bool CanPressShortCutKey3 = true;
        static bool CanPressShortCutKey4 = true;
        static bool CanPressShortCutKey5 = true;



        /// <summary>
        /// The once-per-press keys only re-arm when a call sees them released, so this must run
        /// repeatedly. SelectedLocalPlayerID indexes localplayer.heroes for the XP and level
        /// cheats.
        /// </summary>
        internal static void CheckDebugInput(Game1 Game1Instance, Player localplayer, int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            // Taking one snapshot means every check in this call sees the same key states.
            KeyboardState s = Keyboard.GetState();

            //Add 1 to number of building pieces stored
            if (s.IsKeyDown(Keys.B) && KeyBCanBePressed)
            {
                // KeyBCanBePressed is never cleared here, so this adds one piece on every call
                // while B is held.
                Player.NumberOfBuildingPiecesStored++;
            }


            //Setup from Cloud file?
            if (s.IsKeyDown(Keys.Q))
            {
                SetUpPlayerFromCloudSave(localplayer);
            }



            //This code toggles FastSpeedMode
            if (s.IsKeyDown(Keys.S) && KeySCanBePressed)
            {
                // Clearing the flag makes the speed toggle flip once per press; without it,
                // holding S would flip it back and forth on every call.
                KeySCanBePressed = false;
                Game1.SpeedUpAvctive = !Game1.SpeedUpAvctive;

            }
            if (!KeySCanBePressed)
            {
                if (!s.IsKeyDown(Keys.S))
                {
                    KeySCanBePressed = true;
                }
            }


            //add 1 Uncut DIce
            if (s.IsKeyDown(Keys.U))
            {
                localplayer.UncutDiceCount += 1;
            }



            //Code to skip to mapview
            if (s.IsKeyDown(Keys.D1) && CanPressShortCutKey1)
            {
                // The flag stops a held 1 from writing the forced state again on later calls, and
                // the else branch re-arms it when 1 is released; keys 2 and 3 below follow the
                // same pattern.
                Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
                CanPressShortCutKey1 = false;
            }
            else
            if (!s.IsKeyDown(Keys.D1))
            {
                CanPressShortCutKey1 = true;
            }


            //Code to skip to level select
            if (s.IsKeyDown(Keys.D2) && CanPressShortCutKey2)
            {
                Game1.forcemenustatetoThis = CustomizationMode.ForceToLevelSelect;
                CanPressShortCutKey2 = false;
            }
            else
            if (!s.IsKeyDown(Keys.D2))
            {
                CanPressShortCutKey2 = true;
            }



            // Uses the engine's pressed-this-frame edge instead of a local flag, so ForcePause
            // flips once per press of P.
            if (SEngine.Input.PC_KeyState.P_PressedThisFrame)
            {
                DebugFlags.ForcePause = !DebugFlags.ForcePause;
            }


            if (s.IsKeyDown(Keys.D3) && CanPressShortCutKey3)
            {
                Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroDiceSelect;
                CanPressShortCutKey3 = false;
            }
            else
            {
                if (!s.IsKeyDown(Keys.D3))
                {
                    CanPressShortCutKey3 = true;
                }
            }



            //add 5 attack power !
            if (KeyFCanBePressed)
                if (s.IsKeyDown(Keys.F))
                {
                    // F adds 5 and G adds 100 once per press; the separate key-up checks below
                    // re-arm each of them independently.
                    KeyFCanBePressed = false;
                    Game1Instance.CurrentAttackValue += 5;

                }

            //add 100 attack power !
            if (KeyGCanBePressed)
                if (s.IsKeyDown(Keys.G))
                {
                    KeyGCanBePressed = false;
                    Game1Instance.CurrentAttackValue += 100;

                }

            //reset keys
            if (s.IsKeyUp(Keys.F))
                if (!KeyFCanBePressed)
                {
                    KeyFCanBePressed = true;
                }

            //reset keys
            if (s.IsKeyUp(Keys.G))
                if (!KeyGCanBePressed)
                {
                    KeyGCanBePressed = true;
                }
            //open the IAP overlay
            if (KeyICanBePressed)
                if (s.IsKeyDown(Keys.I))
                {
                    KeyICanBePressed = false;
                    Game1.iapoverlay.ActivateIAP(localplayer, true, GameFont);

                }

            //reset keys
            if (s.IsKeyUp(Keys.I))
                if (!KeyICanBePressed)
                {
                    KeyICanBePressed = true;
                }


            // The XP cheat applies only in GameState.Game; outside it, X still raises the
            // dice-rolled stat further down.
            if (Game1.gamestate == GameState.Game)
            {
                //add 10 xp to current hero
                if (s.IsKeyDown(Keys.X))
                {
                    localplayer.heroes[SelectedLocalPlayerID].battledata.NewXPEarnedThisRound += 10;
                    //add 2000 XP to all their pet monsters
                    for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                    {
                        // Entries below 0 mean no pet is assigned to that party slot and are
                        // skipped; other values index PetMonsters, so each assigned pet gets 2000
                        // XP per call.
                        if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                        {
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound += 2000;
                        }
                    }

                }

            }






            if (KeyLCanBePressed)
                if (s.IsKeyDown(Keys.L))
                {
                    KeyLCanBePressed = false;
                    //add 1 level up to the currently spotlighted hero/ petmonster
                    if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                    {
                        localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentXPLevel += 1;
                        localplayer.heroes[SelectedLocalPlayerID].battledata.MaxHealth += 25;
                    }
                    else
                    {
                        if (CharacterSelect.SelectedPetMonsterControllerID != -1)
                        {
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel += 1;
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.MaxHealth += 25;
                        }
                    }

                }


            if (s.IsKeyUp(Keys.L))
                if (!KeyLCanBePressed)
                {
                    KeyLCanBePressed = true;
                }








            if (s.IsKeyDown(Keys.D) && KeyDCanBePressed)
            {
                KeyDCanBePressed = false;

                // Draws one random shard type and adds a single shard of it to the inventory, once
                // per press of D.
                DiceShardType RandomShardGained = GameBalancing_DiceShardDrop.GetRandomDiceShard(false, 100);
                localplayer.DiceShardInventory.AddByDiceShardType(RandomShardGained, 1);
            }
            if (!KeyDCanBePressed)
            {
                if (s.IsKeyUp(Keys.D))
                {
                    KeyDCanBePressed = true;
                }
            }




            if (s.IsKeyDown(Keys.B))
            {
                // B is also handled above, so holding B raises both the building piece count and
                // this all-time catch count, by 10 per call here.
                Player.MonstersCaught_AllTimeCount += 10;
            }






            if (s.IsKeyDown(Keys.V))
            {
                Player.UniqueMonstersCaught += 10;
            }



            //Advance player 25 dice Rolled
            if (s.IsKeyDown(Keys.X))
            {
                localplayer.Stat_TotalDiceRolled += 25;
            }



            if (s.IsKeyDown(Keys.Z))
            {
                Player.LevelsPlayed++;
            }











            //reveal unrevelaed levels
            if (s.IsKeyDown(Keys.L))
            {
                if (localplayer != null)
                {
                    // Every iteration sets the same flag, so the result is to turn the
                    // level-unlock override on when at least one level is available; with an empty
                    // array it is left unchanged.
                    for (int i = 0; i < localplayer.CurentlyAvailableLevels.Length; i++)
                    {
                        LevelUnlockingCalculator.DebugOverrideLevelUnlocks = true;
                    }
                }
            }







            if (s.IsKeyDown(Keys.E))
            {
                // After the first trigger the overlay becomes the retry-later setup, and these
                // guards then stop a held E from choosing a new error on each call.
                if (Game1.overlaymode != OverlayMode.InernetError_TryAgain)
                    if (Game1.overlaymode != OverlayMode.IternetError_TryAgainLaterSetUp)
                    {
                        // Values 0 to 4 each select one of five error names, which is stored
                        // before the overlay mode is switched.
                        int ErrorNumber = Game1.Rnd.Next(0, 5);
                        if (ErrorNumber == 0)
                            Game1.AmazonErrorString = "ProvisionedThroughputExceededException";
                        else
                            if (ErrorNumber == 1)
                                Game1.AmazonErrorString = "ResourceNotFoundException";
                            else
                                if (ErrorNumber == 2)
                                    Game1.AmazonErrorString = "InternalFailure";
                                else
                                    if (ErrorNumber == 3)
                                        Game1.AmazonErrorString = "InternalServerError";
                                    else
                                        if (ErrorNumber == 4)
                                            Game1.AmazonErrorString = "ServiceUnavailableException";

                        Game1.overlaymode = OverlayMode.IternetError_TryAgainLaterSetUp;
                    }
            }




            if (localplayer != null)
            {
                if (s.IsKeyDown(Keys.C))  //c for coin
                {
                    // Adds 10 coins on every call while C is held, and only when a local player
                    // exists.
                    localplayer.AddOrRemoveCoins(10);
                }
            }





            if (s.IsKeyDown(Keys.P))
            {
                // P also drives the pause toggle above and the quest counters below, so holding it
                // adds 100 poison attack per call as well.
                Game1Instance.CurrentPoisonAttackValue += 100;

            }



           
                if (s.IsKeyDown(Keys.P))
                {
Player.NumberOfQuestsCompleted = 99;

Player.RankedUpThisManyTimesInQuests = 0;
                }


            if (s.IsKeyDown(Keys.M) && KeyMCanBePressed)
            {
                KeyMCanBePressed = false;

                // M adds 1000 attack once per press; the else branch re-arms it after M is
                // released.
                Game1Instance.CurrentAttackValue += 1000;

            }
            else
                if (!KeyMCanBePressed)
                {
                    if (!s.IsKeyDown(Keys.M))
                    {
                        KeyMCanBePressed = true;
                    }
                }



        }

    }
}
