/*
 * Draws a panel from the white-pixel texture: a full-width strip 200 high and a 350 by 300 block
 * set 200 above it, each covered by a half-alpha black inset. All four rectangles add the caller's
 * LerpOnValue to their vertical position, so the panel slides as that value changes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.ShopInterirors.CryoBuilding{
	class CryoBaseFrame:GameObject{
		public CryoBaseFrame(){
			DrawRect = Game1.WhitePixelRect;
			DrawOrigin = new Vector2(1f,1f);
			vLocation =Game1.ReferenceScreenRes;
		}
		public void DrawCryoBaseFrame(SpriteBatch pointspritebatch,Texture2D SpriteSheet,float LerpOnValue){
			float Thickness = 5f;
			// The top and bottom borders scale by the screen-ratio multiplier, so they can differ
			// from the fixed 5-unit side border.
			float YThickness = Thickness * Game1.ScreenRatioUpwardsMultiplier.Y;
			SetAlpha(false,0.1f,0.9f,0.9f);
			SetAllColours(FramedButton.MainButtonColourBlue.X,FramedButton.MainButtonColourBlue.Y,FramedButton.MainButtonColourBlue.Z);
			Draw(pointspritebatch, SpriteSheet,
				vLocation + 
				new Vector2(0f,
					LerpOnValue)
				,
				new Vector2(Game1.ReferenceScreenRes.X,
					200f),
				0, true,Game1.WhitePixelRect,fAlpha,GetColour());
			Draw(pointspritebatch, SpriteSheet,
				vLocation + 
				new Vector2(0f,
					-200 + LerpOnValue),
				new Vector2(
					350,
					300),
				0, true,Game1.WhitePixelRect,fAlpha,GetColour());
			// The strip's inset moves by Thickness and YThickness and shrinks by twice each, so
			// with Thickness 5 it is ReferenceScreenRes.X - 10 wide and leaves a blue border
			// showing.
			Draw(pointspritebatch, SpriteSheet,
				vLocation + 
				new Vector2(-Thickness,
					-YThickness + LerpOnValue),
				new Vector2(
					Game1.ReferenceScreenRes.X - Thickness * 2,
					200f - YThickness * 2),
				0, true,Game1.WhitePixelRect,fAlpha * 0.5f,Color.Black);
			// The block's inset shrinks only in width, to 340; its height stays at the full 300.
			Draw(pointspritebatch, SpriteSheet,
				vLocation + 
				new Vector2(0,
					-200 + LerpOnValue) -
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
