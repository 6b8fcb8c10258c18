/*
 * Plays the transition into the capture game: falling particles spawn faster and faster, then a
 * white flash, a camera zoom onto the enemy and two halves of a logo sliding in.
 * SetUpFallingParticles has to run first. UpdateFallingParticles runs each frame and returns true
 * while the logo lerp value is above LerperOffScreenLoc - 100.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice
{
	internal class FallingParticles
	{
		public void SetUpFallingParticles()
		{
			// Fixed pool of 40 particles; once all of them are active, a spawn tick spawns
			// nothing.
			this.Particles = new IntroParticle[40];
			for (int i = 0; i < this.Particles.Length; i++)
			{
				this.Particles[i] = new IntroParticle();
			}
			this.StillFalling = true;
			this.SpawnGap = 0.04f;
			this.screenfade = new ScreenFade();
			this.VsLogo = new GameObject();
			this.VsLogo.DrawRect = new Rectangle(773, 50, 55, 34);
			this.VsLogo.SetDrawOriginToCentre();
			this.VsLogo.scale = 8f;
			this.VsLogo.vLocation = Game1.ReferenceScreenRes * 0.5f;
			this.SpawnCount = 0;
			this.lerper = new LerpHandler_Float();
			// The logo lerp only advances after SetCamera becomes true in UpdateFallingParticles.
			this.lerper.SetLerp(false, this.LerperOffScreenLoc, 0f, 2.5f);
			this.SetCamera = false;
		}

		public bool UpdateFallingParticles(float DeltaTime, SmartObject EnemyMonster, SmartObject Attacker, Hero hero, bool ForFreezingMonster = false)
		{
			bool result = false;
			this.ScreenTimer += DeltaTime;
			this.SpawnTimer -= DeltaTime;
			if (this.SpawnTimer < 0f && this.StillFalling)
			{
				this.SpawnTimer = this.SpawnGap;
				// Each spawn shrinks the gap by 0.3. Example: the first particle spawns at once
				// (SpawnTimer starts at 0), then the gaps are 0.04, 0.012 and 0.0036, so soon
				// nearly every frame spawns one.
				this.SpawnGap *= FallingParticles.SpawnGapMultiplier;
				bool particleSpawned = false;
				for (int i = 0; i < this.Particles.Length; i++)
				{
					if (!particleSpawned && !this.Particles[i].bActive)
					{
						particleSpawned = true;
						this.Particles[i].SetUpNewParticle(this.SpawnCount);
						this.SpawnCount++;
					}
				}
				// Only checked on a spawn tick; this ends the falling phase with a white flash and
				// sets the camera.
				if (this.ScreenTimer > 0.8f)
				{
					float padding = 4f;
					this.StillFalling = false;
					this.screenfade.SetToWhiteOut(new Vector3(1f, 1f, 1f));
					this.screenfade.InstantFade(true);
					this.screenfade.BeginFade(false);
					this.ScreenTimer = 0f;
					float frameHeight = 0f;
					float widthOrZoom = 100f;
					if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
					{
						frameHeight = 250f;
						widthOrZoom = 300f;
					}
					else if (!ForFreezingMonster)
					{
						// Frame size is the enemy's drawn size plus padding, scaled; in the
						// freezing case 0 by 100 is used, and the tutorial uses fixed values.
						frameHeight = EnemyMonster.scale * (EnemyMonster.DrawRect.Height + padding + EnemyMonster.FlightHeight);
						widthOrZoom = EnemyMonster.scale * (EnemyMonster.DrawRect.Width + padding);
					}
					widthOrZoom = Game1.ReferenceScreenRes.X / 4f / widthOrZoom;
					// Caps the zoom by height. Example: a frame 200 high at zoom 2 gives 204 * 2 =
					// 408, which is over 280, so the zoom becomes 280 / 200 = 1.4.
					if ((frameHeight + padding) * widthOrZoom > 280f)
					{
						widthOrZoom = 280f / frameHeight;
					}
					float cameraX = 0f;
					if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
					{
						cameraX = 900f;
					}
					else if (!ForFreezingMonster)
					{
						cameraX = EnemyMonster.vLocation.X;
					}
					// Shifts the camera origin left by 0.375 of the visible world width (screen
					// width divided by zoom).
					cameraX -= Game1.ReferenceScreenRes.X / widthOrZoom * 0.375f;
					if (Game1.tutorialmode != ActiveTutorialMode.CaptureDiceGameDemo01 && !ForFreezingMonster)
					{
						Attacker.SetTargetWorldPositionX(EnemyMonster.vLocation.X - Game1.ReferenceScreenRes.X * 0.75f / widthOrZoom);
					}
					Game1.TargetWorldOriginandScale = new Vector3(cameraX, Game1.TargetWorldOriginandScale.Y, widthOrZoom);
					Hero.DrawHudBarForHero = false;
					Monster.DrawHealthBarsForMonsters = false;
					if (!ForFreezingMonster)
					{
						// Living pets other than the attacker, and the hero if it is not the
						// attacker, are moved far to the left and out of the zoomed frame.
						for (int j = 0; j < hero.PetMonsters.Length; j++)
						{
							if (hero.PetMonsters[j].petmonster != Attacker && !hero.PetMonsters[j].petmonster.Dead)
							{
								hero.PetMonsters[j].petmonster.vLocation.X = hero.PetMonsters[j].petmonster.vLocation.X - 100000f;
								hero.PetMonsters[j].petmonster.SetTargetWorldPositionX(hero.PetMonsters[j].petmonster.GetTargetWorldPosition().X - 100000f);
							}
						}
						if (hero != Attacker)
						{
							hero.vLocation.X = -1e+07f;
							hero.SetTargetWorldPositionX(-1e+07f);
						}
					}
				}
			}
			if (!this.StillFalling)
			{
				this.screenfade.UpdateScreenFade(DeltaTime);
				// ScreenTimer was reset at the flash, so the logo starts moving one time unit
				// after it.
				if (this.ScreenTimer > 1f && !this.SetCamera)
				{
					this.SetCamera = true;
				}
				if (this.lerper.Value > this.LerperOffScreenLoc - 100f)
				{
					result = true;
				}
				if (this.SetCamera)
				{
					this.lerper.UpdateLerpHandler(DeltaTime);
				}
			}
			else
			{
				for (int k = 0; k < this.Particles.Length; k++)
				{
					this.Particles[k].UpdateParticles(DeltaTime);
				}
			}
			return result;
		}

		public void DrawFallingParticles(SpriteBatch blenbatch, Texture2D SpriteSheet, SpriteBatch PointSpriteBatchTopLayer)
		{
			if (this.StillFalling)
			{
				for (int i = 0; i < this.Particles.Length; i++)
				{
					this.Particles[i].DrawParticles(blenbatch, SpriteSheet, 1f);
				}
				return;
			}
			// The two halves use opposite horizontal offsets from one lerp value, so they move in
			// mirror image.
			this.VsLogo.Draw(PointSpriteBatchTopLayer, SpriteSheet, this.VsLogo.vLocation + new Vector2(-this.lerper.Value, 0f), this.VsLogo.scale, 0f, true, new Rectangle(773, 85, 55, 34), 1f, Color.White);
			this.VsLogo.Draw(PointSpriteBatchTopLayer, SpriteSheet, this.VsLogo.vLocation + new Vector2(this.lerper.Value, 0f), this.VsLogo.scale, 0f, true);
			this.screenfade.DrawFade(PointSpriteBatchTopLayer, SpriteSheet);
		}

		private static float SpawnGapMultiplier = 0.3f;

		private IntroParticle[] Particles;

		private float SpawnTimer;

		private float SpawnGap;

		private ScreenFade screenfade;

		private float ScreenTimer;

		private bool StillFalling;

		private int SpawnCount;

		private GameObject VsLogo;

		private LerpHandler_Float lerper;

		private float LerperOffScreenLoc = 800f;

		private bool SetCamera;
	}
}
