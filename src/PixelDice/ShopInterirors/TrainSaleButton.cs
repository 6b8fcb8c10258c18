/*
 * A tappable sprite built on GameObject, with a horizontal slide held in ExitLerper. A tap counts
 * only while the caller's whole-screen lerp is at 0. The test checks the first tap against
 * vLocation, scale and the sprite's rectangle. Exit starts the slide outward, and the draw adds
 * the slide's value to X.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice.ShopInterirors
{
	namespace SaleCamp
	{
		namespace TrainSaleInfo
		{

			class TrainSaleButton : GameObject
			{
				LerpHandler_Float ExitLerper;
				public TrainSaleButton ()
				{
					ExitLerper = new LerpHandler_Float ();
					// Uses the same call shape that HarrysQuizButtons uses to bring buttons in,
					// here with 1024 along X.
					ExitLerper.SetLerp (true, 0, 1024, 1);
					DrawRect = new Rectangle (648, 832, 47, 13);
					scale = Game1.PixelScale * 0.5f;
					vLocation = new Vector2 (300, 200);
				}

				public void Exit()
				{
					ExitLerper.SetLerp (false, 1024, 0, 3);
				}

				public bool UpdateTrainSaleButton(float DeltaTime, Vector2[] MultiTouchTapLocations, float WholeScreenLerperValue)
				{
					bool ReturnBack = false;
					if (WholeScreenLerperValue == 0)
					{
						ExitLerper.UpdateLerpHandler(DeltaTime);
						// A negative X in slot 0 is treated as no tap.
						if (MultiTouchTapLocations [0].X >= 0)
						{
							// The test leaves out the slide and the draw offset. Each draw resets
							// vLocation to (820, 480), so after the first draw that is the point
							// tested.
							ReturnBack = SEngine.MathStuff.CheckPointCollision (false, vLocation, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapLocations [0]);
						}
					}
					return ReturnBack;
				}

				public void DrawTrainSaleButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
				{
					vLocation = new Vector2 (820, 480);
					Draw (pointspritebatch, SpriteSheet, new Vector2(ExitLerper.Value, 0) + vLocation + Offset, scale, 0, true);
				}

			}


		}
	}
}
