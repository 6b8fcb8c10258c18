/*
 * Draws a character sprite for the migration reward panel that slides in horizontally. The sprite
 * starts 820 to the left and lerps toward zero offset; each update advances its colours and the
 * lerp.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.MigrationManager
{
	internal class MigrationRewardScreenCharacter : GameObject
	{
		public MigrationRewardScreenCharacter()
		{
			this.DrawRect = CharacterRectangles.CostumeShopPerson();
			this.pos = new Vector2(840f, 320f);
			this.vLocation = this.pos;
			this.scale = 10f * Game1.ScreenRationReductionMultiplier.Y;
			this.charLerper = new LerpHandler_Float();
			this.charLerper.TargetValue = -820f;
			this.charLerper.Value = -820f;
			this.charLerper.SetLerp(false, 0f, 0f, 1.2f);
		}

		public void UpdateMRSCharacter(float DeltaTime)
		{
			base.UpdateColours(DeltaTime);
			this.charLerper.UpdateLerpHandler(DeltaTime);
		}

		public void DrawMRSCharacter(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
		{
			// The negative X scale mirrors the sprite. The Y scale is stretched by the upward
			// screen ratio multiplier, and the lerp value adds to the caller's Offset.
			base.Draw(pointspritebatch, SpriteSheet, this.vLocation + Offset + new Vector2(this.charLerper.Value, 0f), new Vector2(-this.scale, this.scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0f, true, this.DrawRect, 1f, Color.White);
		}

		private Vector2 pos;

		private LerpHandler_Float charLerper;
	}
}
