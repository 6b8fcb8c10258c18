/*
 * Drives a static banner in the top-right corner that shows a damage percentage. It slides
 * vertically and is tinted by how far the percentage is above or below 100. newEnemyTapped stores
 * the new percentage and starts a slide off screen. When the slide reaches the off-screen
 * position, the update calls LerpOnSCreen, which swaps in the stored value and slides the banner
 * back. SetUpCharacterDamagePercentOverlay must run first, because the update and draw methods use
 * the objects it creates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
    static class CharacterDamagePercentOverlay
    {
        static GameObject OverlayItem;
        static LerpHandler_Float VerticalPosition;
        /// <summary>
        /// The hidden vertical offset. The draw method also treats this exact value as the sign
        /// that the banner is hidden.
        /// </summary>
        const float OffScreenLoc = -150;
        static bool LerpingOffScreen = false;
        static int percent = 0;

        /// <summary>
        /// The pending value; it only becomes the shown percent once the slide off screen has
        /// finished.
        /// </summary>
        static int NextPercent = 0;

        static GameObject StringColour;

        internal static bool DisplayingPercentage = false;

        internal static void SetUpCharacterDamagePercentOverlay()
        {

            StringColour = new GameObject();


            OverlayItem = new GameObject();

            OverlayItem.DrawRect = new Rectangle(728, 33, 51, 16);
            OverlayItem.SetDrawOriginToCentre();
            OverlayItem.scale = 4;
            VerticalPosition = new LerpHandler_Float();
            // Both endpoints are the off-screen location, so the banner starts hidden.
            VerticalPosition.SetLerp(true, OffScreenLoc, OffScreenLoc, 1.5f);
            // With the origin at the sprite's right edge and X at the screen width, the banner
            // hugs the right side of the screen.
            OverlayItem.DrawOrigin = new Vector2(OverlayItem.DrawRect.Width, 0);
            OverlayItem.vLocation = new Vector2(Game1.ReferenceScreenRes.X, 0);


            OverlayItem.vLocation += new Vector2(-9, 12);

        }

        internal static void LerpOffScreen()
        {
            VerticalPosition.SetLerp(false, OffScreenLoc, 0, 4.5f);


            DisplayingPercentage = false;

        }

        internal static void newEnemyTapped()
        {
            LerpingOffScreen = true;
            VerticalPosition.SetLerp(false, OffScreenLoc, 0, 4.5f);

            ItemEffectsCalculator.GetTotalPercentModifier();
            // The overall bonus is truncated to an int, so for example 112.7 becomes 112.
            NextPercent = (int)ItemEffectsCalculator.OverAllPercentBonus;

        }
        internal static void LerpOnSCreen()
        {
            VerticalPosition.SetLerp(false, 0, OffScreenLoc, 4.5f);


            // The swap happens while the banner is off screen, so the number never changes in
            // view.
            percent = NextPercent;
            LerpingOffScreen = false;

            StringColour.SetAllColours(0, 0, 0);

            OverlayItem.SetAllColours(1, 1, 1);

            DisplayingPercentage = true;


        }

        internal static void UpdateCharacterDamagePercentOverlay(float DeltaTime)
        {

            OverlayItem.UpdateColours(DeltaTime);

            // Above 100 the level is (percent − 100) × 0.005, so 150 gives 0.25, and the level
            // reaches its clamp of 1 at 300. It drives a red tint and fading alpha.
            float ColourLevel = ((float)percent - 100) * 0.005f;
            ColourLevel = MathHelper.Clamp(ColourLevel, 0, 1);

            if (percent > 100)
            {
                OverlayItem.ColourCycle(0.4f, 1, 1, 0.7f, 1, 1, 0.5f);
                StringColour.SetAllColours(ColourLevel, 0, 0);
                StringColour.AlphaCycle(1 - (ColourLevel * 0.8f), 1, 1 - ColourLevel);

            }
            else
            {
                // Exactly 100 uses fixed white and grey with no cycling.
                if(percent == 100)
                {
                    OverlayItem.SetAllColours(1, 1, 1);

                    StringColour.SetAllColours(.3f, .3f, .3f);
                    StringColour.SetAlpha(
                        false,
                        0, 1, 1);

                }
                else
                {
                    OverlayItem.ColourCycle(0.4f, 0.6f, 0.6f, 1, 1, 1, 1);



                    // Below 100 the level is (100 − percent) × 0.015, so 60 gives 0.6, and
                    // anything at about 33 or less clamps to 1. It drives a blue tint.
                    ColourLevel = (100 - (float)percent) * 0.015f;
                    ColourLevel = MathHelper.Clamp(ColourLevel, 0, 1);

                    StringColour.SetAllColours(0, 0, ColourLevel);
                    StringColour.AlphaCycle(1 - (ColourLevel * 0.8f), 1, 1 - ColourLevel);

                }
              
                



            }
            

            OverlayItem.UpdateColours(DeltaTime);
            StringColour.UpdateColours(DeltaTime);


            if (VerticalPosition != null)
            {
                VerticalPosition.UpdateLerpHandler(DeltaTime);
                // The swap to the new value only happens during an enemy change, and only once the
                // slide has reached exactly OffScreenLoc.
                if(LerpingOffScreen)
                if (VerticalPosition.Value == OffScreenLoc)
                {


                        LerpOnSCreen();
                    }
            }
        }

        internal static void DrawDamagePercentageOverLay(SpriteBatch pointspriteatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            // Nothing is drawn until more than two levels of the first area are complete, or while
            // the banner sits at its hidden position.
            if (Player.CompletedLevelsPerArea[0] > 2)
                if (VerticalPosition != null && VerticalPosition.Value != OffScreenLoc)
            {
                OverlayItem.Draw(pointspriteatch, SpriteSheet, OverlayItem.vLocation + new Vector2(0, VerticalPosition.Value), OverlayItem.scale, 0, true);
                // The label's X is fixed at 910, while its Y follows the same slide as the banner
                // sprite.
                TextFunctions.DrawJustifiedText(Localization.GetText(1398) + percent + "%",
                        4,
                        new Vector2(910
                    , 12 + 37 * Game1.ScreenRatioUpwardsMultiplier.Y + VerticalPosition.Value),
                        StringColour.GetColour(),
                        StringColour.fAlpha,
                        GameFont, pointspriteatch, false, false);

            }
        }

    }
}
