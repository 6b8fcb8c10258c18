using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	internal class TutorialCharacterForTown : GameObject
	{
		private LerpHandler_Float lerper;

		public TutorialCharacterForTown()
		{
			this.DrawRect = CharacterRectangles.Teacher;
			this.scale = 12f;
			this.SetDrawOriginToCentre();
			// Origin at the bottom centre, so vLocation marks the character's feet.
			this.DrawOrigin.Y = this.DrawRect.Height;
			this.vLocation = new Microsoft.Xna.Framework.Vector2(250f, 600f);
			this.lerper = new LerpHandler_Float();
			// The offset eases from -500 to 0 over 3 seconds, bringing the character in from 500 units left
			// of vLocation; lerpOffScreen reverses this over 2 seconds.
			this.lerper.SetLerp(true, 0f, -500f, 3f);
		}

		public void lerpOffScreen()
		{
			this.lerper.SetLerp(true, -500f, 0f, 2f);
		}

		public void UpdateTutorialCharacter(float DeltaTime)
		{
			this.lerper.UpdateLerpHandler(DeltaTime);
		}

		public void DrawTutorialCharacter(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
		{
			this.Draw(pointspritebatchtoplayer, SpriteSheet, this.vLocation + new Microsoft.Xna.Framework.Vector2(this.lerper.Value, 0f), this.scale, 0f, true);
		}
	}
}
