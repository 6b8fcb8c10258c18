/*
 * Language picker screen with a row of three flags, a back button, and an apply button that exists
 * only after the chosen language differs from the one in effect. Tapping an unselected flag makes
 * it the only selected flag and calls DoNew, which creates the apply button or slides it away.
 * Apply writes the language to the player stats and to Localization and reloads the text. Back
 * sends every flag off screen, and the update returns true once the last flag's lerper reaches 1,
 * telling the caller to leave.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using SEngine;

namespace PixelDice.Options.Languages
{
    class LanguageSelectManager
    {
        List<LanguageFlag> languageflags;
        /// <summary>
        /// The language currently in effect. It is updated on apply, so later DoNew checks compare
        /// against the newly applied language.
        /// </summary>
        Language originallanguage;
        Language LanguageSelectedInThisMenu;
        UIButton backbutton;
        UIButton confirmbutton;
        /// <summary>
        /// Set by the back button; keeps the exit check running each frame until the last flag has
        /// finished.
        /// </summary>
        bool FlagsAreLerping;
        float lerpspeed = 1.7F;

        public LanguageSelectManager(Player player)
        {
            
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.LanguageSelect);
            originallanguage = player.stats.GetLanguage();
            LanguageSelectedInThisMenu = originallanguage;

            languageflags = new List<LanguageFlag>();
            languageflags.Add(new LanguageFlag(Language.English, player.stats.GetLanguage(), 0));
            languageflags.Add(new LanguageFlag(Language.Afrikaans, player.stats.GetLanguage(), 1));
            languageflags.Add(new LanguageFlag(Language.Africans, player.stats.GetLanguage(), 2));

            // Flags sit at x 312, 512 and 712, all at y 384.
            int OFFSET = 200;

            languageflags[0].vLocation.X = 512 - OFFSET;
            languageflags[1].vLocation.X = 512;
            languageflags[2].vLocation.X = 512 + OFFSET;

            for(int i = 0; i < languageflags.Count; i++)
            {
                languageflags[i].vLocation.Y = 384;
            }

            backbutton = new UIButton(new Vector2(100, 550), new Vector2(100,4));
            backbutton.SetupLerper(UIObject.LERP_TYPE.LEFT, lerpspeed);
            backbutton.SetTitle(Localization.GetText(1367));
        }

        public bool UpdateLanguageSelectManager(Player player, float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            for (int i = 0; i < languageflags.Count; i++)
            {
                // A true result is treated as a tap on that flag.
                if (languageflags[i].UpdateLanguageFlag(player, DeltaTime))
                {
                    // Tapping the already selected flag does nothing, not even a sound.
                    if (languageflags[i].GetSelected() == false)
                    {
                        LanguageSelectedInThisMenu = languageflags[i].thislanguage;
                        for (int j = 0; j < languageflags.Count; j++)
                        {
                            if (i != j)
                            {
                                languageflags[j].Select(false);
                            }
                        }
                        languageflags[i].Select(true);
                        DoNew();
                    }
                }
            }
            
            backbutton.UpdateLerper(DeltaTime);
            if (backbutton.IsButtonClicked(DeltaTime, MultiTouchTapArray))
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);

                backbutton.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                for (int i = 0; i < languageflags.Count; i++)
                {
                    languageflags[i].Exit(i);
                }
                FlagsAreLerping = true;

                
            }
            if(FlagsAreLerping)
            {
                // Exit is judged only by the lerper of the last flag in the list reaching exactly
                // 1.
                if(languageflags[languageflags.Count - 1].lerper.Value == 1)
                {
                    FlagsAreLerping = false;
                    return true;
                }
            }
            // Null until DoNew first sees a language different from the one in effect.
            if (confirmbutton != null)
            {
                confirmbutton.UpdateLerper(DeltaTime);
                if (confirmbutton.IsButtonClicked(DeltaTime, MultiTouchTapArray))
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                    confirmbutton.LerpOffScreen(UIObject.LERP_TYPE.RIGHT);
                    // Without this, going back to the just-applied language would still count as a
                    // change.
                    originallanguage = LanguageSelectedInThisMenu;
                    player.stats.SetLanguage(LanguageSelectedInThisMenu);
                    Localization.SetUserLanguage(LanguageSelectedInThisMenu);
                    Localization.ReloadLocalization();
                }
            }
            return false;
        }

        /// <summary>
        /// Plays the confirm sound on every flag change. A differing language always builds a new
        /// apply button, replacing any existing one even mid-slide. Returning to the language in
        /// effect only slides the current button away; the object stays non-null, so it is still
        /// updated and drawn.
        /// </summary>
        public void DoNew()
        {
            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
            if (originallanguage != LanguageSelectedInThisMenu)
            {
                confirmbutton = new UIButton(new Vector2(924, 550), new Vector2(120,4));
                confirmbutton.SetTitle("APPLY");
                confirmbutton.SetupLerper(UIObject.LERP_TYPE.RIGHT, lerpspeed);
            }
            else
            {
                if (confirmbutton != null)
                {
                    confirmbutton.LerpOffScreen();
                }
            }
        }

        /// <summary>
        /// Flags first, then the buttons, so the buttons draw over the flags.
        /// </summary>
        public void DrawLanguageSelectManager(SpriteFont GameFont)
        {
            for (int i = 0; i < languageflags.Count; i++)
            {
                languageflags[i].DrawLanguageFlag(Vector2.Zero);
            }

            backbutton.DrawButton(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont);

            if (confirmbutton != null)
            {
                confirmbutton.DrawButton(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont);
            }
        }

    }
}
