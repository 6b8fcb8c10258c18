/*
 * Runs the tower's one-purchase store. The player taps an item button and sees its description in
 * a tutorial box; an OK button then appears. Pressing OK applies the upgrade, locks the selection
 * and swaps in a green button. Pressing that button slides it away and sets StoreIsComplete.
 * SetTutorialBox rebuilds the box and sets the static MaximumLevelForThisItemAttained flag, which
 * the update method reads right away to decide where to place the OK button.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.RiskyTower
{
    class RiskyTowerStore
    {
        /// <summary>
        /// Becomes true on the first OK press. From then on, item taps no longer change the
        /// selection or the description.
        /// </summary>
        bool Upgradeselected;
        public bool StoreIsComplete;
        RiskyTowerItemsButtonManager buttonmanager;

        TutorialBox tutbox;
        /// <summary>
        /// Counts down from 0.25 after each rebuild of the box. Until it reaches zero, the box is
        /// not updated or drawn and does not take skip taps.
        /// </summary>
        float TutBoxUpdateDelay;

        FramedButton okbutton;

        RiskyTowerStore_String stringdisplay;
        /// <summary>
        /// Static, so all instances share it. It is reset at the start of each SetTutorialBox call
        /// and set there when the item's level is above 3.
        /// </summary>
        internal static bool MaximumLevelForThisItemAttained;

        public RiskyTowerStore(SpriteFont GameFont)
        {
            stringdisplay = new RiskyTowerStore_String();

            Upgradeselected = false;

            StoreIsComplete = false;

            buttonmanager = new RiskyTowerItemsButtonManager();

            SetTutorialBox(GameFont, RiskyTowerButtonType.None, false);                       
        }

        /// <summary>
        /// Builds the description from localized text around a value returned by RiskyTowerItems. A
        /// level above 3 adds one more line and raises the maximum flag. When PostPurchase is true,
        /// the whole text is replaced, but the switch has still run and set the flag.
        /// </summary>
        private void SetTutorialBox(SpriteFont GameFont, RiskyTowerButtonType btntype, bool PostPurchase = false)
        {
            MaximumLevelForThisItemAttained = false;

            string TutorialText = " ";

            switch (btntype)
            {
                case RiskyTowerButtonType.None:
                    TutorialText = SEngine.Localization.Localization.GetText(1452);
                    break;
                case RiskyTowerButtonType.Block:                    
                    // The number shown is 100 minus SetBlock's result; for example, a result of 70
                    // would show 30.
                    TutorialText = SEngine.Localization.Localization.GetText(1453) + (100 - RiskyTowerItems.SetBlock(true)) + SEngine.Localization.Localization.GetText(1454);

                    if (RiskyTowerItems.Block_Lvl > 3)
                    {
                        TutorialText += SEngine.Localization.Localization.GetText(1461);
                        MaximumLevelForThisItemAttained = true;
                    }

                    break;
                case RiskyTowerButtonType.MissTurn:
                    TutorialText = SEngine.Localization.Localization.GetText(1455) + RiskyTowerItems.SetMissATurn(true) + SEngine.Localization.Localization.GetText(1456);

                    if (RiskyTowerItems.MonsterMissATurnLevel > 3)
                    {
                        TutorialText += SEngine.Localization.Localization.GetText(1461);
                        MaximumLevelForThisItemAttained = true;
                    }

                    break;
                case RiskyTowerButtonType.MassiveDamage:
                    TutorialText = SEngine.Localization.Localization.GetText(1459) + RiskyTowerItems.SetMassiveDamage(true) + SEngine.Localization.Localization.GetText(1460);

                    if (RiskyTowerItems.MassiceDamage_Lvl > 3)
                    {
                        TutorialText += SEngine.Localization.Localization.GetText(1461);
                        MaximumLevelForThisItemAttained = true;
                    }

                    break;
                case RiskyTowerButtonType.WhiteBreeze:
                    TutorialText = SEngine.Localization.Localization.GetText(1457) + RiskyTowerItems.SetWhiteBreeze(true) + SEngine.Localization.Localization.GetText(1458); 

                    if (RiskyTowerItems.WhiteBreezeLevel > 3)
                    {
                        TutorialText += SEngine.Localization.Localization.GetText(1461);
                        MaximumLevelForThisItemAttained = true;
                    }

                    break;
                default:
                    break;
            }


            // This check runs after the switch, so the flag and any RiskyTowerItems calls made for
            // the given type still apply.
            if (PostPurchase)
            {
                TutorialText = SEngine.Localization.Localization.GetText(1462);
            }


            TutBoxUpdateDelay = 0.25f;

            // Each call replaces the box with a new one, so text that was being revealed starts
            // over.
            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(TutorialText, GameFont, ActiveTutorialMode.None, true, new Vector2(300, 100), "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3.0f, false);
            tutbox.paragraph.ff_frame.SetForSpeech();

            // A maxed item or a finished purchase gets a different frame style from plain item
            // descriptions.
            if (MaximumLevelForThisItemAttained || PostPurchase)
            {
                tutbox.paragraph.ff_frame.SetForMasseuese();
            }
        }

        public void UpdateRiskyTowerStore(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Player localplayer)
        {
            stringdisplay.UpdateRiskyTowerString(DeltaTime);


            if (TutBoxUpdateDelay > 0)
            {
                TutBoxUpdateDelay -= DeltaTime;
            }
            else
            {
                tutbox.UpdateTutorialBox(DeltaTime);
            }


            // Skip taps are only checked once the delay is over, matching when the box starts
            // updating and drawing.
            if (TutBoxUpdateDelay <= 0)
                tutbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);

               RiskyTowerButtonType btntype;
               // Before a purchase, this is true only for a newly selected button. After a
               // purchase, any hit makes it true, but both branches below do nothing once
               // Upgradeselected is set.
               if (buttonmanager.UpdateTowerItemsButtonManager(DeltaTime, MultiTouchTapArray, out btntype, Upgradeselected))
               {
                    if (Upgradeselected == false)
                        {
                            SetTutorialBox(GameFont, btntype);
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                        }

                    if (Upgradeselected == false)
                    {
                        // The flag has just been set by the SetTutorialBox call above for the
                        // tapped item.
                        bool leftofset = MaximumLevelForThisItemAttained;

                        if (leftofset)
                        {                            
                            // A maxed item gets its OK button placed at (2000, 1000), far outside
                            // the 1024-wide span the item row is laid out in.
                            okbutton = new FramedButton(ButtonResult.OK, new Vector2(2000, 1000), false, 0, 3f, true, 0, true, false, false, false, localplayer);
                        }
                        else
                        { 
                            // Each new selection replaces the OK button, so only one exists at a
                            // time.
                            okbutton = new FramedButton(ButtonResult.OK, new Vector2(900, 650), false, 0, 3f, true, 0, true, false, false, false, localplayer);
                        }

                        okbutton.SetButtonText(true, SEngine.Localization.Localization.GetText(1922), SEngine.Localization.Localization.GetText(1923));
                        okbutton.scale = 4.4f;
                        okbutton.DrawRect.Width = 40;
                        okbutton.ButtonText.scale = 3.3f;
                    }
               }


          


            if (okbutton != null)
            {
                // The first press buys the selected upgrade; any later press slides the button
                // away and completes the store.
                if (okbutton.UpdateButton(MultiTouchTapArray, DeltaTime))
                {
                    if (Upgradeselected == false)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                        Upgradeselected = true;
                        stringdisplay.SetComplete();
                        
                        // A true result means the bought item is now above level 3, so the box
                        // shows that item's text with the extra line. Otherwise the post-purchase
                        // text is shown; there the MassiveDamage type only affects the flag and
                        // the calls inside the switch, because the text is replaced.
                        if (buttonmanager.ApplyUpgrade())
                        {
                            SetTutorialBox(GameFont, buttonmanager.GetActiveButton());
                        }
                        else
                        {
                            SetTutorialBox(GameFont, RiskyTowerButtonType.MassiveDamage, true);
                        }

                        // The purchase button is replaced with a green one at the usual position;
                        // the next press of it ends the store.
                        okbutton = new FramedButton(ButtonResult.OK, new Vector2(900, 650), false, 0, 3f, true, 0, true, false, false, false, localplayer);
                        okbutton.SetButtonText(true, SEngine.Localization.Localization.GetText(1924), SEngine.Localization.Localization.GetText(1925));
                        okbutton.scale = 4.4f;
                        okbutton.SetToGreen();
                        okbutton.DrawRect.Width = 31;
                        okbutton.ButtonText.scale = 3.3f;
                    }
                    else
                    {
                        // This guard makes the slide-off and sound happen only once; later presses
                        // just set StoreIsComplete again.
                        if (StoreIsComplete == false)
                        {
                            okbutton.LerpOffScreen();

                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        }

                        StoreIsComplete = true;
                    }
                }
            }
        }

            public void DrawRiskyTowerStore(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
        {
            // The item row and the OK button are drawn through pointspritebatchtoplayer, while the
            // text and tutorial box use pointspritebatch.
            buttonmanager.drawTowerItemsManager(pointspritebatchtoplayer, HUDSheet, SpriteSheet);

            stringdisplay.DrawRiskyTowerString(pointspritebatch, GameFont);

            if (TutBoxUpdateDelay <= 0)
                tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);

            if (okbutton != null)
            {
                // The OK button uses the item row's lerp offset, so it slides together with the
                // buttons.
                okbutton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, new Vector2(buttonmanager.lerper.Value, 0), SEngine.Sengine.UltraWideSreenDownardsMultiplier);
            }
        }
    }
}
