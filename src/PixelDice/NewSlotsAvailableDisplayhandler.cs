/*
 * Builds and animates a results screen listing slots just unlocked and slots the hero is close to
 * unlocking. SetUpNew_DiceslotChecker must run first: it counts the rows to show, sizes the
 * parallel arrays of rows, slide-in offsets and scales, and fills each row with its text and
 * shortcut button. UpdatenewDiceUnlockedScreen then reveals rows one at a time on a timer,
 * animates the revealed ones and routes taps to their buttons. DrawNewDiceUnlockedScreen draws a
 * heading and only the rows revealed so far, each at its animated height.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class NewSlotsAvailableDisplayHandler
    {
        /// <summary>
        /// Countdown to the next row reveal, in the same units as DeltaTime.
        /// </summary>
        float Timer;
        NewSlotsUnlockedStringAndPortrait[] slotstrings;
        LerpHandler_Float[] ScreenOffsets;
        float[] TextScales;
        /// <summary>
        /// Number of rows revealed so far; it keeps growing past the row count, so every loop also
        /// bounds by slotstrings.Length.
        /// </summary>
        int ItemsActive;
        /// <summary>
        /// A pending unlock gets a row only when its level gap is strictly between 0 and this
        /// value, so with 10 a gap of 1 to 9 is shown.
        /// </summary>
        static internal int BiggestViewableLevelGap = 10;
        /// <summary>
        /// Used only for its alpha, which fades the heading in.
        /// </summary>
        GameObject TextAlpha;
        public void SetUpNew_DiceslotChecker(NewDiceSlotsUnlockedScreen newdiceslotsUnlockedScreen, SmartObject hero)
        {

            TextAlpha = new GameObject();
            TextAlpha.SetAlpha(false, 1.5f, 0, 1);
            float StandardScale = 4;
            float SlightlySmallerScale = 3f;
            // These five tests must match the five fill blocks below in order and conditions,
            // because n indexes arrays sized from this count; a mismatch would overrun the arrays
            // or leave rows without an upgradebutton.
            int Itemsused = 0;
            if (newdiceslotsUnlockedScreen.newBackUpMonsterSLotsUnlocked > 0)
            {
                Itemsused += 1;
            }
            if (newdiceslotsUnlockedScreen.NewPrimaryMonsterSlotsUnlocked > 0)
            {
                Itemsused += 1;
            }
            if (newdiceslotsUnlockedScreen.DiceslotsUnlocked > 0)
            {
                Itemsused += 1;
            }
            if ((newdiceslotsUnlockedScreen.ClosestDiceSlotUnlock > 0) && (newdiceslotsUnlockedScreen.ClosestDiceSlotUnlock < BiggestViewableLevelGap))
            {
                Itemsused += 1;
            }
            if (((newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock > 0) && (newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock < BiggestViewableLevelGap))
                || ((newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock > 0) && (newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock < BiggestViewableLevelGap)))
            {
                Itemsused += 1;
            }


            // The three arrays are parallel: index i holds one row's text, its vertical slide and
            // its scale.
            ScreenOffsets = new LerpHandler_Float[Itemsused];
            slotstrings = new NewSlotsUnlockedStringAndPortrait[Itemsused];
            TextScales = new float[Itemsused];

            float SpaceBetween = 100;
            // Centres the first row about half the reference height; for example, with a reference
            // height of 720 and 3 rows it is 360 - (100 - 3) = 263, so the rows end at 263, 363
            // and 463.
            float StringSpaceLerpEndPoint = (Game1.ReferenceScreenRes.Y * 0.5f) - (SpaceBetween - Itemsused );
                
            for (int i = 0; i < Itemsused; i++)
            {

                ScreenOffsets[i] = new LerpHandler_Float();
                // Each row slides from -200, above the screen, to its resting height 100 pixels
                // below the row before it.
                ScreenOffsets[i].SetLerp(true, StringSpaceLerpEndPoint + (SpaceBetween * i), -200, 0.3f);
                slotstrings[i] = new NewSlotsUnlockedStringAndPortrait();
            }

            // The first row appears after 0.5 and each later one 0.2 after the previous, as reset
            // in the update.
            Timer = 0.5f;
            ItemsActive = 0;

            // Next free row; each block below that passes its test takes one row, so n ends equal
            // to Itemsused.
            int n = 0;

            if (newdiceslotsUnlockedScreen.newBackUpMonsterSLotsUnlocked > 0)
            {
               
                slotstrings[n].SetUpString(SEngine.Localization.Localization.GetText(1893), StandardScale,hero);
                if (newdiceslotsUnlockedScreen.newBackUpMonsterSLotsUnlocked > 1)
                {

                    // With more than one slot the count-prefixed text replaces the singular text
                    // set just above.
                    slotstrings[n].SetUpString(newdiceslotsUnlockedScreen.newBackUpMonsterSLotsUnlocked + SEngine.Localization.Localization.GetText(1894), StandardScale,hero);
                }
                slotstrings[n].upgradebutton = new CharacterShortcutToUpgradeButtons(TypeOfNewUpgradeUnlocked.NewMonsterSlot, n);
                n++;
            }
            if (newdiceslotsUnlockedScreen.NewPrimaryMonsterSlotsUnlocked > 0)
            {
                
                slotstrings[n].SetUpString(SEngine.Localization.Localization.GetText(1895), StandardScale,hero);
                if (newdiceslotsUnlockedScreen.NewPrimaryMonsterSlotsUnlocked > 1)
                {
                    slotstrings[n].SetUpString((newdiceslotsUnlockedScreen.NewPrimaryMonsterSlotsUnlocked + SEngine.Localization.Localization.GetText(1895)), StandardScale,hero);
                }
                slotstrings[n].upgradebutton = new CharacterShortcutToUpgradeButtons(TypeOfNewUpgradeUnlocked.NewMonsterSlot, n);
                n++;

            }

            if (newdiceslotsUnlockedScreen.DiceslotsUnlocked > 0)
            {
                
                slotstrings[n].SetUpString(SEngine.Localization.Localization.GetText(1896), StandardScale,hero);
                if (newdiceslotsUnlockedScreen.DiceslotsUnlocked > 1)
                {
                    slotstrings[n].SetUpString(newdiceslotsUnlockedScreen.DiceslotsUnlocked + SEngine.Localization.Localization.GetText(1897), StandardScale,hero);
                }
                slotstrings[n].upgradebutton = new CharacterShortcutToUpgradeButtons(TypeOfNewUpgradeUnlocked.NewMonsterSlot, n);
                n++;

            }

            // A gap of exactly 1 uses a separate text with no level count; larger gaps put the
            // count between two text pieces.
            if ((newdiceslotsUnlockedScreen.ClosestDiceSlotUnlock > 0) && (newdiceslotsUnlockedScreen.ClosestDiceSlotUnlock < BiggestViewableLevelGap))
            {
                if (newdiceslotsUnlockedScreen.ClosestDiceSlotUnlock > 1)
                {
                    slotstrings[n].SetUpString(newdiceslotsUnlockedScreen.ClosestDiceSlotUnockCharacter + SEngine.Localization.Localization.GetText(1898) + newdiceslotsUnlockedScreen.ClosestDiceSlotUnlock + SEngine.Localization.Localization.GetText(1899), SlightlySmallerScale,hero);
                }
                else
                {
                    slotstrings[n].SetUpString(newdiceslotsUnlockedScreen.ClosestDiceSlotUnockCharacter + SEngine.Localization.Localization.GetText(1900), SlightlySmallerScale,hero);
                }
                
                slotstrings[n].upgradebutton = new CharacterShortcutToUpgradeButtons(TypeOfNewUpgradeUnlocked.NeartoUnlockingOnly, n);
                n++;
            }
            if (((newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock > 0) && (newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock < BiggestViewableLevelGap))
                || ((newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock > 0) && (newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock < BiggestViewableLevelGap)))
            {
                // Holds the chosen gap, shown together with str, the text for the slot
                // kind.
                int biggestindex = 0;
                string str = SEngine.Localization.Localization.GetText(1901);

                // The row reports the larger of the two gaps with that slot kind's text; on a tie,
                // such as 3 and 3, a coin flip picks which kind's text is shown.
                if (newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock > newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock)
                {
                    biggestindex = newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock;
                    
                }
                else
                {
                    if (newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock == newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock)
                    {
                        // Next(0, 2) returns 0 or 1, so each kind has an even chance.
                        int n2 = Game1.Rnd.Next(0, 2);
                        if (n2 == 0)
                        {
                            biggestindex = newdiceslotsUnlockedScreen.ClosestBackUpMonsterSlotUnlock;
                        }
                        else
                        {
                            biggestindex = newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock;
                            str = SEngine.Localization.Localization.GetText(1902);
                        }
                    }
                    else
                    {
                        biggestindex = newdiceslotsUnlockedScreen.ClosestPrimaryMonsterSlotUnlock;
                        str = SEngine.Localization.Localization.GetText(1902);
                    }

                }

                // The level count in the text is the gap of the slot kind whose text
                // was chosen.
                if (biggestindex > 1)
                {
                    slotstrings[n].SetUpString(newdiceslotsUnlockedScreen.HeroName +
                        SEngine.Localization.Localization.GetText(1898) + biggestindex +
                         SEngine.Localization.Localization.GetText(1903) + str, SlightlySmallerScale,hero);

                }
                else
                {
                    slotstrings[n].SetUpString(newdiceslotsUnlockedScreen.HeroName + SEngine.Localization.Localization.GetText(1904) + str, SlightlySmallerScale,hero);
                }
                slotstrings[n].upgradebutton = new CharacterShortcutToUpgradeButtons(TypeOfNewUpgradeUnlocked.NeartoUnlockingOnly, n);
                
                n++;

            }      

        }

        

        public void UpdatenewDiceUnlockedScreen(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            TextAlpha.UpdateColours(DeltaTime);

            // When the countdown drops below zero one more row is revealed and the countdown
            // restarts at 0.2, so reveals come at most one per update.
            Timer -= DeltaTime;
            if (Timer < 0)
            {
                Timer = 0.2f;
                ItemsActive += 1;
            }

            for (int i = 0; i < slotstrings.Length; i++)
            {
                if (i < ItemsActive)
                {
                    ScreenOffsets[i].UpdateLerpHandler(DeltaTime);
                    slotstrings[i].UpdateNewSlotUnlockedViewer(DeltaTime);                   
                }
            }
            // Once a button reports a hit, every later button in the list is skipped for this
            // update, so only the first hit button in list order acts.
            bool NohitsYet = false;
            for (int i = 0; i < slotstrings.Length; i++)
            {
                if (NohitsYet)
                {
                    continue;
                }
                if (slotstrings[i].upgradebutton.UpdateSHortcutButton(MultiTouchTapArray, DeltaTime))
                {
                    NohitsYet = true;
                    for (int j = 0; j < slotstrings.Length; j++)
                    {

                        // A hit disables every row's button of the same upgrade type, including
                        // the one that was hit.
                        slotstrings[j].upgradebutton.DeactivateThisType(slotstrings[i].upgradebutton.type);
                    }
                }
            }
        }

        public void DrawNewDiceUnlockedScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, NewDiceSlotsUnlockedScreen newdiceslotsUnlockedScreen)
        {

            string HeadingText = SEngine.Localization.Localization.GetText(1905);
            // The heading becomes the unlocked text if anything was actually unlocked; rows only
            // about nearby unlocks keep the default heading.
            if ((newdiceslotsUnlockedScreen.DiceslotsUnlocked > 0) || newdiceslotsUnlockedScreen.newBackUpMonsterSLotsUnlocked > 0 || newdiceslotsUnlockedScreen.NewPrimaryMonsterSlotsUnlocked > 0)
            {
                HeadingText = SEngine.Localization.Localization.GetText(1906);
            }

            SEngine.TextFunctions.DrawJustifiedText(HeadingText, 5, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 100), Color.Goldenrod, TextAlpha.fAlpha, GameFont, pointspritebatch);

            for (int i = 0; i < slotstrings.Length; i++)
            {
                // Unrevealed rows are not drawn, and their offsets are not updated until revealed.
                if (i < ItemsActive)
                {
                    slotstrings[i].DrawNewSlotUnlcokString(pointspritebatch, SpriteSheet, GameFont, ScreenOffsets[i].Value);
                }
            }
        }

    }
}
