/*
 * Draws a gas can as a dark silhouette at its location plus a full sprite shifted right by the
 * lerper value. Spawn and Remove retarget the lerper over three seconds. At value 700 only the
 * silhouette shows, at 0 only the sprite shows, and in between both show.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.MonsterHunter.MonsterHunterMainScreen
{
	internal class GasCan : GameObject
	{
		private LerpHandler_Float lerper;
		public GasCan()
		{
			this.DrawRect = new Rectangle(161, 594, 9, 10);
			this.lerper = new LerpHandler_Float();
			this.scale = 8f;
			// The origin sits at the sprite's bottom edge, so vLocation marks where the can rests.
			this.DrawOrigin.Y = this.DrawRect.Height;
			this.lerper.SetLerp(true, 700f, 700f, 1f);
		}
		public void UpdateGasCan(float DeltaTime)
		{
			this.lerper.UpdateLerpHandler(DeltaTime);
		}
		public void SpawnInGasCan()
		{
			this.lerper.SetLerp(false, 0f, 700f, 3f);
		}
		public void RemoveGasCan()
		{
			this.lerper.SetLerp(false, 700f, 700f, 3f);
		}
		public void DrawGasCan(SpriteBatch pointspritebatch, Texture2D DungeonTiles, float OffsetX)
		{
			// Silhouette: black at 0.8 alpha, hidden only when the value is exactly 0.
			if (this.lerper.Value != 0f)
			{
				this.Draw(pointspritebatch, DungeonTiles, this.vLocation + new Vector2(OffsetX, 0f), this.scale, 0f, true, this.DrawRect, 0.8f, Color.Black);
			}
			if (this.lerper.Value < 700f)
			{
				this.Draw(pointspritebatch, DungeonTiles, this.vLocation + new Vector2(OffsetX + this.lerper.Value, 0f), this.scale, 0f, true);
			}
		}
	}
}
