/*
 * Drives the Risky Tower version of the character-select screen through two shared static lerps:
 * one slides the select content and one slides the back-to-heroes swap button, and both rest at 0
 * and are pushed toward OffscreenValue. SetUpScreen must run first, to create the swap button and
 * mark the grid as showing heroes. Each frame the update advances both lerps. Whenever the content
 * lerp settles away from 0 on the level-select screen, the update flips the hero/non-hero grid
 * flag on CharacterSelect, rebuilds the icon array and resets the lerps. A tap on the swap button
 * starts that slide through HeroTapped_LerpOffReadyForStandardHeroSelect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using PixelDice.RiskyTower;

namespace PixelDice
{
    class RiskyTowerCharacterSelect
    {
        internal static LerpHandler_Float lerper = new LerpHandler_Float();
        /// <summary>
        /// Position the lerps are pushed toward to slide content off screen; the update also
        /// compares the button lerp's TargetValue against it.
        /// </summary>
        private static int OffscreenValue = -500;

        internal static LerpHandler_Float lerperforBackToHeroesbutton = new LerpHandler_Float();


        private static RiskyTowerCharacterSelect_SwapButton characterswpabutton;


        /// <summary>
        /// Set when the screen leaves level-select while the button lerp rests at 0; the tower
        /// branch of the update then keeps adjusting both lerps until level-select returns.
        /// </summary>
        private static bool ForcedOffDueToModeChange;




        /// <summary>
        /// Must run before the update or draw can use the swap button, which stays null until then.
        /// </summary>
        internal static void SetUpScreen(Player localplayer)
        {
            characterswpabutton = new RiskyTowerCharacterSelect_SwapButton(localplayer);

            ForcedOffDueToModeChange = false;

            CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = true;
        }

        /// <summary>
        /// Starts the slide only when the content lerp is fully at rest at 0, so a second tap
        /// mid-slide does nothing and returns false; true means the slide began.
        /// </summary>
        internal static bool HeroTapped_LerpOffReadyForStandardHeroSelect()
        {
            bool returnval = false;

            if (lerper.Value == 0 && lerper.TargetValue == 0)
            {
                returnval = true;


                lerper.SetLerp(false, OffscreenValue, 0, 3);
                lerperforBackToHeroesbutton.SetLerp(true, OffscreenValue, OffscreenValue, 3);
            }
            return returnval;
        }
        /// <summary>
        /// Outside the Risky Tower zone only the content lerp is touched here; the swap-button
        /// block further down still runs, but it acts only once the button lerp is resting at 0.
        /// </summary>
        internal static void UpdateRsikyTowerCharacterSeect(float DeltaTime, CharacterSelect chacterselect, Player localplayer, ref int SelectedLocalPlayerID, Vector2[] MultiTouchTapArray)
        {
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
            {
                lerperforBackToHeroesbutton.UpdateLerpHandler(DeltaTime);
                lerper.UpdateLerpHandler(DeltaTime);

                if(ForcedOffDueToModeChange)
                {
                    // Coming back to level-select ends the forced-off state and restarts the
                    // button lerp with zeros.
                    if(CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
                        {
                        ForcedOffDueToModeChange = false;
                        lerperforBackToHeroesbutton.SetLerp(false, 0, 0, 3);
                    }
                    else
                    {
                        if(lerperforBackToHeroesbutton.TargetValue != OffscreenValue)
                        {
                            lerperforBackToHeroesbutton.SetLerp(false, OffscreenValue, 0, 3);
                        }

                        if (lerperforBackToHeroesbutton.TargetValue != 0)
                        {
                            lerper.SetLerp(false, 0, 0, 3);
                        }
                    }


                }


                // A content lerp that has settled at a nonzero value marks the end of a slide;
                // here the grid flag is flipped and the icon array is rebuilt to match it.
                if (lerper.Value != 0 && lerper.Value == lerper.TargetValue && CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
                {
                    // ForceIgnoreHeroSelectInRiskyTower forces the switch to the non-hero grid
                    // even when the flag says otherwise, and it is cleared so that it applies to
                    // one swap only.
                    if (CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes || Game1.ForceIgnoreHeroSelectInRiskyTower == true)
                    {
                        CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = false;
                        chacterselect.SetUpPlayerIocnArray(localplayer, ref SelectedLocalPlayerID);
                        lerper.SetLerp(false, 0, 0, 3);
                        lerperforBackToHeroesbutton.SetLerp(false, 0, 0, 3);
                        Game1.ForceIgnoreHeroSelectInRiskyTower = false;
                    }
                    else
                    {

                        // Going back to the hero grid restarts the button lerp with OffscreenValue
                        // rather than the zeros used in the branch above.
                        CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = true;
                        chacterselect.SetUpPlayerIocnArray(localplayer, ref SelectedLocalPlayerID);

                        lerper.SetLerp(false, 0, 0, 3);
                        lerperforBackToHeroesbutton.SetLerp(false, 0, OffscreenValue, 3);
                    }
                }
            }
            else if (lerper.Value != 0)
            {
                // Leaving the tower zone with the content lerp not at 0 restarts it with zero
                // values.
                lerper.SetLerp(true, 0, 0, 4);
            }






            // Swap-button taps are handled only while the button lerp rests at 0 on level-select
            // and the grid shows non-hero icons.
            if (lerperforBackToHeroesbutton.Value == 0 && lerperforBackToHeroesbutton.TargetValue == 0)
            {
                 if (CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
                {
                    if (characterswpabutton != null)
                    {
                        if (!CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes)
                        {
                            if (lerperforBackToHeroesbutton.Value == lerperforBackToHeroesbutton.TargetValue)
                            {

                                if (characterswpabutton.UpdateRiskyTowerCharacterSelect_SwapButton(DeltaTime, MultiTouchTapArray))
                                {
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                                    // Its result is ignored here: if the content lerp is
                                    // mid-slide, the tap still plays the sound but starts nothing.
                                    HeroTapped_LerpOffReadyForStandardHeroSelect();
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Any mode other than level-select pushes the content lerp off and sets
                    // ForcedOffDueToModeChange, so the tower branch above handles the lerps on
                    // later frames.
                    lerper.SetLerp(false, OffscreenValue, 0, 3);
                    ForcedOffDueToModeChange = true;
                }
            }

        }
        internal static void drawriskytowerSelectScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {


            // Null until SetUpScreen has run.
            if (characterswpabutton != null)
            {
                characterswpabutton.DrawRiskyTowerCharacterSelect_SwapButton(pointspritebatch, SpriteSheet, GameFont);
            }
        }
    }
}
