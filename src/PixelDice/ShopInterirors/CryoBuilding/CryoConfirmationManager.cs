/*
 * Runs a modal confirm or cancel prompt for the freeze button. Activation resets the state, builds
 * the button pair and the slide lerp, and may flag a nerf warning. Each update passes taps to the
 * buttons; the first press records the choice and starts the slide out. Drawing fades the screen
 * and writes up to four lines chosen from the freeze button's mode. Activate must run before
 * update or draw, because the lerper and buttons are created there. Update returns true once, when
 * the exit slide ends; DidConfirmPurchase then holds the answer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.ShopInterirors.CryoBuilding{
	class CryoConfirmationManager:GameObject{
		public bool IsActive;
		private Shop_Purchase_CancelButtons confirmcancelbuttons;
		private LerpHandler_Float lerper;
		public SwitchHeroDisplay	switchherodisplay;
		/// <summary>
		/// Set by Exit. Further button results are ignored while the prompt slides out.
		/// </summary>
		private bool Exiting;
		public bool DidConfirmPurchase;
		/// <summary>
		/// When true, switchherodisplay exists and its strings replace the mode text in Draw.
		/// </summary>
		public bool IsShowingConfirmNerfMonster;
		public CryoConfirmationManager(){
			IsActive = false;
		}
		public void ActivateCryoConfirmationManager(Player localplayer,
			FreezeButton freezebutton,int SelectedLocalPlayerID,
			int SelectedMonsterToDefrostID){
			DidConfirmPurchase = false;
			SetAlpha(false,0.2f,0f,0.8f);
			Exiting = false;
			lerper = new LerpHandler_Float();
			// Exit replaces these endpoints. Update closes the prompt only when the target is
			// negative and the value has reached it.
			lerper.SetLerp(true,0f,-768f,3f);
			confirmcancelbuttons = new Shop_Purchase_CancelButtons();
			confirmcancelbuttons.setUpNewPurchaseCancel(true,false,localplayer,680f,false);
			confirmcancelbuttons.SwapButtonsToConfirmCancel();
			IsActive = true;
			IsShowingConfirmNerfMonster = false;
			// The nerf warning applies only to unfreeze or swap, and only when the hero-swap check
			// says the monster would be nerfed.
			if(freezebutton.IsUnfreeze || freezebutton.IsSwap){
				if(SwitchHeroDisplay.IsPlayerTryingToSwapHero_andMonsterWillBenerfed(
					localplayer,SelectedLocalPlayerID,SelectedMonsterToDefrostID)){ 
					IsShowingConfirmNerfMonster = true;
					switchherodisplay = new SwitchHeroDisplay();
				}
			}
		}
		public bool UpdateCryoConfirmationManager(float DeltaTime,
			Vector2[] MultiTouchTapArray,Player localplayer,
			SpriteFont GameFont,FreezeButton freezebutton){
			bool ReturnVal = false;
			ButtonResult outresult;
			if(confirmcancelbuttons.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray,DeltaTime,out outresult,localplayer,Vector2.Zero)){
				if(!Exiting){
					if(outresult == ButtonResult.PurchaseScreen_Cancel){
						DidConfirmPurchase = false;
						Exit();
					}
					else{
						// Any result other than cancel counts as a confirmation.
						DidConfirmPurchase = true;
						Exit();
					}
				}
			}
			lerper.UpdateLerpHandler(DeltaTime);
			// The Exiting check keeps the entry slide from closing the prompt. Because the test
			// uses exact equality, the lerper must land exactly on its target.
			if(Exiting && lerper.TargetValue  < 0 && lerper.Value == lerper.TargetValue){
				IsActive = false;
				ReturnVal = true;
			}
			return ReturnVal;
		}
		private void Exit(){
			Exiting= true;
			lerper.SetLerp(false,-768f,0,4f);
			SetAlpha(true,0.2f,0,0);
		}
		public void DrawCryoConfirmationManager(SpriteBatch pointspritebatchtoplayer,
			Texture2D SpriteSheet,SpriteFont GameFont,FreezeButton freezebutton){
			Vector2 lerpoffset = new Vector2(0,lerper.Value);
			ScreenFade.ForceDrawFade(pointspritebatchtoplayer,SpriteSheet,0.8f,Vector2.Zero);
			string LineA = " ";
			string LineB = " ";
			string LineC = " ";
			string LineD = " ";
			// Swap is checked before unfreeze. A plain freeze leaves all four lines as single
			// spaces.
			if(freezebutton.IsSwap){
				LineA = SEngine.Localization.Localization.GetText(2261) + " " + freezebutton.FrozenMonsterName;
				LineB = SEngine.Localization.Localization.GetText(2262) + " " + freezebutton.MonsterThatCanBeFrozenName;
				LineC = SEngine.Localization.Localization.GetText(2263);
			}
			else if(freezebutton.IsUnfreeze){
				LineA = SEngine.Localization.Localization.GetText(2261) + " " + freezebutton.FrozenMonsterName;
				LineB = SEngine.Localization.Localization.GetText(2271) + " " + 
					freezebutton.HeroName + "'s" + SEngine.Localization.Localization.GetText(2272);
				LineC = SEngine.Localization.Localization.GetText(2264);
				LineD = SEngine.Localization.Localization.GetText(2265);
			}
			if(IsShowingConfirmNerfMonster){
				TextFunctions.DrawJustifiedText("Warning!!",5f,new Vector2(512,60) + lerpoffset,Color.Red,CharacterSelect.FastFlashingLessExtreme.fRed,GameFont,pointspritebatchtoplayer,true,true);
				TextFunctions.DrawJustifiedText("Monster Will Have Level amd HP Reduced!",4f,new Vector2(512,120) + lerpoffset,Color.Red,CharacterSelect.FastFlashingLessExtreme.fRed,GameFont,pointspritebatchtoplayer,true,true);
				// The out parameters overwrite all four lines, so the warning text replaces the
				// swap or unfreeze lines.
				switchherodisplay.SetStrings(out LineA,out LineB,out LineC,out LineD);
			}
			TextFunctions.DrawJustifiedText(LineA,5f,new Vector2(512,180) + lerpoffset,Color.White,1f,GameFont,pointspritebatchtoplayer,true,true);
			TextFunctions.DrawJustifiedText(LineB,5f,new Vector2(512,230) + lerpoffset,Color.White,1f,GameFont,pointspritebatchtoplayer,true,true);
			TextFunctions.DrawJustifiedText(LineC,4f,new Vector2(512,330) + lerpoffset,Color.White,1f,GameFont,pointspritebatchtoplayer,true,true);
			TextFunctions.DrawJustifiedText(LineD,4f,new Vector2(512,380) + lerpoffset,Color.White,1f,GameFont,pointspritebatchtoplayer,true,true);
			// While the lerper's target is 0, the buttons are drawn without the slide offset and
			// only the text moves.
			if(lerper.TargetValue == 0){
				lerpoffset = Vector2.Zero;
			}
			confirmcancelbuttons.DrawShop_Purchase_CancelButtons(pointspritebatchtoplayer,GameFont,SpriteSheet,lerpoffset);
		}
	}
}
