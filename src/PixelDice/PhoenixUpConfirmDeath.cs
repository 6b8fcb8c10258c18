/*
 * Runs a two-button confirmation screen whose result is either continuing to game over or going
 * back to buy a phoenix, reported through the update method's out flags.
 * ActivateConfirmDeathScreen must run before the update and draw methods, since it builds the
 * buttons and loot display they use. Each frame the update method reads the buttons, and a press
 * starts a fade and slide out. The choice is reported only once that fade has reached zero. The
 * draw method shifts the title, message lines and buttons by one lerped value, so they move as a
 * block.
 */
using Microsoft.Xna.Framework;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;

namespace PixelDice
{
    class PhoenixUpConfirmDeath:GameObject
    {
        public Boolean Active;
        FramedButton[] framedbuttons;
        LootCollectedAndMissed lootLost;
        LerpHandler_Float lerper;
        /// <summary>
        /// ExitingToDeath and ExitingToBuyAgain record which button was pressed; once either is
        /// set, the buttons stop being updated and the screen only waits for the fade to finish.
        /// </summary>
        bool ExitingToDeath;
        bool ExitingToBuyAgain;
        /// <summary>
        /// Set only when Risky Tower is active, and it picks the message variant drawn by
        /// DrawConfirmDeath; outside Risky Tower it keeps whatever value it last had.
        /// </summary>
        bool RiskyTower_MoreHeroesStillToPLay;

       /// <summary>
       /// Starts inactive; framedbuttons and lootLost stay null until ActivateConfirmDeathScreen is
       /// called.
       /// </summary>
       public PhoenixUpConfirmDeath()
        {
            Active = false;
            SetAlpha(false, 0, 0, 0);
            lerper = new LerpHandler_Float();
        }

       public void ActivateConfirmDeathScreen(Player localplayer)
       {
           // Clears both exit flags so a screen reused after an earlier choice accepts button
           // presses again.
           ExitingToDeath = false;
           ExitingToBuyAgain = false;
           lerper.SetLerp(true, 0, -700, 3);
           SetAlpha(false,.3f,0,.8f);
           lootLost = new LootCollectedAndMissed();
           lootLost.SetUpLootCollectedAndMissed(80);
           // Index 0 is the cancel-style button at 30% of the reference width and index 1 the OK
           // button at 70%; the update method relies on this order to decide which choice was
           // made.
           framedbuttons = new FramedButton[2];
           framedbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * .3f, 410 ), false, 0, 1, false, 0, false, false, false, false, localplayer);
           framedbuttons[1] = new FramedButton(ButtonResult.OK, new Vector2(Game1.ReferenceScreenRes.X * .7f, 410), false, 0, 1, false, 0, false, false, false, false, localplayer);
           for (int i = 0; i < framedbuttons.Length; i++)
           {
               framedbuttons[i].scale = 4.2f;
               framedbuttons[i].DrawRect.Width = 60;
           }
           framedbuttons[0].SetButtonText(false, SEngine.Localization.Localization.GetText(1930), "");

           framedbuttons[1].SetButtonText(false, SEngine.Localization.Localization.GetText(1931), "");


