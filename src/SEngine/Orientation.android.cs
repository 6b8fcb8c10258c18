using System;
using System.Linq;
using Microsoft.Xna.Framework;		// GraphicsDeviceManager/GameWindow
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
	public class Orientation
	{
		public static bool IsLandscape { get; set; }
		public static bool RotationFlippedThisFrame { get; private set; }
		internal static bool WaitingToFlipBoolean = false;
		internal static GameWindow refGameWindow = null;
		internal static GraphicsDeviceManager refGraphicsDeviceManager = null;
		public static void SetRotationToFlipNextFrame()
		{
			WaitingToFlipBoolean = true;
		}
		public static void SetRotationFlippedThisFrame(bool SetTrue)
		{
			RotationFlippedThisFrame = SetTrue;
		}

		public DisplayOrientation CurrentDisplayOrientation
		{
			get
			{
				return refGameWindow.CurrentOrientation;
			}
		}

		public static void AttachOrientationListener(GameWindow _gameWindow)
		{
			refGameWindow = _gameWindow;
			GameWindow window = refGameWindow;
			refGameWindow.OrientationChanged += OnOrientationChanged;
		}

		/// <summary>
		/// We also call this directly from our initialiser to get the orientation correct at the beginning.
		/// </summary>
		public static void UpdateOrientationLandscapeFlagNow(GraphicsDevice _graphicsDevice)
		{
			// A square back buffer counts as landscape.
			IsLandscape = (_graphicsDevice.PresentationParameters.BackBufferWidth >= _graphicsDevice.PresentationParameters.BackBufferHeight);
		}

		/// <summary>
		/// Only sets a flag here; the resize work happens later in UpdateRotation, on the game's
		/// update pass.
		/// </summary>
		private static void OnOrientationChanged(object sender, EventArgs e)
		{
			WaitingToFlipBoolean = true;
		}

		/// <summary>
		/// The game needs to pull this check to determine whether it needs to update camera and flip survey cards etc
		/// </summary>
		internal static void UpdateRotation(GraphicsDevice _graphicsDevice)
		{
			// Cleared first, so the flag is true for at most one call.
			RotationFlippedThisFrame = false;
			if (WaitingToFlipBoolean)
			{
				if (IsLandscape)
				{
					// Uses <= while the landscape test uses >=, so a square buffer satisfies
					// either branch.
					if (_graphicsDevice.PresentationParameters.BackBufferWidth <= _graphicsDevice.PresentationParameters.BackBufferHeight)
					{
						WaitingToFlipBoolean = false;
						RotationFlippedThisFrame = true;
						Initialization.GetScreenResolution(_graphicsDevice);
						UpdateOrientationLandscapeFlagNow(_graphicsDevice);
						RenderMath.SetUpScreenRatio();
					}
				}
				else
				{
					if (_graphicsDevice.PresentationParameters.BackBufferWidth >= _graphicsDevice.PresentationParameters.BackBufferHeight)
					{
						WaitingToFlipBoolean = false;
						RotationFlippedThisFrame = true;
						Initialization.GetScreenResolution(_graphicsDevice);
						UpdateOrientationLandscapeFlagNow(_graphicsDevice);
						RenderMath.SetUpScreenRatio();
					}
				}
			}
			else if (RotationFlippedThisFrame)
			{
				RotationFlippedThisFrame = false;
			}

			// To ensure the orientation is correct, update the screen orientation here
			UpdateOrientationLandscapeFlagNow(_graphicsDevice);
		}
	}
}
