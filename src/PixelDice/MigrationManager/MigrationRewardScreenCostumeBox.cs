/*
 * Draws a costume box for the migration reward panel. The box starts 900 below its place and lerps
 * up to it. Behind it, a circle of rays fixed near the box's resting spot keeps turning while it
 * fades in through rayLerper.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.MigrationManager
{
	internal class MigrationRewardScreenCostumeBox : GameObject
	{
		public MigrationRewardScreenCostumeBox()
		{
			this.DrawRect = new Rectangle(169, 851, 16, 20);
			this.pos = new Vector2(440f, 320f);
			this.vLocation = this.pos;
			this.scale = Game1.PixelScale;
			this.costumeBoxLerper = new LerpHandler_Float();
			this.costumeBoxLerper.TargetValue = 900f;
			this.costumeBoxLerper.Value = 900f;
			this.costumeBoxLerper.SetLerp(false, 0f, 0f, 1.2f);
			this.CircleRay = new GameObject();
			// The ray centre is set once from the box's resting location, so the box lerp and the
			// draw Offset never move it.
			this.CircleRay.vLocation = this.vLocation + new Vector2(70f, 95f);
			this.CircleRay.DrawRect = new Rectangle(918, 40, 110, 110);
			this.CircleRay.SetDrawOriginToCentre();
			this.CircleRay.SetAllColours(0.8f, 0.8f, 0.8f);
			this.rayLerper = new LerpHandler_Float();
			this.rayLerper.TargetValue = 0f;
			this.rayLerper.Value = 0f;
			this.rayLerper.SetLerp(false, 0.9f, 0f, 0.2f);
		}

		public void UpdateMRSCostumeBox(float DeltaTime)
		{
			// The rays turn by 0.8 per unit of DeltaTime, so their speed does not depend on frame
			// rate.
			this.rayRotation += 0.8f * DeltaTime;
			base.UpdateColours(DeltaTime);
			this.costumeBoxLerper.UpdateLerpHandler(DeltaTime);
			this.rayLerper.UpdateLerpHandler(DeltaTime);
		}

		public void DrawMRSCostumeBox(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
		{
			// The rays are drawn first so the box sits on top. They take rayLerper's value, a
			// scale of 3 and their own location, ignoring Offset.
			this.CircleRay.Draw(pointspritebatch, SpriteSheet, this.CircleRay.vLocation, 3f, this.rayRotation, true, this.CircleRay.DrawRect, this.rayLerper.Value, Color.Goldenrod, this.CircleRay.DrawOrigin);
			base.Draw(pointspritebatch, SpriteSheet, this.vLocation + Offset + new Vector2(0f, this.costumeBoxLerper.Value), this.scale, 0f, true);
		}

		private Vector2 pos;

		private LerpHandler_Float costumeBoxLerper;

		private LerpHandler_Float rayLerper;

		private GameObject CircleRay;

		private float rayRotation;
	}
}
