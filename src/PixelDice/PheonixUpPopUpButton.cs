/*
 * A modal pop-up shown when a hero or one of its pet monsters falls, offering to use a stored
 * phoenix-up, buy one, or give up. The constructor builds the panel hidden. ActivatePheonixUp sets
 * the name and fade, then Activatescreenfomsubmenu slides the panel in and decides whether the
 * free-phoenix tutorial mode applies, rebuilding the buttons. Each frame, UpdatePeonixUpPopUp
 * sends input to either the confirm-death screen or the buttons, drives the purchase viewer, and
 * reports results through BeginRevive, PressedSkip_KillingCharacter and its return value. The
 * static HeroNotMonster and MonsterOrHeroID must be set before construction and activation, since
 * both read them.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Localization;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using SEngine;
using Spring.Comms;
using SpringIAP;

namespace PixelDice
{
    class PheonixUpPopUpButton
    {
   
        /// <summary>
        /// Vertical offset of the whole panel. It equals offscreenYLocation when hidden and 0 when
        /// shown, and drawing and icon hit-testing add it to every position.
        /// </summary>
        LerpHandler_Float lerper;
        Shop_ItemIconButton icon;
        string name;
        /// <summary>
        /// Random phrase drawn after the name, chosen by SetSecondaryString on each activation.
        /// </summary>
        string isDead;

        // overrids for showing the pheonix for a monster
        internal static bool HeroNotMonster;
        /// <summary>
        /// Index into hero.PetMonsters, read only when HeroNotMonster is false.
        /// </summary>
        internal static int MonsterOrHeroID;


        /// <summary>
        /// Alpha for ScreenFade.ForceDrawFade. ActivatePheonixUp lerps it with 0.6, and ExitScreen
        /// lerps it with 0 over 0.5.
        /// </summary>
        LerpHandler_Float Alphalerper;

        /// <summary>
        /// Offset treated as fully hidden: the icon update and panel drawing are skipped only while
        /// lerper.Value equals this exactly.
        /// </summary>
        float offscreenYLocation = 768f;


        /// <summary>
        /// Set by ExitScreen and cleared on activation. While true, button presses take no action,
        /// and the update reports the exit finished once the offset passes 720.
        /// </summary>
        bool Exiting;

        /// <summary>
        /// In paid mode, index 0 is Cancel and index 1 is OK. Free mode replaces the array with a
        /// single OK button.
        /// </summary>
        FramedButton[] framedbuttons;


        internal static bool WaitigToReturnToRevive;

        /// <summary>
        /// Set when OK is pressed with at least one stored phoenix. It is reset on each activation,
        /// and the caller reads it to start the revive.
        /// </summary>
        public bool BeginRevive;

        PheonixUp_PurchaseInGame pheonixuppurchaser;


        PhoenixUpConfirmDeath phoenixUpConfirmDaath;

        /// <summary>
        /// True from ActivatePheonixUp until ExitScreen.
        /// </summary>
        internal static bool PhoenixPopUpActive;

        /// <summary>
        /// While true, input goes only to the confirm-death screen and the buttons are not polled.
        /// </summary>
        bool ConfirmingDeath;

        /// <summary>
        /// Forces the fade to draw for one frame even while the panel is hidden. DrawPheonixUpPopUp
        /// clears it after using it.
        /// </summary>
        internal static bool ForceDrawFadeForSingleFrom;

        public bool BuyingShuffle;

        PhoenixUpTutorialSystem phoenixtutorial;

        /// <summary>
        /// Builds every sub-screen and button with the panel hidden. Cancel's text depends on
        /// HeroNotMonster at this moment.
        /// </summary>
        public PheonixUpPopUpButton(Player localplayer, SpriteFont GameFont)
        {
            BuyingShuffle = false;

            ConfirmingDeath = false;

            phoenixUpConfirmDaath = new PhoenixUpConfirmDeath();

            PhoenixPopUpActive = false;

            pheonixuppurchaser = new PheonixUp_PurchaseInGame();
            pheonixuppurchaser.SetUpPheonixPurchaseViewer(localplayer);

            WaitigToReturnToRevive = false;

            Exiting = false;

         

            icon = new Shop_ItemIconButton();
            icon.SetUpShopIconButton(ShopButtonType.PheonixUp, new Vector2(Game1.ReferenceScreenRes.X * 0.5f,70),localplayer);

            icon.scale *= 1;


            lerper = new LerpHandler_Float();
            // Starting and target values are both offscreen, so nothing is drawn until activation.
            lerper.SetLerp(true, offscreenYLocation, offscreenYLocation, 2);

            Alphalerper = new LerpHandler_Float();


            framedbuttons = new FramedButton[2];
            framedbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * 0.3f,410), false, 0,1, false, 0, false, false, false, false,localplayer);
            framedbuttons[1] = new FramedButton(ButtonResult.OK, new Vector2(Game1.ReferenceScreenRes.X * 0.7f,410), false, 0, 1, false, 0, false, false,false,false,localplayer);

            for (int i = 0; i < framedbuttons.Length; i++)
            {
                framedbuttons[i].scale = 4.2f;
                framedbuttons[i].DrawRect.Width = 60;
            }


            if (HeroNotMonster)
            {
                framedbuttons[0].SetButtonText(false, Localization.GetText(28),"");

            }
            else
                framedbuttons[0].SetButtonText(false, Localization.GetText(27), "");

            framedbuttons[1].SetButtonText(false, Localization.GetText(29), "");

            // With nothing stored, OK is styled as an error but kept enabled, so pressing it opens
            // the purchase viewer instead of reviving.
            if (Player.ShopItems_PhoenixUpItemsStored == 0)
            {
                framedbuttons[1].SetToError();

                framedbuttons[1].enabled = true;
            }
            else
            {
                framedbuttons[1].SetToGreen();
                framedbuttons[1].FlashingText = true;
                framedbuttons[1].enabled = true;
            }


            IsFirstTimePheonixTutorial = false;
            FreePheonixes = false;
            FreePheonixes_LastOne = false;
            // An unfinished in-game phoenix tutorial forces free mode from construction.
            if (!Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.InGame_PhoenixTutorial)])
            {
                FreePheonixes = true;
                IsFirstTimePheonixTutorial = true;
            }
        }

        /// <summary>
        /// In free mode, the tutorial is shown with a single OK button. Pressing it still goes
        /// through the stored-count check in the update.
        /// </summary>
        bool FreePheonixes;

        bool FreePheonixes_LastOne;
        bool IsFirstTimePheonixTutorial;

        /// <summary>
        /// Hides the monster health bars and hero HUD until ExitScreen restores them. The name
        /// comes from the hero, or from pet MonsterOrHeroID when HeroNotMonster is false. When
        /// FreePheonixes is true, this must run before UpdatePeonixUpPopUp, because the tutorial
        /// object is only created in Activatescreenfomsubmenu.
        /// </summary>
        public void ActivatePheonixUp(Hero hero, SpriteFont GameFont, Player localplayer)
        {
            PhoenixPopUpActive = true;


            Monster.DrawHealthBarsForMonsters = false;
            Hero.DrawHudBarForHero = false;
            name = hero.CharacterName;

            if (!HeroNotMonster)
                name = hero.PetMonsters[MonsterOrHeroID].petmonster.CharacterName;

            Alphalerper.SetLerp(false, 0.6f, 0,2);

            Activatescreenfomsubmenu(localplayer, GameFont);
        }
        /// <summary>
        /// Slides the panel to offset 0, picks a new random phrase, and re-decides free mode on
        /// every call, then rebuilds or restyles the buttons to match.
        /// </summary>
        public void Activatescreenfomsubmenu(Player localplayer, SpriteFont GameFont)
        {
            BeginRevive = false;

            lerper.SetLerp(false, 0, 0, 2);

            SetSecondaryString();

            Exiting = false;



    
            bool FreePheonixesTutorial = false;
            // Free without the extra notice while in Nearby Village with its completed count below
            // ActiveevelNow and no Valley of Tombs level completed. Example: 3 completed,
            // ActiveevelNow 4 and Valley 0 gives free. It is also free in Valley of Tombs while
            // the Nearby Village count is below ActiveevelNow minus ActiveLevelAreaModifier.
            if ((WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage && Player.CompletedLevelsPerArea[(int)WorldMapZone.NearbyVillage] < Game1.ActiveevelNow && Player.CompletedLevelsPerArea[(int)WorldMapZone.ValleyofTombs] == 0) ||
                (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs && Player.CompletedLevelsPerArea[(int)WorldMapZone.NearbyVillage] < Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier))
            {
                FreePheonixes = true;

            }
            else
            {
                // Otherwise, free with the notice flag applies until the "free phoenixes are over"
                // tutorial is completed. This holds in any other area, or in Valley of Tombs up to
                // area-relative level
                // GameBalanceStats.LevelFromValleyOfTombsWhereFreePheonixUpsEnd.
                if (!Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.InGame_FreePhoenixesAreOver)] &&
                    ((WorldMap.ActiveAreainWorldMap != WorldMapZone.NearbyVillage && WorldMap.ActiveAreainWorldMap != WorldMapZone.ValleyofTombs) ||
                    (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs && (Game1.ActiveevelNow- Game1.ActiveLevelAreaModifier)<=GameBalanceStats.LevelFromValleyOfTombsWhereFreePheonixUpsEnd)))
                {
                    FreePheonixes = true;
                    FreePheonixesTutorial = true;
                }
                else
                {
                    FreePheonixes = false;
                }
            }



            if (FreePheonixes)
            {
                // A new tutorial is built on each free activation, with the notice flag passed in.
                phoenixtutorial = new PhoenixUpTutorialSystem(FreePheonixes, FreePheonixesTutorial, GameFont, localplayer);
            }


            if (FreePheonixes == true)
            {
                // The single OK is centered at y 500, green and flashing whatever the stored
                // count, with the same 4.2 scale and width 60 as the paid buttons.
                framedbuttons = new FramedButton[1];
                framedbuttons[0] = new FramedButton(ButtonResult.OK, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 500), false, 0, 1, false, 0, false, false, false, false, localplayer);
                framedbuttons[0].SetButtonText(false, Localization.GetText(29), "");
                framedbuttons[0].SetToGreen();
                framedbuttons[0].FlashingText = true;

                framedbuttons[0].enabled = true;
                framedbuttons[0].scale = 4.2f;
                framedbuttons[0].DrawRect.Width = 60;
            }


            if (FreePheonixes == false)
            {
                framedbuttons[1].SetButtonText(false, Localization.GetText(29), "");
                if (Player.ShopItems_PhoenixUpItemsStored == 0)
                {
                    // With none stored, OK shows two lines of text, 1928 and 1929, with the text
                    // scaled by 0.9.
                    framedbuttons[1].SetButtonText(true,  Localization.GetText(1928), Localization.GetText(1929));
                    framedbuttons[1].ButtonText.scale *= 0.9f;   
                }


                if (Player.ShopItems_PhoenixUpItemsStored == 0)
                {
                    framedbuttons[1].SetToError();
                    framedbuttons[1].enabled = true;
                }
                else
                {
                    framedbuttons[1].SetToGreen();
                    framedbuttons[1].FlashingText = true;
                    framedbuttons[1].enabled = true;
                }
            }
        }
        /// <summary>
        /// Ends the tutorial if one is running, restores the HUD flags, and starts the slide-out
        /// and the fade to 0. UpdatePeonixUpPopUp then reports completion.
        /// </summary>
        public void ExitScreen()
        {
            if (FreePheonixes == true && phoenixtutorial != null)
            {
                phoenixtutorial.Exit();
            }


            PhoenixPopUpActive = false;
            Monster.DrawHealthBarsForMonsters = true;
            Hero.DrawHudBarForHero = true;

            lerper.SetLerp(false, offscreenYLocation, 0, 2);
            Exiting = true;
            Alphalerper.SetLerp(false, 0, 0,0.5f);
        }
        /// <summary>
        /// Returns true once the exit slide passes 720. PressedSkip_KillingCharacter is true on the
        /// frame the player gives up. The tutorial, lerps, icon, active input handler and purchase
        /// viewer are updated in that order every call.
        /// </summary>
        public bool UpdatePeonixUpPopUp(Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, float DeltaTime, Hero hero, out bool PressedSkip_KillingCharacter , Player localplayer, Game1 Game1Instance, SpriteFont GameFont ,int SelectedLocalPlayerID)
        {

            if (FreePheonixes)
            {
                phoenixtutorial.Updatephoenixtutorial(DeltaTime, MultiTouchTapArray);
            }

            bool ExitFinished = false;
            PressedSkip_KillingCharacter = false;
            lerper.UpdateLerpHandler(DeltaTime);
            Alphalerper.UpdateLerpHandler(DeltaTime);


            bool Handled = false;

            // The icon takes taps only while the panel is not fully hidden.
            if (lerper.Value != offscreenYLocation)
            icon.UpdateShopIconButton(MultiTouchTapArray, new Vector2(0, lerper.Value), DeltaTime,true);


          
            if (ConfirmingDeath)
            {
                bool PressedDoesDeath=false;
                bool PressedGoBack = false;
                phoenixUpConfirmDaath.UpdateCpnfirmDeathScreen(MultiTouchTapArray, DeltaTime, out PressedDoesDeath, out PressedGoBack, Game1Instance);

                // Go back returns the panel to offset 0 over 3. Confirming exits and reports the
                // skip to the caller.
                if (PressedGoBack)
                {
                    ConfirmingDeath = false;
                    lerper.SetLerp(false, 0 , 0,3);

                }
                else if (PressedDoesDeath)
                {
                    ExitScreen();
                    PressedSkip_KillingCharacter = true;
                    ConfirmingDeath = false;
                }
             


            }
            else
            {
                // Buttons are polled in order, and polling stops at the first one that handles
                // input. None are polled while the purchase viewer is open.
                for (int i = 0; i < framedbuttons.Length; i++)
                {
                    if (Handled == false)
                    {

                        if (pheonixuppurchaser.ActiveSCreen == false)
                            Handled = framedbuttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);


                        if (Handled == true && Exiting == false && pheonixuppurchaser.ActiveSCreen == false )
                        {
                            // Cancel in paid mode. A fallen hero, not a pet, with health at 0 or
                            // below gets the confirm-death screen while the panel slides out. Any
                            // other case exits at once and reports the skip. The cancel sound
                            // plays in both cases.
                            if (i == 0 && FreePheonixes==false)
                            {


                           

                                //this just closes the menu;
                                if (HeroNotMonster == true && localplayer.heroes[SelectedLocalPlayerID].battledata.Health <= 0)
                                {
                                    phoenixUpConfirmDaath.ActivateConfirmDeathScreen(localplayer);
                                    ConfirmingDeath = true;

                                    lerper.SetLerp(false, offscreenYLocation, 0, 3);
                                }
                                else
                                {
                                    ExitScreen();
                                    PressedSkip_KillingCharacter = true;
                                }            
                                
                            

                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                            }
                            else if (i == 1 || FreePheonixes == true)
                            {

                               

                                //does pheonix or purchase menu
                                if (Player.ShopItems_PhoenixUpItemsStored > 0)
                                {
                                    // OK, or the single free-mode button. With at least one stored
                                    // phoenix, the screen exits and BeginRevive is set for the
                                    // caller.
                                    if (Exiting == false)
                                    {
                                        ExitScreen();
                                        BeginRevive = true;

                                       

                                    }

                                    Game1.PlaySpecificSoundEffect(SoundEffectType.Revive);
                                }
                                else
                                {

                                    if (Exiting == false)
                                    {
                                        // With none stored, the panel slides out and the purchase
                                        // viewer opens. Its ActiveSCreen flag then blocks button
                                        // polling.
                                        lerper.SetLerp(false, offscreenYLocation, 0, 2);//do purchase
                                        pheonixuppurchaser.ActivateUpPheonixPurchaseViewer(localplayer);

                                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                    }

                                }

                    
                            }
                        }

                    }
                }
            }
            // The purchase viewer is updated every frame, whatever the pop-up's state, and
            // receives this instance.
            pheonixuppurchaser.UpdatePheonixPurchaseViewer(DeltaTime, MultiTouchTapArray, localplayer, this, GameFont);


            // Snaps the offset to its target and reports completion. Exiting stays true, so later
            // calls keep returning true until Activatescreenfomsubmenu clears it.
            if (Exiting == true && lerper.Value > 720f)
            {
                lerper.Value = lerper.TargetValue;
                ExitFinished = true;
            }
            return ExitFinished;
        }
        /// <summary>
        /// Drawing order is fade, panel contents, purchase viewer, then confirm-death on top. The
        /// fade also draws while the panel is hidden if the purchase viewer, the death confirmation
        /// or the one-frame flag is active.
        /// </summary>
        public void DrawPheonixUpPopUp(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont,Texture2D HUDSheet)
        {



            if (lerper.Value != offscreenYLocation || pheonixuppurchaser.ActiveSCreen || ConfirmingDeath || ForceDrawFadeForSingleFrom)
            {
                ScreenFade.ForceDrawFade(pointspritebatch, SpriteSheet, Alphalerper.Value);
                if (ForceDrawFadeForSingleFrom)
                {
                    ForceDrawFadeForSingleFrom = false;
                }
            }

            if (lerper.Value != offscreenYLocation || pheonixuppurchaser.ActiveSCreen == true)
            {

                if (FreePheonixes==true)
                {
                    phoenixtutorial.DrawPhoenixUpTutorialSystem(pointspritebatch, SpriteSheet,HUDSheet, GameFont);

                    for (int i = 0; i < framedbuttons.Length; i++)
                    {
                        framedbuttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(0, lerper.Value), SEngine.Sengine.UltraWideSreenDownardsMultiplier);
                    }
                }
                else
                {
                    TextFunctions.DrawJustifiedText(name + " " + isDead, 5 * Game1.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 70 + lerper.Value), Color.White, 1, GameFont, pointspritebatch, true, true);

                    icon.DrawShopIconButton(pointspritebatch, SpriteSheet, new Vector2(0, lerper.Value+90), 1.5f*Game1.ScreenRationReductionMultiplier.Y, false, 1, false);

                    Color gottext = Color.Red;


                    // The count line is red when nothing is stored and white otherwise.
                    if (Player.ShopItems_PhoenixUpItemsStored > 0)
                    {
                        gottext = Color.White;
                    }

                    for (int i = 0; i < framedbuttons.Length; i++)
                    {
                        framedbuttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(0, lerper.Value), SEngine.Sengine.UltraWideSreenDownardsMultiplier);
                    }


                    TextFunctions.DrawJustifiedText(Localization.GetText(1362) + Localization.GetText(1927) + Player.ShopItems_PhoenixUpItemsStored, 5 * Game1.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 275 + lerper.Value), gottext, 1, GameFont, pointspritebatch, true,false);
                }
            }


            pheonixuppurchaser.DrawNewPheonixPurchaseViewer(pointspritebatch, GameFont, SpriteSheet);


            if (ConfirmingDeath)
            {
                phoenixUpConfirmDaath.DrawConfirmDeath(pointspritebatch, SpriteSheet, GameFont);
            }
        }


        /// <summary>
        /// Game1.Rnd.Next(0,20) yields 0 to 19. Cases 0 to 18 map to text ids 7 to 25, and 19 falls
        /// to default id 26, so a roll of 5 picks id 12 and a roll of 19 picks id 26.
        /// </summary>
        void SetSecondaryString()
        {
            switch (Game1.Rnd.Next(0,20))
            {
                case 0:
                    isDead = Localization.GetText(7);
                    break;
                case 1:
                    isDead = Localization.GetText(8);
                    break;
                case 2:
                    isDead = Localization.GetText(9);
                    break;
                case 3:
                    isDead = Localization.GetText(10);
                    break;
                case 4:
                    isDead = Localization.GetText(11);
                    break;
                case 5:
                    isDead = Localization.GetText(12);
                    break;
                case 6:
                    isDead = Localization.GetText(13);
                    break;
                case 7:
                    isDead = Localization.GetText(14);
                    break;
                case 8:
                    isDead = Localization.GetText(15);
                    break;
                case 9:
                    isDead = Localization.GetText(16);
                    break;
                case 10:
                    isDead = Localization.GetText(17);
                    break;
                case 11:
                    isDead = Localization.GetText(18);
                    break;
                case 12:
                    isDead = Localization.GetText(19);
                    break;
                case 13:
                    isDead = Localization.GetText(20);
                    break;
                case 14:
                    isDead = Localization.GetText(21);
                    break;
                case 15:
                    isDead = Localization.GetText(22);
                    break;
                case 16:
                    isDead = Localization.GetText(23);
                    break;
                case 17:
                    isDead = Localization.GetText(24);
                    break;
                case 18:
                    isDead = Localization.GetText(25);
                    break;
                default:
                    isDead = Localization.GetText(26);
                    break;
            }
        }

    }
}
