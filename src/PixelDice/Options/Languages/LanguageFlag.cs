/*
 * Builds and runs one language-choice flag. The constructor picks the flag's sprite area by
 * language, sets scale 2, dims the flag unless it matches the player's current language, and
 * starts a slide-in lerp delayed by the flag's index. Each update advances that lerp, pulses the
 * English overlay and reports a tap on the first multitouch slot. Drawing shifts the flag right by
 * the lerp value times 1024, so the flag slides in from the right.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.Options.Languages
{
    /// <summary>
    /// One selectable flag; unselected flags are drawn at half brightness.
    /// </summary>
    class LanguageFlag : SEngine.GameObject
    {
        
        /// <summary>
        /// Shared between all flags and created only by the first flag built.
        /// </summary>
        static SEngine.GameObject SelectionGlow;
        /// <summary>
        /// Like SelectionGlow, this hover highlight is made once by the first flag and reused by
        /// every later one, at 0.7 alpha.
        /// </summary>
        static SEngine.GameObject MouseOverObject;
        Vector2 SelectionScale;
        Vector2 MouseOverScale;
        bool MouseOver;
        bool IsSelected;
        public Language thislanguage;
        bool IsSelectedLanguage;
        SEngine.GameObject UKFlag;
        float UKFlagPulse;

        /// <summary>
        /// A value of 0 means resting in place, and 1 means fully off to the right.
        /// </summary>
        public SEngine.LerpHandler_Float lerper;

        public LanguageFlag(Language _language, Language PlayerCurrentLanguage, int INDEX)
        {
            thislanguage = _language;
            DrawRect = Game1.WhitePixelRect;
            // Comparing with the player's language at build time sets the starting brightness, and
            // Select changes it later.
            IsSelectedLanguage = thislanguage == PlayerCurrentLanguage;
            // A language with no case keeps the white-pixel rectangle set above.
            switch (_language)
            {
                // English draws a second flag on top whose alpha pulses, alternating between two
                // flag images.
                case Language.English:
                    DrawRect = new Rectangle(914, 954, 52, 37 );
                    UKFlag = new SEngine.GameObject();
                    UKFlag.DrawRect = new Rectangle(861, 954, 52, 37);
                    UKFlag.SetDrawOriginToCentre();
                    // The overlay is dimmed along with the base flag, so both layers show the same
                    // brightness.
                    if(!IsSelectedLanguage)
                    {
                        UKFlag.SetAllColours(0.5F, 0.5F, 0.5F);
                    }
                    break;
                case Language.Africans:
                    DrawRect = new Rectangle(647, 954, 52, 37);
                    break;
                case Language.Afrikaans:
                    DrawRect = new Rectangle(700, 954, 52, 37);
                    break;

                case Language.Spanish:
                    DrawRect = new Rectangle(807, 954, 52, 37);
                    break;
                case Language.French:
                    DrawRect = new Rectangle(593, 954, 52, 37);
                    break;
                case Language.Netherlands:
                    DrawRect = new Rectangle(968, 954, 52, 37);
                    break;
                case Language.Hindi:
                    DrawRect = new Rectangle(968, 916, 52, 37);
                    break;
                case Language.Italian:
                    DrawRect = new Rectangle(754, 916, 52, 37);
                    break;
            }
            SetDrawOriginToCentre();
            scale = 2;
            if (UKFlag != null)
            {
                // The overlay copies the scale of 2, and both rectangles are 52 by 37, so it
                // covers the base flag exactly.
                UKFlag.scale = scale;
            }

            if (SelectionGlow == null)
            {
                SelectionGlow = new SEngine.GameObject();
                SelectionGlow.DrawRect = Game1.WhitePixelRect;
                SelectionGlow.SetDrawOriginToCentre();

                MouseOverObject = new SEngine.GameObject();
                MouseOverObject.DrawRect = Game1.WhitePixelRect;
                MouseOverObject.SetDrawOriginToCentre();
                MouseOverScale = new Vector2(DrawRect.Width * scale, DrawRect.Height * scale);
                MouseOverObject.SetAlpha(0.7F);
            }
            if (!IsSelectedLanguage)
            {
                SetAllColours(0.5F, 0.5F, 0.5F);
            }
            // The hover size is the flag's scaled pixel size: a 52 by 37 flag at scale 2 gives 104
            // by 74, which is multiplied by the screen ratio when drawn.
            MouseOverScale = new Vector2(DrawRect.Width * scale, DrawRect.Height * scale);


            //lerp perperties
            lerper = new SEngine.LerpHandler_Float();

            // Exit calls SetLerp with the two endpoints swapped, sending the flag back the way it
            // came.
            lerper.SetLerp(true, 1, 0, 3, false);
            // Each flag slides in 0.1 seconds after the previous one, so flag 2 starts at 0.2
            // seconds.
            lerper.SetDelay(INDEX * 0.1F);
        }

        public bool GetSelected()
        {
            return IsSelectedLanguage;
        }
        /// <summary>
        /// Uses full brightness (1) when selected and half (0.5) otherwise, and applies it to the
        /// English overlay too.
        /// </summary>
        public void Select(bool Select)
        {
            IsSelectedLanguage = Select;
            float col = .5F;
            if (IsSelectedLanguage)
            {
                col = 1;

            }
            if (UKFlag != null)
            {
                UKFlag.SetAllColours(col, col, col);
            }
            this.SetAllColours(col, col, col);
        }
        public void Exit(int INDEX)
        {
            // Once the value leaves 0, UpdateLanguageFlag stops reporting taps.
            lerper.SetLerp(true, 0, 1, 3, false);
        }

        public bool UpdateLanguageFlag(Player player, float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            if (UKFlag != null)
            {
                // The pulse timer starts at 0, so the first update with a positive DeltaTime
                // starts a fade straight away.
                UKFlagPulse -= DeltaTime;
                if(UKFlagPulse < 0)
                {
                    // Toggles the overlay's fade target every 3 seconds, fading over 0.5 seconds.
                    if(UKFlag.fAlpha == 0)
                    {
                        UKFlag.SetAlpha(true, 0.5F, 0, 1);
                    }
                    else
                    {
                        UKFlag.SetAlpha(true, 0.5F, 0, 0);
                    }
                    UKFlagPulse = 3;
                }
                // Advances the fade started by SetAlpha on every frame, not only on the frames
                // where the fade target changes.
                UKFlag.UpdateColours(DeltaTime);

                
            }
            // Taps count only once the slide-in has fully finished.
            if(lerper.Value == 0)
            {
                // Only the first tap slot is tested, against the flag's rectangle at its location
                // and scale. True tells the caller this flag was tapped.
                if (MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, player.s_player.touchinput.MultiTouchTapArray[0]))
                {
                    return true;
                }
            }
            return false;
        }

        public void DrawLanguageFlag(Vector2 Offset)
        {
            // A lerp value of 1 puts the flag a full 1024-pixel screen width to the right.
            Offset.X += (lerper.Value * 1024);
            Draw(AssetContainer.pointspritebatch, AssetContainer.HUDSheet, Offset);
            if (UKFlag != null)
            {
                // The flag's own location is added to the offset, which places the overlay over
                // the base flag.
                UKFlag.Draw(AssetContainer.pointspritebatch, AssetContainer.HUDSheet, Offset + this.vLocation);
            }
            if (MouseOver)
            {
                MouseOverObject.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, MouseOverScale * Sengine.ScreenRatioUpwardsMultiplier);
            }
        }

    }
}
