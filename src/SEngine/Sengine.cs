/*
 * Holds process-wide static engine state: aspect ratios, scale multipliers for landscape, portrait
 * and split-screen layouts, the camera's world origin, target and zoom, and viewport and update
 * counters. Only the reference resolution, its half, the two target aspect ratios, the ultra-wide
 * multipliers and the two counters have initializers; the other fields keep their default values
 * until assigned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using Microsoft.Xna.Framework.Media;


namespace SEngine
{
    public class Sengine
    {

        /// <summary>
        /// Current AspectRation Of Screen is Landscape;
        /// </summary>
        public static float GreaterAspectRatio { get; internal set; }
        /// <summary>
        /// Current AspectRation is Portrait;
        /// </summary>
        public static float LesserAspectRatio { get; internal set; }


        /// <summary>
        /// Upwards and reduction multipliers come in pairs. GameObjectNineSlice reads
        /// ScreenRatioUpwardsMultiplier.Y as its landscape vertical factor.
        /// </summary>
        public static Vector2 ScreenRatioUpwardsMultiplier;
        public static Vector2 ScreenRationReductionMultiplier;
        public static Vector2 SPLITSCREEN_UpperScreenRatioUpwardsMultiplier;
        public static Vector2 SPLITSCREEN_UpperScreenRationReductionMultiplier;
        public static Vector2 SPLITSCREEN_LowerScreenRatioUpwardsMultiplier;
        public static Vector2 SPLITSCREEN_LowerScreenRationReductionMultiplier;

        /// <summary>
        /// The x and y here are ridiculously large, 
        /// usually these xNy would be devided by the bigger screens x and y so as to make it a value less than one
        /// </summary>
        public static Vector2 X_YMultiplier_ForcreatingSomething768X1024_AndExpectingItToBeTheFullScreenInPortrait;

        /// <summary>
        /// The reference resolution is 1024 by 768. HalfReferenceScreenRes is computed from it once
        /// at type initialization, so changing ReferenceScreenRes later does not update it.
        /// </summary>
        public static Vector2 ReferenceScreenRes = new Vector2(1024f, 768f);
        public static Vector2 HalfReferenceScreenRes = ReferenceScreenRes * .5f;
        /// <summary>
        /// In portrait, GameObjectNineSlice multiplies every tile's scale by
        /// BaseUpwardsDifferentialBetweenRotations.
        /// </summary>
        public static float BaseUpwardsDifferentialBetweenRotations;
        public static float BaseDownwardsDifferentialBetweenRotations;
        public static float DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
        public static float DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
        public static Vector2 Portrait_ScreenRatioUpwardsMultiplier;
        public static Vector2 Portrait_ScreenRationReductionMultiplier;
        public static Vector3 WorldOriginandScale;
        public static Vector3 TargetWorldOriginandScale;
        public static Vector2 WorldOriginMovementThisFrame;

        public static float UltraWideSreenUpwardsMultiplier = 1f;
        public static float UltraWideSreenDownardsMultiplier = 1f;

        /// <summary>
        /// 1024/768 for landscape and its inverse, 768/1024, for portrait.
        /// </summary>
        public static readonly float TargetGreaterAspectRatio = 1.333333333f;

        public static readonly float TargetLesserAspectRatio = .75f;

        internal static Lerp.LerpHandler_Vector3 CameraLerper;

        public static Vector2 ZoomOrigin;
        public static Vector2 ZoomOriginDrawOffset;


        
        //Cam Cd Edges
        public static Vector2 CamLeftRightInWorldSpace;
        public static Vector2 CamTopBottomInWorldSpace;

        public static int CurrentViewPort = 0;

        public static int NumberOfUpdates = 0;
    }
}
