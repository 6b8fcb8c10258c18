using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice.Specials.WhiteWind
{
	/// <summary>
	/// Sways left and right around the character's location, turning once the offset passes
	/// CycleWidth.
	/// </summary>
	class WhiteWindItem: AnimatedGameObject
	{
		private float CycleWidth; //Cycle widths represents the search area in which this item is allowed to be within

		bool IsMovingRight; //If this is moving the the right or left
		float speed; //The speed that this block moves

		Vector2 Offset; //The total amount moved to determine where to draw the block

		public WhiteWindItem(Vector2 vlocationOfCharacter, float TotalCharacterWidth)
		{
			SetUpAnimation(new Rectangle(743, 421, 17, 33), 4, true, 0.01f, 0.07f, Game1.Rnd);
			SetPingPong();

			DrawOrigin = new Vector2(8.5f, 28);
			// Half the width, so the range of -CycleWidth to CycleWidth covers the whole drawn
			// width.
			CycleWidth = TotalCharacterWidth * 0.5f;

			//Adjust this location
			vLocation = vlocationOfCharacter;

			Offset = Vector2.Zero;

			SetAlpha(false, 0.2f, 0, 1);


			//Set the rando
			int RandomChoice = Game1.Rnd.Next(0, 2);

			if (RandomChoice == 0)
			{
				IsMovingRight = true;
			}
			else
			{
				IsMovingRight = false;
			}


			speed = Game1.Rnd.Next(10, 20);
			// Next gives 10 to 19, so the speed is 2.0 to 3.8, then times 100 per second.
			speed = speed * 0.2f;
		}

		public void UpdateWhiteWindItem(float DeltaTime)
		{
			UpdateColours(DeltaTime);
			UpdateAnimation(DeltaTime);

			if (IsMovingRight)
			{
				// The direction turns after the limit is passed, so the offset can go slightly
				// over CycleWidth in one frame.
				Offset.X += speed * DeltaTime * 100;

				if (Offset.X > CycleWidth)
				{
					IsMovingRight = false;
				}
			}
			else
			{
				Offset.X -= speed * DeltaTime * 100;

				if (Offset.X < -CycleWidth)
				{
					IsMovingRight = true;
				}
			}
		}

		public void DrawWhiteWind(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation + Offset, Game1.PixelScale, 0, true);
		}
	}
}
