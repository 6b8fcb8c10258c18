/*
 * Runs the language picker screen. It builds one `FlagButton` for each available language, as a
 * vertical list or as a grid of up to six per row. Each frame it takes drag scrolling, controller
 * up/down stepping and taps. Choosing a language different from the current one, or confirming
 * with the controller, starts a font load and shows a `SwitchingLanguage` overlay. Input is then
 * ignored until the font has finished loading. The update returns true when the screen should
 * close, by back or by the close button.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Player;
using SEngine;
using SEngine.Localization;
using SEngine.Buttons;

namespace Spring.UI.LanguageSelect
{
    public class LanguageSelectManager
    {
        FlagButton[] flagbuttons;
        bool IsWaiting;
        SwitchingLanguage switcher;
        GenericUI.CloseButton closebutton;

        public bool DidFlipLanguage;
        List<Language> availablelanguages;
        public Language CurrentLanguage;
        public bool LanguageSwitched;

        ButtonRepeater repeater;
        /// <summary>
        /// Index of the controller-highlighted button; it starts on the current language.
        /// </summary>
        int TempSelectedIndex;
        int Gap;
        LerpHandler_Float EXlerper;
        /// <summary>
        /// Lowest scroll offset allowed; 0 means the list fits on screen and dragging stays off.
        /// </summary>
        float MinY = 0;
        Vector2 DragOffset;

        /// <summary>
        /// Expects at least one language, since the last button's position is read to work out the
        /// scroll range.
        /// </summary>
        public LanguageSelectManager(Language _CurrentLanguage, List<Language> _availablelanguages, bool UseFramesNotFlags = true, int startYpos=100)
        {

            closebutton = new GenericUI.CloseButton();
            CurrentLanguage = _CurrentLanguage;
            availablelanguages = _availablelanguages;
            flagbuttons = new FlagButton[availablelanguages.Count];
            int CurrentColumn = 5;
            int CurrentRow = 0;
            int CNt = 0;
            Gap = 100;
            for (int x = 0; x < availablelanguages.Count; x++)
            {
                flagbuttons[x] = new FlagButton(availablelanguages[x],UseFramesNotFlags);
                if (UseFramesNotFlags == true)
                {
                    // List mode: one column at X = 512, `Gap` (100) apart, starting at
                    // `startYpos`.
                    flagbuttons[x].vLocation = new Vector2(512, startYpos +x*Gap);
                }
                else
                {
                    flagbuttons[x].vLocation = new Vector2(128 + 128 * CNt, 256 + CurrentRow * 200);
                    flagbuttons[x].scale = 2;
                    CNt++;
                    // Grid mode wraps after six flags: the seventh (x = 6) goes to row 1, column
                    // 0, at (128, 456).
                    if (CNt > CurrentColumn)
                    {
                        CurrentRow++;
                        CNt = 0;
                    }
                }
            }

            IsWaiting = false;
            DidFlipLanguage = false;
            repeater = new ButtonRepeater();
            EXlerper = new LerpHandler_Float();

            SetToPlayerLanguage(CurrentLanguage);

            // Content below Y = 700 makes the list scrollable. For example, 10 list buttons from Y
            // = 100 put the last one at 1000, so `MinY` = −300.
            if (flagbuttons[flagbuttons.Length - 1].vLocation.Y > 700)
            {
                MinY = flagbuttons[flagbuttons.Length-1].vLocation.Y - 700;
                MinY *= -1;
            }

        }
        void SetToPlayerLanguage(Language thislanguage)
        {
            for(int x=0;x<flagbuttons.Length;x++)
            {
                if (flagbuttons[x].language == thislanguage)
                {
                    flagbuttons[x].SetSelected(true);
                    TempSelectedIndex = x;
                }
                else
                {
                    flagbuttons[x].SetSelected(false);
                }
            }
        }
        /// <summary>
        /// While a load is in progress this only advances the overlay and returns false. Once the
        /// font finishes it sets `DidFlipLanguage`. When idle, a set `BackTapped` is cleared and
        /// returns true; otherwise the close button's result is returned. `ReloadedLoc` is always
        /// set to false.
        /// </summary>
        public bool UpdateLanguageSelection(Player player, float DeltaTime,SpringFont springfont,Vector2 Offset,out bool ReloadedLoc, ref bool BackTapped,bool menuDown,bool menuUp,bool menuConfirm,bool UsingController)
        {
            ReloadedLoc = false;
            if (IsWaiting == false)
            {
                if (MinY < 0)
                {
                    // Springy drag is clamped between `MinY` and 0 and is added to the current
                    // offset.
                    DragOffset.Y += SpringDrag.UpdateSpringyDrag(player.touchinput.DragActive, player.touchinput.DragVectorThisFrame.Y, 100, MinY, 0, DragOffset.Y);
                }

                if (UsingController == true)
                {
                    DirectionPressed pressed;

                    if (repeater.UpdateMenuRepeats(DeltaTime, out pressed, menuDown, menuUp, false, false) == true)
                    {
                        if (pressed == DirectionPressed.Down)
                        {
                            if (TempSelectedIndex < flagbuttons.Length - 1)
                            {
                                TempSelectedIndex++;
                            }
                        }
                        else if (pressed == DirectionPressed.Up)
                        {
                            if (TempSelectedIndex > 0)
                            {
                                TempSelectedIndex--;
                            }
                        }

                    }
                    if (menuConfirm == true)
                    {
                        // Confirm changes to the highlighted language even when it is already the
                        // current one.
                        ChangeLanguage(flagbuttons[TempSelectedIndex].language, player,springfont);
                    }
                }


                // `IsWaiting` is checked again because a confirm above may have just started a
                // load.
                if (flagbuttons.Length > 7 && IsWaiting == false)
                {
                    if (UsingController == true)
                    {
                        int refTempSelectedIndex = TempSelectedIndex;
                        // Keeps the view from scrolling past the bottom and keeps one item above
                        // the highlight. With 10 buttons, index 9 is clamped to 4 and then becomes
                        // 3, giving an offset of −300; index 2 gives −100. `MaxHelper.Max` then
                        // stops the offset at `MinY`.
                        if (refTempSelectedIndex > flagbuttons.Length - 6)
                        {
                            refTempSelectedIndex -= refTempSelectedIndex - (flagbuttons.Length - 6);
                        }
                        if (refTempSelectedIndex > 0) { refTempSelectedIndex--; }
                        DragOffset.Y = MathHelper.Max(-refTempSelectedIndex * Gap, MinY);
                        EXlerper.UpdateLerpHandler(DeltaTime);
                    }
                }


                for (int x=0;x<flagbuttons.Length;x++)
                {
                    // Buttons are tested with the scroll offset applied, so hit boxes match where
                    // they are drawn.
                    if (flagbuttons[x].UpdateFlagButton(DeltaTime, player, Offset+DragOffset))
                    {
                        if (CurrentLanguage != flagbuttons[x].language)
                        {
                            ChangeLanguage(flagbuttons[x].language, player,springfont);
                            TempSelectedIndex = x;
                        }
                    }
                }
            }

            if (IsWaiting == true)
            {
                switcher.UpdateSwitchingLanguage(DeltaTime);
                if (springfont.IsLoadingLanguageFont == false)
                {
                    IsWaiting = false;
                    DidFlipLanguage = true;
                }
                return false;

            }
            else
            {
                if (BackTapped == true)
                {
                    BackTapped = false;
                    return true;
                }
                else
                {
                     return closebutton.UpdateCloseButton(Offset, player);
                }
            }
        }
        /// <summary>
        /// `LanguageSwitched` is set here and is never cleared by this class.
        /// </summary>
        void ChangeLanguage(Language language, Player player, SpringFont springfont)
        {
            CurrentLanguage = language;
            DoLoad(player,springfont);
            LanguageSwitched = true;
        }
        void DoLoad(Player player, SpringFont springfont)
        {
            FontLoader.LoadLanguage(CurrentLanguage, springfont, true);
            // A new overlay is made for each load, so its animation and text start fresh.
            switcher = new SwitchingLanguage();
            IsWaiting = true;
        }
        public void DrawLanguageSelection(Vector2 Offset, SpriteBatch spritebatch, SpringFont springfont)
        {
            for (int x = 0; x < flagbuttons.Length; x++)
            {
                if (IsWaiting == false)
                {
                    // Highlights are refreshed only when idle, so during a load the previous
                    // selection stays shown.
                    flagbuttons[x].SetSelected(flagbuttons[x].language == CurrentLanguage);
                    flagbuttons[x].SetTempSelected(x==TempSelectedIndex);
                }
                flagbuttons[x].DrawFlagButton(Offset + DragOffset, spritebatch, AssetContainer.SocialSprite);
            }

            // The close button gets no `DragOffset`, so it stays put while the list scrolls.
            closebutton.DrawCloseButton(Offset, spritebatch, AssetContainer.SocialSprite, 1f);


            if (IsWaiting==true)
            {
                // The overlay is drawn last so it covers the list while the font loads.
                switcher.DrawSwitchingLanguage(Offset,spritebatch,AssetContainer.SocialSprite,springfont);
            }
        }
        public void SetPositionsOnRotate()
        {
        }
    }
}
