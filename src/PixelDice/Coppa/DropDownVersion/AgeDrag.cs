/*
 * Holds a column of 100 age labels. On each update it selects the label whose Y plus the drag
 * offset is nearest zero. When the selection changes, it writes the age into
 * CoppaManager.CurrentAge and EntryBox.MainString, and index 0 stands for no age.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Coppa.DropDownVersion
{
	class AgeDrag
	{
		AgeObject[] Age;

		internal float Height;
		int LastSelected;

		internal AgeDrag()
		{
			Age = new AgeObject[100];

			for (int i = 0; i < Age.Length; i++)
			{
				Age[i] = new AgeObject(i);
			}

			// Height is the last label's Y, 99 × 50 = 4950.
			Height = Age[Age.Length - 1].vLocation.Y;
		}

		internal void UpdateAgeDrag(Vector2 DragOffset, float DeltaTime)
		{
			float ShortestDistance = 100000.0f;
			int Closest = 0;

			for (int i = 0; i < Age.Length; i++)
			{
				// Example: with DragOffset.Y = -1230, label 25 at 1250 scores 20 and label 24 at
				// 1200 scores 30, so 25 wins. The comparison is strict, so a tie keeps the lower
				// index.
				float Dist = Math.Abs(Age[i].vLocation.Y + DragOffset.Y);
				if (Dist < ShortestDistance)
				{
					Closest = i;
					ShortestDistance = Dist;
				}
			}

			// LastSelected starts at 0, so if the first selection is 0 nothing is written and the
			// existing age stays as it was.
			if (LastSelected != Closest)
			{
				LastSelected = Closest;

				if (LastSelected == 0)
				{
					CoppaManager.CurrentAge = -1;
					EntryBox.MainString = "_";
				}
				else
				{
					CoppaManager.CurrentAge = LastSelected;
					EntryBox.MainString = "" + LastSelected;
				}
			}

			
			for (int i = 0; i < Age.Length; i++)
			{
				Age[i].UpdqteAgeObject(DeltaTime);
			}
		}

		internal void DrawAgeDrag(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Offset)
		{
			for (int i = 0; i < Age.Length; i++)
			{
				// Every label is shifted up by 23 times the upward screen ratio before it is
				// drawn.
				Age[i].DrawAgeObject(pointspritebatch, GameFont, Offset + new Vector2(0, -(23 * Game1.ScreenRatioUpwardsMultiplier.Y)));
			}
		}
	}
}
