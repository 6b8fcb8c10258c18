/*
 * Plays the full-screen reveal for a new sticker: a dimmed backdrop, a banner with localized text,
 * and the sticker going from scale 3 to 1. UpdateNewStickerTransition advances a fixed sequence
 * each frame and returns true once the banner offset passes 1000. DrawNewStickerTransition renders
 * this in screen space, with the sticker placed by world offset. Construction plays a sound at
 * once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice.StickerCollectionScreen
{
	internal class rev_StickerTransitionMoment : GameObject
	{
		private GameObject BlackScreen;

		private LerpHandler_Float lerper;

		private LerpHandler_Float scalelerper;

		private bool Scaling;

		private bool EffectsSpawned;

		public bool Complete;

		private float Timer;

		private bool TransitionComplete;

		private LerpHandler_Float Textlerper;

		public rev_StickerTransitionMoment(rev_Sticker parent)
		{
			BlackScreen = new GameObject();
			DrawRect = parent.DrawRect;
			vLocation = parent.vLocation;
			scale = 3f;
			SetDrawOriginToCentre();
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, 0f, 1024f, 2f);
			Game1.PlaySpecificSoundEffect(SoundEffectType.AttackStart_Sword);
			scalelerper = new LerpHandler_Float();
			scalelerper.SetLerp(true, scale, scale, 3f);
			Scaling = false;
			EffectsSpawned = false;
			Textlerper = new LerpHandler_Float();
			Textlerper.SetLerp(true, 0f, -1024f, 3f);
			TransitionComplete = false;
			BlackScreen.SetAlpha(false, 0.5f, 0f, 0.6f);
		}

		public bool UpdateNewStickerTransition(float DeltaTime, Vector2 Offset)
		{
			BlackScreen.UpdateColours(DeltaTime);
			bool result = false;
			UpdateColours(DeltaTime);
			Textlerper.UpdateLerpHandler(DeltaTime);
			lerper.UpdateLerpHandler(DeltaTime);
			// The check uses exact equality: scaling waits until the drop lerp lands on 0, then
			// 0.5 s more.
			if (!Scaling && lerper.Value == 0f)
			{
				Timer += DeltaTime;
				if (Timer > 0.5f)
				{
					Scaling = true;
					scalelerper.SetLerp(true, 1f, scale, 4f);
				}
			}
			if (Scaling)
			{
				scalelerper.UpdateLerpHandler(DeltaTime);
				scale = scalelerper.Value;
				// Below 1.01 the burst spawns once. With no poison effect, neither the burst nor
				// the backdrop fade happens.
				if (scalelerper.Value < 1.01f && !EffectsSpawned)
				{
					EffectsSpawned = true;
					if (Game1.poisoneffect != null)
					{
						Game1.poisoneffect.SpawnPosionDeathEffect(vLocation + Offset, new Vector3(0.8f, 0.8f, 1f), 0.1f, 0.5f, 30, new Vector3(0.8f, 0.8f, 1f), 1f, true, 10000f);
						BlackScreen.SetAlpha(true, 0.3f, 0f, 0f);
					}
				}
				scale = scalelerper.Value;
			}
			// This is an exact match on 1 and fires once: it plays the landing sound and restarts
			// Timer for the banner delay.
			if (scale == 1f && !TransitionComplete)
			{
				TransitionComplete = true;
				Game1.PlaySpecificSoundEffect(SoundEffectType.InGame_BossLands);
				scale = 1f;
				Timer = 0f;
			}
			if (TransitionComplete)
			{
				Timer += DeltaTime;
				// After 0.6 s the banner lerp is retargeted; the TargetValue check keeps it from
				// being reset every frame.
				if (Timer > 0.6f && Textlerper.TargetValue < 1000f)
				{
					Textlerper.SetLerp(false, 1024f, 0f, 3f);
				}
			}
			// Once the offset passes 1000, the banner centre is beyond x = 1512, and every later
			// update returns true.
			if (Textlerper.Value > 1000f)
			{
				result = true;
				Complete = true;
			}
			return result;
		}

		public void DrawNewStickerTransition(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
		{
			Draw(pointspritebatchtoplayer, SpriteSheet, Vector2.Zero, Game1.ReferenceScreenRes, 0f, true, Game1.WhitePixelRect, BlackScreen.fAlpha, Color.Black, Vector2.Zero);
			// A 716×106 grey box under a 700×90 black one leaves an 8-unit grey border around the
			// banner.
			Draw(pointspritebatchtoplayer, SpriteSheet, new Vector2(512f + Textlerper.Value, 120f - 10f * Game1.ScreenRationReductionMultiplier.Y), new Vector2(716f, 106f), 0f, true, Game1.WhitePixelRect, 0.6f, Color.Gray, new Vector2(0.5f, 0.5f));
			Draw(pointspritebatchtoplayer, SpriteSheet, new Vector2(512f + Textlerper.Value, 120f - 10f * Game1.ScreenRationReductionMultiplier.Y), new Vector2(700f, 90f), 0f, true, Game1.WhitePixelRect, 0.6f, Color.Black, new Vector2(0.5f, 0.5f));
			TextFunctions.DrawJustifiedText(global::SEngine.Localization.Localization.GetText(2008), 8f, new Vector2(512f + Textlerper.Value, 120f), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);
			// The sticker is lowered by the drop lerp's value and drawn at the current transition
			// scale.
			WorldOffsetDraw(pointspritebatchtoplayer, SpriteSheet, vLocation + Offset + new Vector2(0f, lerper.Value), scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true);
		}
	}
}
