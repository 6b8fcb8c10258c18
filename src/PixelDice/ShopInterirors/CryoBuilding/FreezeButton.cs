/*
 * Tracks the selected normal monster and the selected frozen monster and turns the pair into at
 * most one of three modes: freeze (normal only), unfreeze (frozen only) or swap (both). Each
 * select or deselect call clears the modes, sets one from the stored IDs, and calls
 * ActivateNewFreezeButton, which restarts a scale lerp, sets the tint and plays a sound. Update
 * accepts a tap only after the scale reaches exactly 1. Draw sizes the panel and text by the same
 * scale. An unfreeze with no empty slots is drawn in red with warning text and never reports a
 * press.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.ShopInterirors.CryoBuilding{
	class FreezeButton:GameObject{
		private LerpHandler_Float	ScaleLerp;
		private GameObject	ButtonA;
		/// <summary>
		/// -1 means no frozen monster is selected.
		/// </summary>
		private int	SelectedFrozenMonster;
		/// <summary>
		/// -1 means no normal monster is selected.
		/// </summary>
		private int	SelectedNormalMonster;
		public string MonsterThatCanBeFrozenName;
		public bool CanBeFrozen;
		public bool IsSwap;
		public bool IsUnfreeze;
		public bool IsFreeze;
		public string HeroName;
		public string FrozenMonsterName;
		/// <summary>
		/// Set once at construction. It decides whether an unfreeze can be pressed.
		/// </summary>
		private bool	HasEmptySlots;
		public FreezeButton(string _HeroName,bool _HasEmptySlots){
			HasEmptySlots = _HasEmptySlots;
			HeroName = _HeroName;
			IsSwap = false;
			IsUnfreeze = false;
			IsFreeze = false;
			SelectedFrozenMonster = -1;
			SelectedNormalMonster = -1;
			ScaleLerp = new LerpHandler_Float();
			// Until a selection sets a mode, Update skips its tap check and Draw shows nothing.
			ScaleLerp.SetLerp(true,0f,0,2f);
			DrawRect = new Rectangle(370,586,16,23);
			SetDrawOriginToCentre();
			vLocation = Game1.ReferenceScreenRes*0.5f;
			scale = 5f;
			ButtonA = new GameObject();
			ButtonA.DrawRect = Game1.WhitePixelRect;
			ButtonA.SetDrawOriginToCentre();
			MonsterThatCanBeFrozenName = " ";
		}
		public void DeselctNormalMonster(){
			IsSwap = false;
			IsFreeze = false;
			IsUnfreeze = false;
			if(SelectedNormalMonster > -1){
				SelectedNormalMonster = -1;
			}
			if(SelectedFrozenMonster > -1){
				IsUnfreeze = true;
			}
			// None of the modes this call can leave active displays this name; the next
			// SelectNormalMonster overwrites it.
			MonsterThatCanBeFrozenName = SEngine.Localization.Localization.GetText(1413);
			ActivateNewFreezeButton();

		}
		public void SelectNormalMonster(int ArrayIDFromMonsterContainers,string Name){
			IsSwap = false;
			IsFreeze = false;
			IsUnfreeze = false;
			SelectedNormalMonster= ArrayIDFromMonsterContainers;
			// A frozen selection makes this a swap. Otherwise the mode is freeze, even if the ID
			// passed is -1.
			if(SelectedNormalMonster > -1 && SelectedFrozenMonster > -1){
				IsSwap = true;
			}
			else{
				IsFreeze = true;
			}
			MonsterThatCanBeFrozenName = Name;
			ActivateNewFreezeButton();
		}
		public void deselectedfrozenmonster(){
			IsSwap = false;
			IsFreeze = false;
			IsUnfreeze = false;
			SelectedFrozenMonster = -1;
			if(SelectedNormalMonster > -1){
				IsFreeze = true;
			}
			ActivateNewFreezeButton();
		}
		public void selectedfrozenmonster(int FrozenMonsterIDFromFrozenMonstersArray,string _FrozenMonsterName){
			SelectedFrozenMonster = FrozenMonsterIDFromFrozenMonstersArray;
			FrozenMonsterName = _FrozenMonsterName;
			IsSwap = false;
			IsFreeze = false;
			IsUnfreeze = false;
			// The mode depends only on whether a normal monster is already selected.
			if(SelectedNormalMonster == -1){
				IsUnfreeze = true;
			}
			else{
				IsSwap = true;
			}
			ActivateNewFreezeButton();
		}

		public void ActivateSwapButton(){
			// Replaces the lerp without calling SetLerp, tinting or playing a sound.
			ScaleLerp = new LerpHandler_Float();
		}
		public void ActivateNewFreezeButton(){
			ScaleLerp = new LerpHandler_Float();
			// Restarts the scale animation on every selection change. Taps stay ignored until its
			// value equals 1.
			ScaleLerp.SetLerp(true,1f,0,2f);

			// A blocked unfreeze tints the icon red; every other mode resets it to white.
			if( !HasEmptySlots && IsUnfreeze){
				SetAllColours(1f,0.4f,0.4f);
			}
			else{
				SetAllColours(1f,1f,1f);
			}

			Game1.PlaySpecificSoundEffect(SoundEffectType.Menu_SelectSmall_ForWheel);
		}
		public bool UpdateFreeezeButton(float DeltaTime,Vector2[]MultiTouchTapArray){
			bool DidPress = false;
			if(IsFreeze || IsSwap || IsUnfreeze){
				ScaleLerp.UpdateLerpHandler(DeltaTime);
				// Exact equality: if the lerp stops short of 1, taps are never checked.
				if(ScaleLerp.Value == 1f){
					for(int i = 0 ;i< MultiTouchTapArray.Length ;i ++){
						// Entries with X at or below 0 count as empty tap slots. After the first
						// hit, later taps are not checked.
						if(!DidPress && MultiTouchTapArray[i].X > 0){
							// The 280 by 310 area matches the outer panel drawn at full scale.
							DidPress = MathStuff.CheckPointCollision(true,vLocation,1,280,310,MultiTouchTapArray[i]);
						}
					}
				}
			}
			// Overrides any detected tap, so an unfreeze with no empty slots can never be
			// confirmed.
			if(IsUnfreeze && !HasEmptySlots){
				DidPress = false;
			}
			return DidPress;
		}
		public void DrawFreezeButton(SpriteBatch pointpritebatch,Texture2D HUDSheet,SpriteFont GameFont,Texture2D SpriteSheet,Vector2 Offset){
			// Nothing is drawn while the scale is 0, so the button appears to grow from nothing.
			if(ScaleLerp.Value > 0f){
				if(IsFreeze || IsSwap || IsUnfreeze){
					ButtonA.SetAllColours(FramedButton.MainButtonColourPaleBlue.X,FramedButton.MainButtonColourPaleBlue.Y,FramedButton.MainButtonColourPaleBlue.Z);
					// The outer pale rectangle is 280 by 310 and the inner one is 270 by 300,
					// leaving a 5-unit border at full scale.
					ButtonA.Draw(pointpritebatch,SpriteSheet,
						vLocation + Offset
						,new Vector2(280,310) * ScaleLerp.Value,0f,true,Game1.WhitePixelRect,1f,ButtonA.GetColour());
					if( !HasEmptySlots && IsUnfreeze){
						ButtonA.SetAllColours(0.6f,0.3f,0.3f);
					}
					else{
						ButtonA.SetAllColours(FramedButton.MainButtonColourBlue.X,FramedButton.MainButtonColourBlue.Y,FramedButton.MainButtonColourBlue.Z);
					}
					ButtonA.Draw(pointpritebatch,SpriteSheet,
						vLocation + Offset
						,new Vector2( 270,300) * ScaleLerp.Value,0f,true,Game1.WhitePixelRect,1f,ButtonA.GetColour());

					// These defaults are the freeze-mode text. The cost line uses the balance
					// value for freezing.
					string FreeezeString = SEngine.Localization.Localization.GetText(2260);
					string MonsterNameString = MonsterThatCanBeFrozenName;
					string costString = "For " + GameBalanceStats.CryoFreezeCostInCryo;
					string HereString = SEngine.Localization.Localization.GetText(964);
					Color MainColour = Color.White;
					// Freeze keeps the defaults. Swap names both monsters. Unfreeze names the
					// hero's slot, or shows warning text in red when there are no empty slots.
					if(!IsFreeze){
						if(IsSwap){
							FreeezeString = SEngine.Localization.Localization.GetText(2261);
							MonsterNameString = FrozenMonsterName;
							costString = SEngine.Localization.Localization.GetText(2262);
							HereString = MonsterThatCanBeFrozenName;
						}
						else if(IsUnfreeze && HasEmptySlots){
							FreeezeString = SEngine.Localization.Localization.GetText(2270);
							MonsterNameString = FrozenMonsterName;
							costString = SEngine.Localization.Localization.GetText(2271);
							HereString = HeroName + "'s " + SEngine.Localization.Localization.GetText(2272);
						}
						else if(IsUnfreeze && !HasEmptySlots){
							FreeezeString = SEngine.Localization.Localization.GetText(2266);
							MonsterNameString = SEngine.Localization.Localization.GetText(2267);
							costString = SEngine.Localization.Localization.GetText(2268);
							HereString = SEngine.Localization.Localization.GetText(2269);
							MainColour = new Color(1f,0.5f,0.5f);
						}
					}

					// The icon uses scale 5 and the text scale 3, both multiplied by the lerp. Two
					// lines sit above the centre (-120, -87) and two below (97, 132).
					Draw(pointpritebatch,HUDSheet,
						vLocation + Offset
						,5f * ScaleLerp.Value,0f,true);						
					TextFunctions.DrawJustifiedText(FreeezeString,3f * ScaleLerp.Value,
						vLocation  + Offset+ new Vector2(0f,-120),
						MainColour,CharacterSelect.FastFlashingLessExtreme.fRed * ScaleLerp.Value,
						GameFont,pointpritebatch,true,true);
					TextFunctions.DrawJustifiedText(MonsterNameString,3f* ScaleLerp.Value,
						vLocation + Offset + new Vector2(0f,-87),
						Color.White,CharacterSelect.FastFlashingLessExtreme.fRed* ScaleLerp.Value,
						GameFont,pointpritebatch,true,true); 
					TextFunctions.DrawJustifiedText(costString,3f* ScaleLerp.Value,
						vLocation+ Offset + new Vector2(0f,97),
						Color.White,CharacterSelect.FastFlashingLessExtreme.fRed * ScaleLerp.Value,
						GameFont,pointpritebatch,true,true); 
					TextFunctions.DrawJustifiedText(HereString,3f* ScaleLerp.Value,
						vLocation + Offset + new Vector2(0f,132),
						Color.White,CharacterSelect.FastFlashingLessExtreme.fRed * ScaleLerp.Value,
						GameFont,pointpritebatch,true,true); 

				}
			}
		}
	}
}
