/*
 * Draws a top frame from a full-width bar and a 350x300 block hanging below its left edge. Each is
 * followed by a half-alpha black panel inset by the border thickness, so a blue rim stays visible.
 * LerpOnValue changes the bar's height and shifts the block down or up with it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.ShopInterirors.CryoBuilding{
	class CryoTopFrame:GameObject{
		public CryoTopFrame(){
			DrawRect = Game1.WhitePixelRect;
		}
		public void DrawCryoTopFrame(SpriteBatch pointspritebatch,Texture2D SpriteSheet,float LerpOnValue){
			float Thickness = 5f;
			float YThickness = Thickness * Game1.ScreenRatioUpwardsMultiplier.Y;
			SetAlpha(false,0.1f,0.9f,0.9f);
			SetAllColours(FramedButton.MainButtonColourBlue.X,FramedButton.MainButtonColourBlue.Y,FramedButton.MainButtonColourBlue.Z);
			// The bar stays in place and only its height follows LerpOnValue. For example, -200
			// gives a zero-height bar, and the block then starts at vLocation.
			Draw(pointspritebatch, SpriteSheet,
				vLocation ,
				new Vector2(Game1.ReferenceScreenRes.X,
					200f + LerpOnValue),
				0, true,Game1.WhitePixelRect,fAlpha,GetColour());
			Draw(pointspritebatch, SpriteSheet,
				vLocation + 
				new Vector2(0f,
					200 + LerpOnValue),
				new Vector2(
					350,
					300),
				0, true,Game1.WhitePixelRect,fAlpha,GetColour());
			Draw(pointspritebatch, SpriteSheet,
				vLocation + 
				new Vector2(Thickness,
					YThickness + LerpOnValue),
				new Vector2(
					Game1.ReferenceScreenRes.X - Thickness * 2,
					200f - YThickness * 2),
				0, true,Game1.WhitePixelRect,fAlpha * 0.5f,Color.Black);
			Draw(pointspritebatch, SpriteSheet,
				vLocation + 
				new Vector2(0,
					200 + LerpOnValue) +
				new Vector2(
					Thickness,
					-YThickness),
				new Vector2(
					350 -  Thickness * 2f,
					300),
				0, true,Game1.WhitePixelRect,fAlpha * 0.5f,Color.Black);
		}
	}
}
