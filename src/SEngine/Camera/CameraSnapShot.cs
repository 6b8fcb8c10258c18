/*
 * Copies the camera's current and target origin and scale, plus the zoom origin and its draw
 * offset, out of Sengine's shared state, and later writes them back. Restoring also restarts the
 * camera lerper, so the snapshot replaces whatever motion was under way.
 */
using Microsoft.Xna.Framework;

namespace SEngine.Camera
{
    public class CameraSnapShot
    {
        Vector3 TargetLocationAndScale;
        Vector3 LocationAndScale;
        Vector2 ZoomOrigin;
        Vector2 ZoomOriginDrawOffset;

        bool HasBeenSet;


        public void TakeSnapShot()
        {

            HasBeenSet = true;

            TargetLocationAndScale = Sengine.TargetWorldOriginandScale;
            LocationAndScale = Sengine.WorldOriginandScale;

            ZoomOrigin = Sengine.ZoomOrigin;
            ZoomOriginDrawOffset = Sengine.ZoomOriginDrawOffset;
        }

        /// <summary>
        /// Before any TakeSnapShot call, the fields still hold default zero vectors, and those are
        /// what get restored.
        /// </summary>
        public void SetToSavedSnapShot()
        {
            Sengine.TargetWorldOriginandScale = TargetLocationAndScale;
            Sengine.WorldOriginandScale = LocationAndScale;

            Sengine.ZoomOrigin = ZoomOrigin;
            Sengine.ZoomOriginDrawOffset = ZoomOriginDrawOffset;

            // The lerper eases on from the restored position toward the restored target.
            Sengine.CameraLerper.SetLerp(true, LocationAndScale, TargetLocationAndScale, Sengine.CameraLerper.MultiplySpeed, false);
        }


    }
}
