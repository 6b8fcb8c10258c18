/*
 * Sets up the engine's rendering and camera state at startup. InitializeSengineRendering wires
 * split screen and orientation tracking to the device manager and window. InitializeSEngine sets
 * platform flags, reads the back-buffer size and resets the camera to an unmoved, unscaled world.
 * GetScreenResolution is also reused by Orientation.UpdateRotation when a rotation flip is
 * detected.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine.Lerp;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Rendering;
using SEngine.Objects;

namespace SEngine
{
public class Initialization
{
    public static void InitializeSengineRendering(GraphicsDeviceManager graphicsDeviceManager, Microsoft.Xna.Framework.GameWindow gameWindow)
    {
        SplitScreenControler.InitializeSplitScreen(graphicsDeviceManager);
        // This must be set before the next two calls, because the landscape flag is read through
        // this manager's GraphicsDevice.
        Orientation.refGraphicsDeviceManager = graphicsDeviceManager;
        Orientation.AttachOrientationListener(gameWindow);
        Orientation.UpdateOrientationLandscapeFlagNow(Orientation.refGraphicsDeviceManager.GraphicsDevice);
    }

    public static void InitializeSEngine(GraphicsDevice GraphicsDevice)
    {
        // Should be okay to run on game startup, or if we want to reset the camera.
        Flags.SetPlatform();

        // FlashAlpha is a static function, so as soon as the game is started, we'll see some value in this.
        FlashingAlpha.InitializeFlashing();

        GetScreenResolution(GraphicsDevice);

        Sengine.ZoomOrigin = Sengine.ReferenceScreenRes * 0.5f;

        Sengine.TargetWorldOriginandScale = new Vector3(0, 0, 1);
        Sengine.WorldOriginandScale = Sengine.TargetWorldOriginandScale;
        Sengine.CameraLerper = new LerpHandler_Vector3();
        // The start and end values are the same, so the lerper begins with the camera at rest at
        // origin (0,0) and scale 1.
        Sengine.CameraLerper.SetLerp(true, Sengine.WorldOriginandScale, Sengine.WorldOriginandScale, 3, false);
        
        // 0.75 / 0.421875 ≈ 1.7778, and the downward value is its reciprocal, 0.5625.
        Sengine.BaseUpwardsDifferentialBetweenRotations = (0.75f / 0.421875f);
        Sengine.BaseDownwardsDifferentialBetweenRotations = (0.421875f / 0.75f);
        // With these numbers the multiplier works out to about (1.3333, 0.75).
        Sengine.X_YMultiplier_ForcreatingSomething768X1024_AndExpectingItToBeTheFullScreenInPortrait = new Vector2(768 / (float)576, 768 / (float)1024);
    }

    public static void GetScreenResolution(GraphicsDevice GraphicsDevice)
    {
        Game1.ScreenResolution = new Microsoft.Xna.Framework.Vector2(GraphicsDevice.PresentationParameters.BackBufferWidth, GraphicsDevice.PresentationParameters.BackBufferHeight);

        RenderMath.SetUpScreenRatio();
    }
}
}
