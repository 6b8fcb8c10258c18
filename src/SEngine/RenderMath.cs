using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// Maps the reference screen (Sengine.ReferenceScreenRes) onto the real one
    /// (Game1.ScreenResolution), and world space onto the screen through the camera held in
    /// Sengine.WorldOriginandScale.
    /// </summary>
    public static class RenderMath
    {
        /// <summary>
        /// Scales each axis separately from the reference resolution to the real one. Example: with
        /// a reference of 1024x768 and a screen of 2048x1536, the point (512,384) maps to
        /// (1024,768).
        /// </summary>
        public static Vector2 Reposition(Vector2 Position)
        {
            return Position / Sengine.ReferenceScreenRes * Game1.ScreenResolution;
        }

        public static float Rescale(float scale)
        {
            return scale / Sengine.ReferenceScreenRes.X * Game1.ScreenResolution.X;
        }

        /// <summary>
        /// On screens wider than the reference only the Y multipliers change, against a fixed 4:3
        /// base; otherwise only the X multipliers change, against the reference height-to-width
        /// ratio.
        /// </summary>
        public static void SetUpScreenRatio()
        {
            float MainScreenRatio;
            float OtherScreenRation;

            if (Sengine.ReferenceScreenRes.X / Sengine.ReferenceScreenRes.Y < Game1.ScreenResolution.X / Game1.ScreenResolution.Y)
            {
                MainScreenRatio = 4f / 3f;
                OtherScreenRation = Game1.ScreenResolution.X / Game1.ScreenResolution.Y;

                // Example: on a 16:9 screen, the upward Y multiplier is (16/9)/(4/3) = 1.333 and
                // the reduction is 0.75.
                Sengine.ScreenRatioUpwardsMultiplier.Y = OtherScreenRation / MainScreenRatio;
                Sengine.ScreenRationReductionMultiplier.Y = MainScreenRatio / OtherScreenRation;

                Sengine.ScreenRatioUpwardsMultiplier.X = 1;
                Sengine.ScreenRationReductionMultiplier.X = 1;
                return;
            }

            MainScreenRatio = Sengine.ReferenceScreenRes.Y / Sengine.ReferenceScreenRes.X;
            OtherScreenRation = Game1.ScreenResolution.Y / Game1.ScreenResolution.X;

            Sengine.ScreenRatioUpwardsMultiplier.X = OtherScreenRation / MainScreenRatio;
            Sengine.ScreenRationReductionMultiplier.X = MainScreenRatio / OtherScreenRation;

            Sengine.ScreenRatioUpwardsMultiplier.Y = 1;
            Sengine.ScreenRationReductionMultiplier.Y = 1;
        }

        public static Vector2 TranslateWorldSpaceToScreenSpace(Vector2 Location)
        {
            return TranslateWorldSpaceCustomeScaleToScreenSpace(Location, Sengine.WorldOriginandScale.Z);
        }

        /// <summary>
        /// Moves the world origin to the centre of the reference screen, then scales around
        /// ZoomOrigin. Example: with origin (0,0), scale 2 and ZoomOrigin (512,384), the world
        /// point (50,0) maps to (612,384).
        /// </summary>
        public static Vector2 TranslateWorldSpaceCustomeScaleToScreenSpace(Vector2 Location, float WorldScale)
        {
            Location -= new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);
            Location += Sengine.ReferenceScreenRes * 0.5f;
            Location = Sengine.ZoomOrigin + (Location - Sengine.ZoomOrigin) * WorldScale;
            return Location;
        }

        /// <summary>
        /// Parallax: the distance from the world origin is scaled by ZDepth_Inverted before the
        /// world-to-screen step. XOnly keeps the unscaled Y, YOnly the unscaled X.
        /// </summary>
        public static Vector2 TranslateWorldOffsetDistanceToScreenSpace(Vector2 Location, float ZDepth_Inverted, bool XOnly = false, bool YOnly = false, float OffsetInWorldSpaceX = 0f, float OffsetInWorldSpaceY = 0f)
        {
            return TranslateWorldSpaceToScreenSpace(GetWorldOffsetDistanceLocation(Location + new Vector2(OffsetInWorldSpaceX, OffsetInWorldSpaceY), ZDepth_Inverted, XOnly, YOnly));
        }

        public static Vector2 TranslateWorldOffsetDistanceToScreenSpace(GameObject gameobject, bool XOnly = false, bool YOnly = false)
        {
            return TranslateWorldOffsetDistanceToScreenSpace(gameobject.vLocation, gameobject.ZDepth_Inverted, XOnly, YOnly);
        }

        /// <summary>
        /// Gives the screen position and, second, the parallax position in world space it came
        /// from.
        /// </summary>
        public static void TranslateWorldOffsetDistanceToScreenSpace(GameObject gameobject, out Vector2 ScreenSpaceLocation, out Vector2 WorldSpaceLocation, bool XOnly = false, bool YOnly = false)
        {
            WorldSpaceLocation = GetWorldOffsetDistanceLocation(gameobject.vLocation, gameobject.ZDepth_Inverted, XOnly, YOnly);
            ScreenSpaceLocation = TranslateWorldSpaceToScreenSpace(WorldSpaceLocation);
        }

        static Vector2 GetWorldOffsetDistanceLocation(Vector2 Location, float ZDepth_Inverted, bool XOnly, bool YOnly)
        {
            Vector2 WorldOrigin = new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);
            Vector2 DistanceLocation = (Location - WorldOrigin) * ZDepth_Inverted + WorldOrigin;

            if (XOnly)
                DistanceLocation.Y = Location.Y;
            if (YOnly)
                DistanceLocation.X = Location.X;
            return DistanceLocation;
        }

        /// <summary>
        /// The scale nearest the one given at which one sprite pixel covers a whole number of
        /// screen pixels, at least one, so pixel art stays sharp.
        /// </summary>
        public static float GetPixelSizeBestMatch(float scale)
        {
            float ScreenPixels = (float)Math.Round(Rescale(scale));
            if (ScreenPixels < 1)
                ScreenPixels = 1;
            return ScreenPixels / Rescale(1f);
        }
    }
}
