/*
 * Draws a padlock on a chest and breaks it: BegingDestroyPadlockSequence starts a half-second
 * flash, UpdateBadlock ends it by switching to the broken sprite and playing a sound, and
 * DrawPadlock follows the chest's position each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.PVP_Criticals
{
	internal class Padlock : GameObject
	{
		public Padlock ()
		{
			DrawRect = new Rectangle (832, 941, 6, 9);
			SetDrawOriginToCentre ();
			StillLocked = true;
			DestroySequenceActive = false;
			DrawOrigin = new Vector2 (3, 3.5f);
			flashingtimer = 0;
			// The flash overlay is the sprite 7 units to the left on the sheet.
			FlashRect = DrawRect;
			FlashRect.X -= 7;
		}

		private static Rectangle FlashRect;
		public bool StillLocked;
		public bool DestroySequenceActive;
		private float flashingtimer;

		public void BegingDestroyPadlockSequence ()
		{
			flashingtimer = 0.5f;
		}

		/// <summary>
		/// Returns true only on the frame the lock breaks; DrawRect then moves one sprite width
		/// plus a 1-unit gap right, from X 832 to 839.
		/// </summary>
		public bool UpdateBadlock (float DeltaTime)
		{
			bool Change = false;			
			if (flashingtimer > 0) {
				flashingtimer -= DeltaTime;
				if (flashingtimer <= 0) {
					StillLocked = false;
					DrawRect.X += DrawRect.Width + 1;
					Change = true;

					Game1.PlaySpecificSoundEffect (SoundEffectType.PVP_BreakLock);
				}
			}
			return Change;
		}

		public void DrawPadlock (Vector2 ParentShest_Position, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			// Takes the chest's position on every draw, so nothing else has to move the padlock.
			vLocation = ParentShest_Position;
			WorldOffsetDraw (pointspritebatch, SpriteSheet);

			if (flashingtimer > 0) {
				WorldOffsetDraw (pointspritebatch, SpriteSheet, vLocation, scale, 0, true, FlashRect, CharacterSelect.FastFlashingForSelect.fRed, Color.White);
			}
		}
	}
}
