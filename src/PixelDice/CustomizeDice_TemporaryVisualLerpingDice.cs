/*
 * Animates a temporary copy of a die flying from an origin die to a target die, with position and
 * scale interpolated together. Setup seeds a Lerp_OffsetManager with the origin's X, Y and scale
 * as one vector and aims it at the target's. Each update copies that vector back into vLocation
 * and scale, and deactivates the object when the lerp finishes. CustomizationUpgradeColour
 * separately holds one shared GameObject whose colour cycles on each call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;

namespace PixelDice
{
    internal class CustomizeDice_TemporaryVisualLerpingDice : GameObject
    {
        Lerp_OffsetManager lerpoffsetmanager;
        public CustomizeDice_TemporaryVisualLerpingDice()
        {
            lerpoffsetmanager = new Lerp_OffsetManager();
        }

        /// <summary>
        /// Ignored while a flight is running, and returns true only when a new one starts. The copy
        /// uses the target's sprite but the origin's colours and starting scale.
        /// </summary>
        public bool SetUpNewLerpingDice(Dice Origindice, Dice TargetDice)
        {
            bool WillUpdateAtAll = false;

            if (bActive == false)
            {
                WillUpdateAtAll = true;

                DrawtoRectangle = true;
                DrawRect = TargetDice.DrawRect;
                SetAllColours(Origindice.fRed, Origindice.fGreen, Origindice.fBlue);

                scale = Origindice.scale;
                lerpoffsetmanager.LerpOnScreenToTargetPointZero(new Vector3(Origindice.vLocation.X, Origindice.vLocation.Y, Origindice.scale));
                lerpoffsetmanager.LerpToSpecificPoint(new Vector3(TargetDice.vLocation.X, TargetDice.vLocation.Y, TargetDice.scale));
                bActive = true;
                SetDrawOriginToCentre();
                lerpoffsetmanager.SetLerpSpeed(2f);
                CopyScale();
            }

            return WillUpdateAtAll;
        }

        public void UpdateVisualLerpDice(float DeltaTime)
        {
            if (bActive == true)
            {
                UpdateColours(DeltaTime);
                lerpoffsetmanager.UpdateLerp(DeltaTime);

                if (lerpoffsetmanager.IsLerpComplete() == true)
                    bActive = false;

                CopyScale();
            }
        }

        /// <summary>
        /// Offset X and Y become the position, and Z becomes the scale.
        /// </summary>
        void CopyScale()
        {
            scale = lerpoffsetmanager.Offset.Z;
            vLocation = new Vector2(lerpoffsetmanager.Offset.X, lerpoffsetmanager.Offset.Y);
        }

        public void DrawVisualLerpDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            if (bActive == true)
            {
                Draw(pointspritebatch, SpriteSheet, vLocation, (scale * SEngine.Sengine.ScreenRationReductionMultiplier.Y), 0f, true);
            }
        }
    }

    static class CustomizationUpgradeColour
    {
        public static GameObject UpgradeColour = new GameObject();
        /// <summary>
        /// On each call, resets the target alpha to 0.4 and advances the colour cycle by DeltaTime.
        /// </summary>
        public static void UdateCustomizeHighlightColour(float DeltaTime)
        {
            UpgradeColour.fTargetAlpha = 0.4f;
            UpgradeColour.ColourCycle(1.5f, 0.7f, 0.7f, 1, 0.4f, 0.4f, 0.9f);
            UpgradeColour.UpdateColours(DeltaTime);
        }
    }
}
