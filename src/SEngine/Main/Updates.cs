using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Camera;
using SEngine.Objects;
using SEngine.Rendering;
using System;

namespace SEngine.Main
{
    /// <summary>
    /// Distinct from SEngine.Game1; inside SEngine.Main the name resolves to this one.
    /// </summary>
    class Game1
    {
        public SpriteBatch pointspritebatch;
        public SpriteBatch blendbatch;
        public SpriteBatch spritebatch;
    }

    public class Updates
    {
    

        public static void UpdateEveryFrame(float DeltaTime, GraphicsDevice GraphicsDevice)
        {
            // Reset in UpdateAtTheSTartOfDraw, so this counts updates since the last draw.
            Sengine.NumberOfUpdates += 1;// on the updateEveryframe, count how many times it updtaes in totale

            SEngine.Objects.FlashingAlpha.updateFlashingApha(DeltaTime);

            // Runs every frame before shake and edges, even when isCameraUpdateEnabled is false.
            CameraManager.UpdateCamera(DeltaTime);


            if (CameraManager.isCameraUpdateEnabled)
            {
                CameraShake.UpdateCameraShake(DeltaTime);
                CameraManager.UpdateCameraEdgesInWorldSpace();
            }
            else if (CameraManager.UpdateCamShakeOnly)
            {
                CameraShake.UpdateCameraShake(DeltaTime);
            }



            // Orientation rotation can detect rotation or rotatio to a manually stated position, such as portrait left or landscape right
            if (!Flags.BlockOrientationChange)
            {
                Orientation.UpdateRotation(GraphicsDevice);
            }





        }

        public static void UpdateAtTheSTartOfDraw()
        {
            Sengine.NumberOfUpdates = 0;

         
        }
    }
}