           if (Game1.RiskyTowerActive)
           {
               RiskyTower_MoreHeroesStillToPLay = false;
               int heronotplayedinriskytower = 0;
               // Counts unlocked heroes that have not battled in Risky Tower this game; the loop
               // reads heroes from 0 to TotalNumberOfHeroes - 1, so the player's array must be at
               // least that long.
               for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
               {
                   if (localplayer.heroes[i].IsUnlocked && localplayer.heroes[i].HasBattledInRiskyTowerThisGame == false)
                   {
                       heronotplayedinriskytower++;
                   }
               }
               // More than one such hero is required: with two left the flag is true, with one or
               // none it stays false.
               if (heronotplayedinriskytower > 1)
               {
                   RiskyTower_MoreHeroesStillToPLay = true;
               }

           }
       }


       public void UpdateCpnfirmDeathScreen(Vector2[] MultiTouchTapArray, float DeltaTime, out bool ContinueToGameOver, out bool GoBackAndBuyPhoenix, Game1 Game1Instance)
       {
           bool ButtonPressed = false;
           ContinueToGameOver = false;
           GoBackAndBuyPhoenix = false;
           UpdateColours(DeltaTime);
           lerper.UpdateLerpHandler(DeltaTime);

           if (!ExitingToDeath && !ExitingToBuyAgain)
           {
               // Buttons are checked in index order and, after one reports a press, the rest are
               // not updated, so at most one choice is taken per frame.
               for (int i = 0; i < framedbuttons.Length; i++)
               {
                   if (!ButtonPressed)
                   {

                       ButtonPressed = framedbuttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);
                       if (ButtonPressed)
                       {
                           if (i == 0)
                           {
                               ExitingToBuyAgain = true;
                               SetAlpha(true, .3f, 1, 0);
                               lerper.SetLerp(false, -700, 0, 3);
                               Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                           }
                           else
                           {
                               Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                               ExitingToDeath = true;
                               SetAlpha(true, .3f, 1, 0);
                               lerper.SetLerp(false, -700, 0, 3);
                           }
                       }
                   } 
               }

               
               
           }

           // Runs every frame whether or not a button was pressed, after the buttons have read
           // this frame's taps.
           Game1Instance.EmptyInput_EachFrame();
           lootLost.UpdateLootCollectedAndMissed(DeltaTime);

           // Both out values stay false until alpha has reached zero and the target alpha is zero
           // too, so the caller gets the choice after the fade-out completes rather than on the
           // frame of the press.
           if (fAlpha == 0 && fTargetAlpha==fAlpha)
           {
               if (ExitingToDeath)
               {
                   ContinueToGameOver = true;
               }
               else if (ExitingToBuyAgain)
               {
                   // The static flag on PheonixUpPopUpButton is set in the same frame the
                   // buy-again result is returned.
                   PheonixUpPopUpButton.ForceDrawFadeForSingleFrom = true;
                   GoBackAndBuyPhoenix = true;
               }
           }
       }

       public void DrawConfirmDeath(SpriteBatch PoinstSpriteBatch, Texture2D SpriteSheet, SpriteFont GameFont) 
       {
       
           // The overlay is drawn first with this object's current alpha, so the text and buttons
           // drawn afterwards sit on top of it.
           ScreenFade.ForceDrawFade(PoinstSpriteBatch, SpriteSheet, fAlpha);


           
           TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1932), 6f, new Vector2(512, 150+lerper.Value), Color.White, 1, GameFont, PoinstSpriteBatch, false, true);

           string string1 = SEngine.Localization.Localization.GetText(1933);
           string string2 = SEngine.Localization.Localization.GetText(1934);
           string string3 = SEngine.Localization.Localization.GetText(1935);
           // In Risky Tower the three default lines are replaced: with more than one unplayed hero
           // one line is shown and the other two become a single space; otherwise a separate
           // three-line message is used.
           if (Game1.RiskyTowerActive)
           {
               if (RiskyTower_MoreHeroesStillToPLay)
               {
                   string1 = SEngine.Localization.Localization.GetText(1936);
                   string2 = " ";
                   string3 = " ";
               }
               else
               {
                   string1 = SEngine.Localization.Localization.GetText(1937);
                   string2 = SEngine.Localization.Localization.GetText(1938);
                   string3 = SEngine.Localization.Localization.GetText(1939);
               }
           }

           // The lines sit 30 units apart below the title at 150, each shifted by lerper.Value,
           // the same offset passed to the buttons.
           TextFunctions.DrawJustifiedText(string1, 3f, new Vector2(512, 220 + lerper.Value), Color.White, 1, GameFont, PoinstSpriteBatch, false, true);
           TextFunctions.DrawJustifiedText(string2, 3f, new Vector2(512, 250 + lerper.Value), Color.White, 1, GameFont, PoinstSpriteBatch, false, true);
           TextFunctions.DrawJustifiedText(string3, 3f, new Vector2(512, 280 + lerper.Value), Color.White, 1, GameFont, PoinstSpriteBatch, false, true);

           for (int i = 0; i < framedbuttons.Length; i++)
           {
               framedbuttons[i].DrawButton(PoinstSpriteBatch, SpriteSheet, GameFont, SpriteSheet, PoinstSpriteBatch, new Vector2(0, lerper.Value),1);
           }

           // Loot is drawn only when the display holds at least one item.
           if (lootLost.NumberOfThings > 0)
           {
               lootLost.DrawLootCOllectedAndMissed(PoinstSpriteBatch, SpriteSheet, GameFont, false);
           }
           


       }
    }
}
