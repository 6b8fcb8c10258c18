using System;
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    /// <summary>
    /// Cyclic selector over the monsterpedia filters, AllMonsters to DNAStore, in the manner of
    /// ItemGridModeButtons. A change does not rebuild the page itself: it reports the change, the
    /// parent slides the grid off, and once the grid is off screen the parent rebuilds on
    /// nextpagetype and clears WaitingForPageTransition.
    /// </summary>
    internal class TweakButtonForMonsterpedia
    {
        TweakButton TweakMode;
        internal bool WaitingForPageTransition;
        internal MonsterPediaPageType nextpagetype;

        public void SetUpnewMonsterPediaTweakButtons(int CurrentPageType)
        {
            WaitingForPageTransition = false;
            nextpagetype = (MonsterPediaPageType)CurrentPageType;

            TweakMode = new TweakButton(new Vector2(512f, 50f), new Vector2(420f, 4f));
            TweakMode.SetTitle(GetPageTypeToString(nextpagetype));
            TweakMode.mMaxLimit = (int)MonsterPediaPageType.DNAStore;
            TweakMode.mMinLimit = (int)MonsterPediaPageType.AllMonsters;
            TweakMode.mStepValue = 1f;
            // The tweak value is kept equal to the page type's integer value, so the cast on a
            // press maps back to the same enum.
            TweakMode.mCurrentValue = CurrentPageType;
            TweakMode.SetCyclicflag(true);
        }

        public bool UpdateItemGridButtons(Vector2[] MultitouchTouchLocations, float DeltaTime, Vector2 Offset)
        {
            bool ModeHasChanged = false;

            TweakButton.BUTTON_TYPE PressedButton = TweakMode.UpdateOption(DeltaTime, MultitouchTouchLocations, Offset);

            if (PressedButton == TweakButton.BUTTON_TYPE.LEFT || PressedButton == TweakButton.BUTTON_TYPE.RIGHT)
            {
                nextpagetype = (MonsterPediaPageType)(int)TweakMode.mCurrentValue;
                WaitingForPageTransition = true;
                ModeHasChanged = true;
                TweakMode.SetTitle(GetPageTypeToString(nextpagetype));
            }

            if (PressedButton == TweakButton.BUTTON_TYPE.LEFT)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);
            }
            else if (PressedButton == TweakButton.BUTTON_TYPE.RIGHT)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);
            }

            return ModeHasChanged;
        }

        public void DrawItemGridButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            TweakMode.DrawTweakButton(pointspritebatch, SpriteSheet, GameFont, Offset);
        }

        static string GetPageTypeToString(MonsterPediaPageType pagetype)
        {
            switch (pagetype)
            {
                case MonsterPediaPageType.SeenMonsters: return Localization.GetText(1796);
                case MonsterPediaPageType.CapturedMonsters: return Localization.GetText(1797);
                case MonsterPediaPageType.DNAStore: return Localization.GetText(1798);
                default: return Localization.GetText(1795);
            }
        }
    }
}
