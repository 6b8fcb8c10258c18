/*
 * Shows the hero or pet being customized as a large portrait that slides in from the left in
 * dice-selection mode. The constructor copies the character's sprite rectangle, sizes it and
 * starts the slide through SetLerp. UpdateFocusedHero advances the Lerp_OffsetManager and hides
 * the portrait once a slide-off started with LerpOffForever completes. DrawFocusedHero draws the
 * portrait at the offset's X and Y.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice
{
    internal class Customization_FocuseHeroController : Portrait
    {
        Lerp_OffsetManager OffsetManager;

        /// <summary>
        /// Static, so the mode last set by any instance is the one every instance sees.
        /// </summary>
        internal static CustomizationMode customizationMode;

        /// <summary>
        /// forceLerpFromOffScreen is set after SetLerp, which clears it, so the next DiceSelect
        /// SetLerp also starts off screen. The scale fits the frame to 250 pixels of height, times
        /// the screen multiplier, capped at 10 and at 200 pixels of width: a 30×20 frame with
        /// multiplier 1 gives 12.5, then 10, then 200/30 ≈ 6.67.
        /// </summary>
        public Customization_FocuseHeroController(int SelectedHeroID, Player localplayer, CustomizationMode customizationmode)
        {
            OffsetManager = new Lerp_OffsetManager();
            OffsetManager.SetLerpSpeed(2f);

            customizationMode = customizationmode;
            SetToSelectedCharacter(SelectedHeroID, CharacterSelect.SelectedPetMonsterControllerID, localplayer);
            SetLerp(true, customizationMode, false);

            vLocation = Vector2.Zero;

            forceLerpFromOffScreen = true;
            scale = 250 / (float)DrawRect.Height;
            float w = 200 / (float)DrawRect.Width;
            scale *= Game1.ScreenRationReductionMultiplier.Y;
            scale = Math.Min(scale, 10);
            scale = Math.Min(scale, w);
            SetDrawOriginToCentre();

            // Moves the origin to the bottom centre, so the portrait stands on its draw point.
            DrawOrigin.Y = DrawRect.Height;

            bActive = true;
        }

        public void LerpOffScreen(CustomizationMode customizationmode)
        {

        }

        bool forceLerpFromOffScreen;
        /// <summary>
        /// Copies the DrawRect of the hero or the selected pet. A SecondaryColour.X of -1 means no
        /// overlay; otherwise the overlay frame is taken one pixel away from the base frame, above
        /// it for heroes and to its right for pets.
        /// </summary>
        public void SetToSelectedCharacter(int SelectedHeroID, int SelectedMonsterControllerID, Player localplayer)
        {
            DrawtoRectangle = true;
            this.scale = this.scale;
            if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
            {
                DrawRect = localplayer.heroes[SelectedHeroID].DrawRect;

                if (localplayer.heroes[SelectedHeroID].battledata.SecondaryColour.X != -1)
                {
                    SecondaryColour = localplayer.heroes[SelectedHeroID].battledata.SecondaryColour;
                    OverlayRect = new Rectangle(DrawRect.X, DrawRect.Y - (DrawRect.Height + 1), DrawRect.Width, DrawRect.Height);
                    DrawOverlay = true;
                }
            }
            else
            {
                if (SelectedMonsterControllerID > -1)
                {
                    DrawRect = localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.DrawRect;

                    if (localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.SecondaryColour.X != -1)
                    {
                        SecondaryColour = localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.SecondaryColour;
                        OverlayRect = new Rectangle(DrawRect.X + (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height);
                        DrawOverlay = true;
                    }
                }
            }
        }

        public void SetPositionFromHeroNOGrid()
        {
        }

        bool LerpIngOffScreenForever;

        /// <summary>
        /// LerpOffForever slides 500 units left of the current offset at speed 0.5, and
        /// UpdateFocusedHero deactivates the portrait when that ends. DiceSelect snaps to (-100,
        /// 300) when starting off screen or forced, then slides to (120, 300); Z stays 8 and
        /// drawing doesn't use it. The other modes leave the offset unchanged.
        /// </summary>
        public void SetLerp(bool StartOffScreen, CustomizationMode customizationmode, bool LerpOffForever)
        {
            bActive = true;
            customizationMode = customizationmode;
            LerpIngOffScreenForever = false;

            if (LerpOffForever == true)
            {
                LerpIngOffScreenForever = true;
                OffsetManager.LerpToSpecificPoint(new Vector3(OffsetManager.Offset.X - 500, OffsetManager.Offset.Y, OffsetManager.Offset.Z));
                OffsetManager.SetLerpSpeed(0.5f);
            }
            else if (customizationmode == CustomizationMode.DiceSelect)
            {
                if (StartOffScreen == true || forceLerpFromOffScreen == true)
                {
                    OffsetManager.ForceOffset(new Vector3(-100, 300, 8));
                }
                OffsetManager.LerpToSpecificPoint(new Vector3(120, 300, 8));
            }
            else if (customizationmode == CustomizationMode.SelectColour)
            {
                if (StartOffScreen == false)
                {
                    if (forceLerpFromOffScreen == true)
                    {

                    }
                }
            }
            else if (customizationmode == CustomizationMode.SelectItems)
            {
                if (StartOffScreen == false)
                {
                    if (forceLerpFromOffScreen == true)
                    {

                    }
                }
            }

            forceLerpFromOffScreen = false;
        }

        public void UpdateFocusedHero(float DeltaTime)
        {
            OffsetManager.UpdateLerp(DeltaTime);

            if (LerpIngOffScreenForever == true && bActive == true)
            {
                if (OffsetManager.IsLerpComplete() == true)
                {
                    bActive = false;
                }
            }

            UpdateColours(DeltaTime);
        }

        public void DrawFocusedHero(Texture2D SpriteSheet, SpriteBatch pointspritebatch)
        {
            if (bActive == true)
            {
                // Y is lowered by 100 and shifted by the dicopedia vertical offset, and the screen
                // multiplier is passed as the final argument.
                DrawPortrait(pointspritebatch, SpriteSheet, new Vector2(OffsetManager.Offset.X, OffsetManager.Offset.Y + 100) + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, Game1.ScreenRationReductionMultiplier.Y);
            }
        }
    }
}
