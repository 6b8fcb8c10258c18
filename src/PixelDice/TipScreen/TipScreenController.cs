/*
 * Decides whether to show a tip screen and runs that screen. A static check inspects the selected
 * hero and each pet in its party, and sets static flags and lists for three cases: free monster
 * slots with unassigned monsters, spare hero dice with empty slots, and party pets with spare dice
 * and empty slots. It then picks the tip text by that same priority. The constructor builds its
 * tutorial box from the text the check left behind, so the check must run first. On confirm, the
 * update forces the menu into the matching screen; on cancel, it reports exit and suppresses the
 * next check.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using Spring.Comms;
using BrasaVel;
using Spring.UI;
using PixelDice.AutoHint;

namespace PixelDice.TipScreen 
{
    class TipScreenController
    {
        //Tip system
        Shop_Purchase_CancelButtons confirmcancelbuttons;


        /// <summary>
        /// Set by the check when the hero has both an unassigned monster slot and an unassigned
        /// monster; cleared at the start of each check and after confirm routes to this case.
        /// </summary>
        internal static bool MonstersCanBeAddedToParty;

        internal static bool HeroDiceAreWaitingToBeAssigned;


        /// <summary>
        /// Holds indices into the hero's PetMonsters array, read from the party assignment array,
        /// for party pets with spare dice and empty unlocked slots; rebuilt as a new list on every
        /// check.
        /// </summary>
        internal static List<int> monsterID_s_fromPetMonsters_WaitingToGetDiceInTheirSlots;

        /// <summary>
        /// Party slot positions matching each entry of the list above, in the same order.
        /// </summary>
        static List<int> partySlots_WaitingToGetDiceInTheirSlots;


        TutorialBox tutbox;

        AutoHint_Button zangief;

        /// <summary>
        /// Static so the static check can fill it before the constructor reads it; a single space
        /// means no case applied.
        /// </summary>
        static string TutBoxText;


       /// <summary>
       /// Set on cancel so that any later press in the same screen is ignored while it closes.
       /// </summary>
       bool Exiting;

        /// <summary>
        /// Raised when the player cancels; read and cleared by the next check.
        /// </summary>
        internal static bool WasJustActivePlayerPressedContinueToBattle;



     

        /// <summary>
        /// Returns true when a tip should be shown. As a side effect, it leaves the static flags,
        /// lists and text set for the constructor and the update.
        /// </summary>
        internal static bool CheckWhetherOrNotWeShouldACtivateTipScreen(Player localplayer, int SeletcedLocalPlayerID)
        {
            int SpareRares = 0;
            bool HasGP_For_MonsterCatcher = false;
            bool HasGP_For_PheonixUp = false;
           


            if (localplayer.Coins >= GameBalancing_ItemCosts.ItemCosts_PheonixUp)
            {
                // Counts how many ItemCosts_PheonixUp amounts the coins cover: 250 coins at a cost
                // of 100 gives 2.
                SpareRares = (int)Math.Floor((float)(localplayer.Coins / (float)GameBalancing_ItemCosts.ItemCosts_PheonixUp));
            }
            if (localplayer.Coins >= GameBalancing_ItemCosts.GetCostOfNextMonsterCatcherLevel())
            {
                HasGP_For_MonsterCatcher = true;
            }
            if (localplayer.Coins >= GameBalancing_ItemCosts.GetCostOfNextLevelOfPhoenixUp())
            {
                HasGP_For_PheonixUp = true;
            }









            int AllItemsAdded = 0;
            // Only positive counts are summed: entries 3, -1 and 2 give 5.
            for (int itemd = 0; itemd < localplayer.ItemsCollected_Unassigned.Length; itemd++)
            {
                if (localplayer.ItemsCollected_Unassigned[itemd] > 0)
                {
                    AllItemsAdded += localplayer.ItemsCollected_Unassigned[itemd];
                }
            }









          

            bool ActivteBubbleTutorial = false;

            // Cleared before being recomputed so that a result from an earlier call cannot carry
            // into this one.
            MonstersCanBeAddedToParty = false;

            HeroDiceAreWaitingToBeAssigned = false;

            characterhintdata = new CharacterHintData();
            // Hint data for the hero; the progress argument is whether the first area has any
            // completed level.
            characterhintdata.SetUpCharacterHintData(localplayer.heroes[SeletcedLocalPlayerID], true, localplayer, 0, 0, Player.CompletedLevelsPerArea[0] > 0, null,HasGP_For_PheonixUp,HasGP_For_MonsterCatcher,SpareRares,AllItemsAdded);

            if (characterhintdata.HeroUnnasignedMonsterSlots > 0 && characterhintdata.MonstersNotAssignedToSlot > 0)
            {
                MonstersCanBeAddedToParty = true;
                ActivteBubbleTutorial = true;
            }



            if (characterhintdata.EmptyUnlockedDiceSlots > 0 && characterhintdata.SpareDice > 0 )
            {
                HeroDiceAreWaitingToBeAssigned = true;
                ActivteBubbleTutorial = true;
            }

            // New lists on each call, so index 0, as read by the update, refers to this check's
            // first waiting pet.
            monsterID_s_fromPetMonsters_WaitingToGetDiceInTheirSlots = new List<int>();
            partySlots_WaitingToGetDiceInTheirSlots = new List<int>();
            //PETS
            for (int i = 0; i < localplayer.heroes[SeletcedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                // -1 marks an empty party slot and is skipped.
                if (localplayer.heroes[SeletcedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1)
                {
                    if (localplayer.heroes[SeletcedLocalPlayerID].PetMonsters[localplayer.heroes[SeletcedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].MonsterID > -1)
                    {
                        characterhintdata = new CharacterHintData();
                        // Pets use a different progress test than the hero: more than two levels
                        // played.
                        characterhintdata.SetUpCharacterHintData(localplayer.heroes[SeletcedLocalPlayerID].PetMonsters[localplayer.heroes[SeletcedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster, false, localplayer, 0, 0, Player.LevelsPlayed > 2, localplayer.heroes[SeletcedLocalPlayerID].PetMonsters[localplayer.heroes[SeletcedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]], HasGP_For_PheonixUp, HasGP_For_MonsterCatcher, SpareRares, AllItemsAdded);


                        if (characterhintdata.SpareDice > 0 && characterhintdata.EmptyUnlockedDiceSlots > 0)
                        {
                            monsterID_s_fromPetMonsters_WaitingToGetDiceInTheirSlots.Add(localplayer.heroes[SeletcedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]);
                            // Added alongside the pet index, so both lists stay the same length
                            // and aligned by position.
                            partySlots_WaitingToGetDiceInTheirSlots.Add(i);
                            ActivteBubbleTutorial = true;
                        }

                    }
                }
            }




            

            





            // Must follow the flag and list updates above, since the text is chosen from them.
            SetText();
            // A single space means no case matched, so no tip is shown.
            if (TutBoxText == " ")
            {
                ActivteBubbleTutorial = false;
            }

           // One-shot suppression: after a cancel, this check returns false, and clearing the flag
           // lets the tip appear again on the following check.
           if(WasJustActivePlayerPressedContinueToBattle == true)
            {
               ActivteBubbleTutorial = false;
               WasJustActivePlayerPressedContinueToBattle = false;
            }
            //tips iterator
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
            {
                // Inside the RiskyTower area no tip is shown, though the flags and text computed
                // above remain set.
                ActivteBubbleTutorial = false;
            }

            return ActivteBubbleTutorial;
        }




        /// <summary>
        /// Picks one message by priority: free monster slots first, then hero dice, then pet dice.
        /// The update's confirm branch follows the same order.
        /// </summary>
        static void SetText()
        {
            TutBoxText = " ";
            if (MonstersCanBeAddedToParty == true)
            {
                TutBoxText = SEngine.Localization.Localization.GetText(597);
            }
            else if(HeroDiceAreWaitingToBeAssigned == true)
            {
                TutBoxText = SEngine.Localization.Localization.GetText(598);
            }
            else if(monsterID_s_fromPetMonsters_WaitingToGetDiceInTheirSlots.Count>0)
            {
                TutBoxText = SEngine.Localization.Localization.GetText(599);
            
            }
        }


        /// <summary>
        /// Builds the screen from TutBoxText as the last check left it, so calling the check first
        /// keeps the box text current.
        /// </summary>
        public TipScreenController(Player localplayer, SpriteFont GameFont, Game1 Game1Instance)
        {
     
            Exiting = false;
            Game1.screenfade.BeginFade(false);

            confirmcancelbuttons = new Shop_Purchase_CancelButtons();
            confirmcancelbuttons.setUpNewPurchaseCancel(true,false,localplayer,680f,false);

            confirmcancelbuttons.SetForTipsScreen(localplayer);



            confirmcancelbuttons.ReverseYesNoButtons();



            zangief = new AutoHint_Button();

             
             

            zangief.SetUpAutoHintButton(localplayer);



            zangief.DrawZangiefOnly_andDoNotCheckButton = true;

            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(TutBoxText, GameFont, ActiveTutorialMode.None, true, new Vector2(100, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3,false);

            tutbox.paragraph.ff_frame.SetForSpeech();
        }


        /// <summary>
        /// Returns true only on the frame the cancel press is handled; confirm instead hands
        /// control to the menu.
        /// </summary>
        public bool UpdateTipScreenController(float DeltaTime, Vector2[] MultiTouchTapArray, ScrollingBackground scrollingbackground, Game1 Game1Instance)
        {

            bool ExitTheTipScreen = false;

            //Update scrollingbackground
            scrollingbackground.UpdateScrollingBackGround(DeltaTime);



            zangief.UpdateAUtoHintButton(DeltaTime, MultiTouchTapArray,Vector2.Zero);
            //Update buttons
            ButtonResult buttonpressed;
            // The buttons are updated every frame, but a press is acted on only until Exiting is
            // set.
            if (confirmcancelbuttons.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out buttonpressed, Game1Instance.localplayer, Vector2.Zero) == true && Exiting == false)
            {
                //what would happen if you selected okay
                if (buttonpressed == ButtonResult.PurchaseScreeb_Confirm)//OK
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);


                    // Same priority as SetText, so the screen opened matches the tip the player
                    // read.
                    if (MonstersCanBeAddedToParty == true)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToEmptyMonsterSlot;

                        // Cleared so this case does not route again on a later confirm.
                        MonstersCanBeAddedToParty = false;
                    }
                    else if (HeroDiceAreWaitingToBeAssigned == true)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroDiceSelect;
                        HeroDiceAreWaitingToBeAssigned = false;
                    }
                    else if (monsterID_s_fromPetMonsters_WaitingToGetDiceInTheirSlots.Count > 0)
                    {
                        // The first waiting pet's PetMonsters index is used as the monster to
                        // show, and its party slot position as the slot to select.
                        Game1.PetMonstersIndex_toShow = monsterID_s_fromPetMonsters_WaitingToGetDiceInTheirSlots[0];
                        Game1.PetMonstersActiveMonsterSlot_toSelect = partySlots_WaitingToGetDiceInTheirSlots[0];

                        // The pet lists are left as they are here; the next check rebuilds them.
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToMonsterDiceSelectForMonsterWithoutDice;

                    }
                    // The state switch happens only when a forced mode is set; both the current
                    // and next state become Menu before the forced mode is applied.
                    if (Game1.forcemenustatetoThis != CustomizationMode.None)
                    {
                        Game1.gamestate = GameState.Menu;
                        Game1.nextgamestate = GameState.Menu;
                        Game1Instance.UpdateForceMenuState();
                    }
                }
                else if (buttonpressed == ButtonResult.PurchaseScreen_Cancel)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);

                    WasJustActivePlayerPressedContinueToBattle = true;
                    ExitTheTipScreen = true;
                    Exiting = true;
                }
            }
            // The tutorial box keeps updating every frame, whatever the buttons did.
            tutbox.UpdateTutorialBox(DeltaTime);
            return ExitTheTipScreen;
        }

        /// <summary>
        /// Draw order puts the background first and the buttons last, so the buttons appear above
        /// the box and the hint figure.
        /// </summary>
        public void DrawTipScreenController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, ScrollingBackground scrollingbackground, Texture2D HUDSheet)
        {
            //Draw scrollingbackground

            scrollingbackground.DrawScrollingBackGround(pointspritebatch, SpriteSheet);

              

            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
            //Draw menu buttons
            zangief.DrawAutoHintButton(pointspritebatch, SpriteSheet, new Vector2(512f, 500f));

            // Set after drawing, so it first takes effect on the next draw.
            zangief.scale = 15f;

            confirmcancelbuttons.DrawShop_Purchase_CancelButtons(pointspritebatch, GameFont, SpriteSheet, Vector2.Zero);
        }


        /// <summary>
        /// Shared scratch object; each check replaces it, so it holds whichever hint data the check
        /// built last.
        /// </summary>
        static CharacterHintData characterhintdata = new CharacterHintData();
    }
}
