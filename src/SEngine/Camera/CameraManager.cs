/*
 * Drives the camera through static state on Sengine. WorldOriginandScale holds the world origin in
 * X and Y and a scale in Z. UpdateCamera eases it toward TargetWorldOriginandScale with
 * Sengine.CameraLerper and records this frame's XY shift in WorldOriginMovementThisFrame. The
 * setters either jump both values at once or retarget the lerper. Zoom-origin setters store the
 * point in reference-screen units along with its offset from the screen centre, and the edge
 * queries turn the screen's extent around that point into world coordinates.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Lerp;

namespace SEngine.Camera
{
    public class CameraManager
    {
        /// <summary>
        /// When false, UpdateCamera does nothing, not even resetting WorldOriginMovementThisFrame.
        /// </summary>
        public static bool isCameraUpdateEnabled = true;
        
        public static bool UpdateCamShakeOnly = false;

        public static void UpdateCameraEdgesInWorldSpace()
        {
            // Call after the camera moves so the shared edge values stay current; it uses depth 1.
            CameraManager.GetScreenEdgesInWorldSpace(out Sengine.CamLeftRightInWorldSpace, out Sengine.CamTopBottomInWorldSpace);

        }

        internal static void UpdateCamera(float DeltaTime)
        {
            if (CameraManager.isCameraUpdateEnabled)
            {

                // Reset on every enabled update so it holds only this frame's shift.
                Sengine.WorldOriginMovementThisFrame = Vector2.Zero;

                // The comparison is exact, so once the lerper lands on the target the camera stops
                // updating.
                if (Sengine.WorldOriginandScale != Sengine.TargetWorldOriginandScale)
                {
                    Sengine.WorldOriginMovementThisFrame = new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);

                    Sengine.CameraLerper.UpdateLerpHandler(DeltaTime);

                    Sengine.WorldOriginandScale = Sengine.CameraLerper.Value;

                    // Example: origin (100, 50) lerped to (104, 49) records (4, -1).
                    Sengine.WorldOriginMovementThisFrame = new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y)
                        - Sengine.WorldOriginMovementThisFrame;
                }

            }
        }

        /// <summary>
        /// Jumps the camera with no easing: current and target both become the given value.
        /// </summary>
        public static void HardSetCameraPosition(Vector3 CamearPositionAndWorldScale, bool IncludeInWorldOriginMovementThisFrame = false)
        {
            Vector2 Vector2Point = new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);


            Sengine.WorldOriginandScale = CamearPositionAndWorldScale;
            Sengine.TargetWorldOriginandScale = Sengine.WorldOriginandScale;


            // Adds rather than assigns, so a shift already recorded this frame is kept. Without
            // the flag, the jump is not reported at all.
            if (IncludeInWorldOriginMovementThisFrame)
            {
                Vector2Point = new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y) - Vector2Point;
                Sengine.WorldOriginMovementThisFrame += Vector2Point;
            }

            //RESET THE CAMERA LERPER TOO
            Sengine.CameraLerper.SetLerp(true, CamearPositionAndWorldScale, CamearPositionAndWorldScale, 
                Sengine.CameraLerper.MultiplySpeed, false);

        }

        public static void SetCameraPositionWithLerp(Vector3 TargetCamearPositionAndScale, float LerpSpeed, bool ResetLerp = true)
        {
            Sengine.TargetWorldOriginandScale = TargetCamearPositionAndScale;

            // With ResetLerp, a fresh lerper eases from the current position at LerpSpeed.
            // Otherwise only the target changes, and LerpSpeed is not used.
            if (ResetLerp)
            {

                Sengine.CameraLerper = new LerpHandler_Vector3();

                Sengine.CameraLerper.SetLerp(true, Sengine.WorldOriginandScale, Sengine.TargetWorldOriginandScale, LerpSpeed, false);
            }
            else
            {
                Sengine.CameraLerper.TargetValue = Sengine.TargetWorldOriginandScale;
            }
        }

        public static void ResetZoomOriginToScreenCenter()
        {
            Sengine.ZoomOrigin = Sengine.ReferenceScreenRes * 0.5f;
            Sengine.ZoomOriginDrawOffset = Vector2.Zero;
        }

        public static void SetZoomOriginToScreenPercent(Vector2 ScreenPercent)
        {
            // Example: a percent of (0.25, 0.5) on a 1000 by 800 reference gives origin (250, 400)
            // and draw offset (-250, 0).
            Sengine.ZoomOrigin = Sengine.ReferenceScreenRes * ScreenPercent;
            Sengine.ZoomOriginDrawOffset = Sengine.ZoomOrigin - (Sengine.ReferenceScreenRes * 0.5f);

        }

        /// <summary>
        /// Same as the percent setter, but takes the origin in reference-screen units.
        /// </summary>
        public static void SetZoomOriginToExactLocation(Vector2 NewZoomOrigin)
        {
            Sengine.ZoomOrigin = NewZoomOrigin;
            Sengine.ZoomOriginDrawOffset = Sengine.ZoomOrigin - (Sengine.ReferenceScreenRes * 0.5f);
        }


        public static void GetScreenEdgesInWorldSpace(out Vector2 LeftRght, out Vector2 TopBottom)
            { GetScreenEdgesInWorldSpaceAtDepth(out LeftRght, out TopBottom, 1f); }


        /// <summary>
        /// LeftRght holds (left, right) world X and TopBottom holds (top, bottom) world Y. Each
        /// edge is its screen distance from ZoomOrigin, divided by the scale in Z and multiplied by
        /// OneDividedByZDepth.
        /// </summary>
        public static void GetScreenEdgesInWorldSpaceAtDepth(out Vector2 LeftRght, out Vector2 TopBottom, float OneDividedByZDepth)
        {
            // Shortcut: both sides use the distance from ZoomOrigin to the right screen edge.
            if (Sengine.ZoomOrigin.X == 512f)
                {
                    float Add = (Sengine.ReferenceScreenRes.X - Sengine.ZoomOrigin.X) / Sengine.WorldOriginandScale.Z;
                    
                    if (OneDividedByZDepth != 1f)
                    { Add *= OneDividedByZDepth; }

                    LeftRght = new Vector2(Sengine.WorldOriginandScale.X - Add, Sengine.WorldOriginandScale.X + Add);

                }
                else
                {
                    // This branch scales each side by OneDividedByZDepth.
                    LeftRght.Y = Sengine.WorldOriginandScale.X + (Sengine.ReferenceScreenRes.X - Sengine.ZoomOrigin.X) / Sengine.WorldOriginandScale.Z * OneDividedByZDepth;
                // The inner subtraction reduces to ZoomOrigin.X. Example: reference width 1000,
                // ZoomOrigin.X 250, origin X 0, scale 2 and depth 1 give left -125 and right 375.
                LeftRght.X = Sengine.WorldOriginandScale.X - (Sengine.ReferenceScreenRes.X - (Sengine.ReferenceScreenRes.X - Sengine.ZoomOrigin.X)) / Sengine.WorldOriginandScale.Z * OneDividedByZDepth;
                }

                // When the zoom origin sits on this Y, the view is vertically symmetric around
                // the world origin.
                if (Sengine.ZoomOrigin.Y == 384f)
                {
                    float Add = (Sengine.ReferenceScreenRes.Y - Sengine.ZoomOrigin.Y) / Sengine.WorldOriginandScale.Z;
                    
                    if (OneDividedByZDepth != 1f)
                    { Add *= OneDividedByZDepth; }

                    TopBottom = new Vector2(Sengine.WorldOriginandScale.Y - Add, Sengine.WorldOriginandScale.Y + Add);

                }
                else
                {
                    TopBottom.Y = Sengine.WorldOriginandScale.Y + (Sengine.ReferenceScreenRes.Y - Sengine.ZoomOrigin.Y) / Sengine.WorldOriginandScale.Z * OneDividedByZDepth;
                    // Same form as the X branch: top uses ZoomOrigin.Y, and bottom uses the
                    // distance to the bottom edge.
                    TopBottom.X = Sengine.WorldOriginandScale.Y - (Sengine.ReferenceScreenRes.Y - (Sengine.ReferenceScreenRes.Y - Sengine.ZoomOrigin.Y)) / Sengine.WorldOriginandScale.Z * OneDividedByZDepth;
                }
        }

    }
}
