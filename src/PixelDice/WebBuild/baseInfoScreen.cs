/*
 * Builds a simple info screen from a back/OK button, a text box holding the given description and
 * a large character sprite. Each frame UpdateBaseInfoScreen advances one float lerper and the text
 * box and returns whether the button was tapped. DrawBaseInfoScreen adds that lerper's value to
 * the X position of all three parts, so they slide as one unit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice.ShopInterirors;
namespace PixelDice.WebBuild
{
	internal class baseInfoScreen
	{
		private GameObject SolleviaAnt;
		private ShopTextBox TextBox;
		private LerpHandler_Float lerper;
		private BackOKButton cancelbutton;
		/// <summary>
		/// Vertical offset added only to the text box when drawn; public so callers can change it
		/// after construction, defaults to 100.
		/// </summary>
		public float ExtraYForTextBox;
		public baseInfoScreen(Player localplayer, SpriteFont GameFont, string Desc)
		{
			this.ExtraYForTextBox = 100f;
			this.cancelbutton = new BackOKButton(localplayer);
			this.SolleviaAnt = new GameObject();
			this.SolleviaAnt.DrawRect = CharacterRectangles.SolleviaAnts;
			this.SolleviaAnt.SetDrawOriginToCentre();
			// After centring, the Y origin moves to the rectangle's height, so the sprite is
			// anchored at its bottom edge and vLocation (800, 700) is where that edge stands.
			this.SolleviaAnt.DrawOrigin.Y = this.SolleviaAnt.DrawRect.Height;
			this.SolleviaAnt.vLocation = new Vector2(800f, 700f);
			this.SolleviaAnt.scale = 8f;
            this.lerper = new LerpHandler_Float();
            this.lerper.SetLerp(true, 0f, 1024f, 3f);
            this.TextBox = new ShopTextBox(GameFont, Desc, false);
		}
		public bool UpdateBaseInfoScreen(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
		{
			this.lerper.UpdateLerpHandler(DeltaTime);
			this.TextBox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
			// The button's tap result is the screen's only output; callers treat true as the
			// screen being done.
			return this.cancelbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
		}
		public void DrawBaseInfoScreen(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Texture2D SpriteSheet, Vector2 ExtraOffset)
		{
			this.cancelbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(this.lerper.Value, 0f) + ExtraOffset);
			this.TextBox.DrawShopTextBox(pointspritebatch, GameFont, new Vector2(this.lerper.Value, this.ExtraYForTextBox) + ExtraOffset, HUDSheet);
			// Uses the same lerper X offset plus ExtraOffset as the button and text box, so the
			// sprite stays aligned with them.
			this.SolleviaAnt.Draw(pointspritebatch, SpriteSheet, this.SolleviaAnt.vLocation + new Vector2(this.lerper.Value, 0f) + ExtraOffset, this.SolleviaAnt.scale, 0f, true, this.SolleviaAnt.DrawRect, 1f, Microsoft.Xna.Framework.Color.White, this.SolleviaAnt.DrawOrigin);
		}
	}
}
