/*
 * Holds two model-space points of an attacking or targeted sprite and converts them to world
 * space, so attack effects know where to start and aim. UpdateTransform has to run before the
 * World properties are read, since they stay at zero until then.
 */
using Microsoft.Xna.Framework;

namespace PixelDice.attack
{
	[System.Serializable]
	public class AttackBody
	{
		public Vector2 ModelAttackOrigin { get; set; }

		public Vector2 ModelTargetStartPoint { get; set; }

		private Vector2 mWorldAttackOrigin;

		public Vector2 WorldAttackOrigin => mWorldAttackOrigin;

		private Vector2 mWorldTargetStartPoint;

		public Vector2 WorldTargetStartPoint => mWorldTargetStartPoint;

		public AttackBody()
		{
			ModelAttackOrigin = new Vector2(0f);
			ModelTargetStartPoint = new Vector2(0f);

			mWorldAttackOrigin = new Vector2(0f);
			mWorldTargetStartPoint = new Vector2(0f);
		}

		public void UpdateTransform(float localScale, Vector2 origin, Vector2 worldPosition, float midptX, bool flip)
		{
			// Origin is subtracted first (its Y scaled by the screen-ratio multiplier), then the
			// point is scaled, then moved to the world position.
			var matrix = Matrix.CreateTranslation(-origin.X, -origin.Y * Game1.ScreenRatioUpwardsMultiplier.Y, 0f) * Matrix.CreateScale(localScale) * Matrix.CreateTranslation(worldPosition.X, worldPosition.Y, 0f);
			var attackOrigin = ModelAttackOrigin;
			var targetStartPoint = ModelTargetStartPoint;
			if (flip)
			{
				// Mirrors X about midptX: with midptX 10 and X 4, X becomes 4 + 2 * 6 = 16.
				attackOrigin.X += 2f * (midptX - attackOrigin.X);
				targetStartPoint.X += 2f * (midptX - targetStartPoint.X);
			}

			mWorldAttackOrigin = Vector2.Transform(attackOrigin, matrix);
			mWorldTargetStartPoint = Vector2.Transform(targetStartPoint, matrix);
		}
	}
}
