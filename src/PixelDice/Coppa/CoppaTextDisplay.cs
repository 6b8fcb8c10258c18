/*
 * Draws the age prompt and the two policy lines, and plays a confirm sound when the first tap
 * lands on either policy line. Taps count only while the frame offset is zero and no sub menu is
 * open. The policy text fades with the shared TextAlpha, while the heading stays at full alpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Coppa
{
	class CoppaTextDisplay
	{
		/// <summary>
		/// Centres of the tappable rows, shared by the hit tests and the drawing so the taps line
		/// up with the text.
		/// </summary>
		Vector2 BtnOneLoc;
		Vector2 BtnTwoLoc;
		Vector2 BtnThreeLoc;



		internal CoppaTextDisplay()
		{
			BtnOneLoc = new Vector2(512, 400);
			BtnTwoLoc = new Vector2(512, 480);
			BtnThreeLoc = new Vector2(512, 560);
		}

		internal void UpdateCoppaTextDisplay(Player player, Vector2[] MultiTouchTapArray, Vector2 Offset)
		{
			if (Offset.Y == 0.0f)
			{



				if (!PixelDice.Coppa.GenericCoppa.SubCoppaMenu.Active)
				{
					// A tap X of 0 or less is treated as no tap this frame.
					if (MultiTouchTapArray[0].X > 0.0f)
					{
						// Each hit area is 600 by 30 around a row centre; with the rows 80 apart
						// the two areas cannot overlap, so at most one sound plays per tap.
						if (MathStuff.CheckPointCollision(true, BtnOneLoc, 1.0f, 600.0f, 30.0f, MultiTouchTapArray[0]))
						{
							Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
						}
						else if (MathStuff.CheckPointCollision(true, BtnTwoLoc, 1.0f, 600.0f, 30.0f, MultiTouchTapArray[0]))
						{
							Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
						}
					}
				}
			}
		}

		internal void DrawCoppaTextDisplay(SpriteFont GameFont, SpriteBatch pointspritebatch, Vector2 Offset, float TextAlpha)
		{

			// The heading ignores TextAlpha so it stays visible while a sub menu dims the rest.
			TextFunctions.DrawJustifiedText("PLEASE TELL US YOUR AGE", 7.0f * Game1.ScreenRationReductionMultiplier.Y, new Vector2(512, 110) + Offset, new Color(255, 255, 255), 1.0f, GameFont, pointspritebatch, false, true);

			TextFunctions.DrawJustifiedText("I HAVE READ AND ACCEPT THE", 6.0f * Game1.ScreenRationReductionMultiplier.Y, new Vector2(512, 320) + Offset, new Color(255, 255, 255), 1.0f * TextAlpha, GameFont, pointspritebatch, false, true);
			TextFunctions.DrawJustifiedText("PRIVACY AND COOKIE POLICY", 5.0f * Game1.ScreenRationReductionMultiplier.Y, BtnOneLoc + Offset, new Color(255, 255, 9), 1.0f * TextAlpha, GameFont, pointspritebatch, false, true);
			TextFunctions.DrawJustifiedText("TERMS OF SERVICE", 5.0f * Game1.ScreenRationReductionMultiplier.Y, BtnTwoLoc + Offset, new Color(255, 255, 9), 1.0f * TextAlpha, GameFont, pointspritebatch, false, true);
		}
	}
}
