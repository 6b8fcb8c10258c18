/*
 * Coordinates the hero portraits and the jeep across the hunt screens, using three calls in order.
 * PressedGoHunt moves both into the jeep screen, ReturnToFirstScreen resets them, and
 * BeginMonsterReveal starts the drive. Once the reveal begins, an offset lerper carries the
 * portraits up and to the left. The jeep is updated and drawn only when the caller reports free
 * slots. Each portrait draw adds the jeep's sine offset, so the portraits follow the jeep.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.MonsterHunter
{
	internal class PortraitsAndJeepManager
	{
		private Jeep jeep;
		private MonsterHunter_CharacterPortraitManager portraits;
		private bool DoingReveal;
		private Lerp_OffsetManager VectorLerper;
		public PortraitsAndJeepManager(Hero hero)
		{
			this.jeep = new Jeep();
			this.portraits = new MonsterHunter_CharacterPortraitManager();
			this.portraits.SetUpMonsterHunterPortraits(hero, true, 620f);
			this.portraits.SetTargetsToLeft();
			this.DoingReveal = false;
			this.VectorLerper = new Lerp_OffsetManager();
			// The offset starts and stays at zero until BeginMonsterReveal sets a new target.
			this.VectorLerper.SetUpCustomLerp(Vector2.Zero, Vector2.Zero);
			this.VectorLerper.SetLerpSpeed(3f);
		}
		public void UpdatePortraitsAndJeep(float DeltaTime, bool HasSlots)
		{
			this.portraits.UpdateMonsterHunterPortraits(DeltaTime);
			if (HasSlots)
			{
				this.jeep.UpdateJeep(DeltaTime, this.DoingReveal);
			}
			this.VectorLerper.UpdateLerp(DeltaTime);
		}
		public void PressedGoHunt()
		{
			this.jeep.PressedGoHunt();
			this.portraits.SetForJeepScreenLerp();
		}
		public void ReturnToFirstScreen()
		{
			this.jeep.Reset();
			this.portraits.ResetForJeepScreenLerp();
		}
		public void BeginMonsterReveal()
		{
			this.DoingReveal = true;
			this.jeep.StartDriving();
			this.portraits.BeginMonsterRevealForJeep();
			// Target offset is 80 left and 101 up, with the vertical part scaled by the ultrawide
			// factor.
			this.VectorLerper.SetUpCustomLerp(Vector2.Zero, new Vector2(-80f, -101f * SEngine.Sengine.UltraWideSreenUpwardsMultiplier));
		}
		public void DrawPortraitsAndJeepManager(bool HasSlots, Texture2D DungeonTies, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, float ExitOffset)
		{
			// The jeep's sine offset is always applied; the reveal offset and ExitOffset on X are
			// added only after the reveal begins.
			Vector2 b = this.jeep.SinSoffset;
			if (this.DoingReveal)
			{
				b += new Vector2(this.VectorLerper.Offset.X + ExitOffset, this.VectorLerper.Offset.Y);
			}
			this.portraits.DrawMonsterHunterPortrait(pointspritebatchtoplayer, SpriteSheet, b);
			if (HasSlots)
			{
				this.jeep.DrawJeep(DungeonTies, ExitOffset, pointspritebatchtoplayer);
			}
		}
	}
}
