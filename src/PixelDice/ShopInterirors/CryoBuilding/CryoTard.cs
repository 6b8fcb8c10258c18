/*
 * Runs an introduction screen that slides in, waits for Cancel or OK, then slides out again. The
 * constructor starts LerperForScreen going from -768 to 0 and raises the fade alpha.
 * UpdateCryoTard advances the slide each frame and accepts one choice. It returns true once the
 * exit slide is nearly finished, and the caller then reads DidChooseGoToPurchase. DrawCryoTard
 * offsets everything by the same slide value: text and buttons move vertically, while the
 * character sprite slides in horizontally from the left.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.ShopInterirors.CryoBuilding{
	class CryoTard:GameObject{
		private FramedButton[]	framedbuttons;
		private LerpHandler_Float LerperForScreen;
		private bool	Exiting;
		public bool DidChooseGoToPurchase;
		private GameObject CryoGuy;
		/// <summary>
		/// Introduction screen with Cancel and OK buttons; OK sets DidChooseGoToPurchase.
		/// </summary>
		public CryoTard(Player localplayer){
			CryoGuy  =new GameObject();
			CryoGuy.DrawRect = CharacterRectangles.EskimoRect;
			CryoGuy.vLocation = new Vector2(600,200);
			CryoGuy.scale = 8f;
			// An origin at the bottom edge of the source rectangle anchors the sprite by its feet,
			// so the 8x scale grows it upward from vLocation.
			CryoGuy.DrawOrigin.Y = CryoGuy.DrawRect.Height;
			Exiting = false;
			LerperForScreen = new LerpHandler_Float();
			LerperForScreen.SetLerp(true,0f,-768f,3f);
			SetAlpha(false,0.2f,0,0.8f);
			// Index 0 is Cancel and index 1 is OK; UpdateCryoTard relies on this order to decide
			// the result.
			framedbuttons = new FramedButton[2];
			framedbuttons[0] = new FramedButton(ButtonResult.PurchaseScreen_Cancel,new Vector2(Game1.ReferenceScreenRes.X * 0.3f,510),false,0,1f,false,
				0,false,false,false,false,localplayer);
			framedbuttons[1] = new FramedButton(ButtonResult.OK,new Vector2(Game1.ReferenceScreenRes.X * 0.7f,510),false,0,1f,false,
				0,false,false,false,false,localplayer);
			DidChooseGoToPurchase = false;
			ScreenFade.ForceColorToBlack = true;
			for(int i = 0 ;i < framedbuttons.Length;i++){
				framedbuttons[i].scale = 4.2f;
				framedbuttons[i].DrawRect.Width = 60;
			}
			// Only the OK button gets replacement text; Cancel keeps the label FramedButton gives
			// it.
			framedbuttons[1].SetButtonText(false,SEngine.Localization.Localization.GetText(2260),TransitionalText.MonsterIslandName01);
		}
		public bool UpdateCryoTard(float DeltaTime,Vector2[] MultiTouchTapArray){
			UpdateColours(DeltaTime);
			bool ReturnVal = false;
			UpdateColours(DeltaTime);
			LerperForScreen.UpdateLerpHandler(DeltaTime);
			bool ChoseA = false;
			bool chosenB = false;
			// Buttons only accept taps once the slide-in is within 10 units of its resting
			// position, so nothing is pressed while the screen is still moving.
			if(LerperForScreen.Value > -10){
				ChoseA = framedbuttons[0].UpdateButton(MultiTouchTapArray,DeltaTime);
				chosenB = framedbuttons[1].UpdateButton(MultiTouchTapArray,DeltaTime);
			}
			if(ChoseA || chosenB){
				if(!Exiting){
					// If both buttons register in the same frame, OK wins and the purchase path is
					// chosen. The Exiting check keeps later taps during the slide-out from
					// changing it.
					if(chosenB){
						DidChooseGoToPurchase = true;
					}
					Exit();
				}
			}
			// Reports done slightly before -768 is reached; the -760 threshold avoids waiting on
			// an exact float match.
			if(Exiting && LerperForScreen.Value < -760f){
				ReturnVal = true;
			}
			return ReturnVal;
		}
		private void Exit(){
			Exiting = true;
			// Reverses the entry slide, taking the screen from 0 back to -768 at the same rate of
			// 3.
			LerperForScreen.SetLerp(false,-768f,0f,3f);
			// Fades the dark backdrop from 0.8 alpha down to clear while the screen slides out.
			SetAlpha(false,0.2f,0.8f,0f);
		}
		public void DrawCryoTard(SpriteBatch pointspritebatch,SpriteFont GameFont,Texture2D SpriteSheet){
			// The location set in the constructor is overwritten on every draw, so this value is
			// what actually gets used.
			CryoGuy.vLocation = new Vector2(60f,450f);
			// Draws the backdrop with this object's fade alpha, so it dims and clears in step with
			// SetAlpha.
			ScreenFade.ForceDrawFade(pointspritebatch,SpriteSheet,fAlpha);
			CryoGuy.Draw(pointspritebatch,SpriteSheet,
				CryoGuy.vLocation +
				new Vector2(LerperForScreen.Value,0f)
				,CryoGuy.scale,0f,true);
			// The four localized lines sit at fixed heights and share the slide offset, so they
			// move as one block.
			TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(2173),4f,
				new Vector2(512,120f + LerperForScreen.Value),Color.White,1f,GameFont,pointspritebatch,true,true);
			TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(2174),4f,
				new Vector2(512,180f + LerperForScreen.Value),Color.White,1f,GameFont,pointspritebatch,true,true);
			TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(2175),4f,
				new Vector2(512,250f + LerperForScreen.Value),Color.White,1f,GameFont,pointspritebatch,true,true);
			TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(2176),4f,
				new Vector2(512,300f + LerperForScreen.Value),Color.White,1f,GameFont,pointspritebatch,true,true);
			framedbuttons[0].DrawButton(pointspritebatch,SpriteSheet,GameFont,SpriteSheet,
				pointspritebatch,
				new Vector2(0f,LerperForScreen.Value),
				SEngine.Sengine.UltraWideSreenDownardsMultiplier);
			framedbuttons[1].DrawButton(pointspritebatch,SpriteSheet,GameFont,SpriteSheet,
				pointspritebatch,
				new Vector2(0f,LerperForScreen.Value),
				SEngine.Sengine.UltraWideSreenDownardsMultiplier);
		}
	}
}
