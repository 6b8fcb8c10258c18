/*
 * Builds, updates and draws the menu's two button sets. The first is the bottom row of mode tabs
 * in framedbuttons; the second is the page of sub-menu buttons in submenubuttons, which may sit
 * inside a scroller. Each frame, UpdateMenuButtons feeds taps to both sets, and an active button
 * calls DoButtonAction, which mostly just sets NextMenuState. While menustate differs from
 * NextMenuState, UpdateMenuButtons calls TransitionOnButtons, which copies NextMenuState into
 * menustate and builds that page. DrawMenuButtons reads the same shared state (ScrollerActive,
 * ScrollerOffsetForTransitions, the crown array) to draw the status bar, then the sub-menu, then
 * the tabs on top.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;


namespace PixelDice
{

	public partial class Game1:Game
	{
		/// <summary>
		/// Replaces framedbuttons with a fresh tab row at 90% of the reference height. A player
		/// with no completed levels and at most one unlocked level in area 0 gets only Quests and
		/// Options, at 13% and 33% of the reference width. Everyone else gets four tabs at 13%,
		/// 33%, 53% and 73%: Quests, a Monsters tab held in the variable heroes, Options, and More.
		/// </summary>
		public void SetUpModeButtons()
		{
			framedbuttons = new List<FramedButton>();
			
			FramedButton quests = new FramedButton(ButtonResult.Quests,new Vector2(Game1.ReferenceScreenRes.X*0.13f,Game1.ReferenceScreenRes.Y*0.9f),
													true,0,1,true,0,true,false,false,true,localplayer);
			framedbuttons.Add(quests);
			if(Player.CompletedLevelsPerArea[0]==0 && Player.UnlockedLevelsPerArea[0]<=1)
			{



				FramedButton options = new FramedButton(ButtonResult.Options,new Vector2(Game1.ReferenceScreenRes.X*0.33f,Game1.ReferenceScreenRes.Y*0.9f),
													true,0,1,true,0,true,false,false,true,localplayer);
				framedbuttons.Add(options);

			}
			else
			{
				FramedButton heroes = new FramedButton(ButtonResult.Monsters,new Vector2(Game1.ReferenceScreenRes.X*0.33f,Game1.ReferenceScreenRes.Y*0.9f),
													true,0,1,true,0,true,false,false,true,localplayer);
				framedbuttons.Add(heroes);


				FramedButton options = new FramedButton(ButtonResult.Options,new Vector2(Game1.ReferenceScreenRes.X*0.53f,Game1.ReferenceScreenRes.Y*0.9f),
													true,0,1,true,0,true,false,false,true,localplayer);
				framedbuttons.Add(options);

				FramedButton monsters = new FramedButton(ButtonResult.More,new Vector2(Game1.ReferenceScreenRes.X*0.73f,Game1.ReferenceScreenRes.Y*0.9f),
													false,0,1,true,0,true,false,false,true,localplayer);
				framedbuttons.Add(monsters);
			}


			
			// The loop variable is named quest, but it visits every tab, giving each the same
			// scale and a DrawRect width of 30.
			foreach(FramedButton quest in framedbuttons)
			{
				quest.scale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
				quest.DrawRect.Width = 30;
			}

			// Quests starts as the highlighted tab; ToggleAllOffExceptThis needs framedbuttons
			// filled, so it must come after the loop.
			ToggleAllOffExceptThis(ButtonResult.Quests);



			// This if has no braces and governs only the heading call below it, so the heading is
			// left alone while the menu is heading to Options.
			if(NextMenuState!= MenuState.Options)

			ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
		}

		/// <summary>
		/// Creates the crown and tick sprites and pushes the sub-menu off screen. It then sets
		/// menustate and NextMenuState to the same value, so UpdateMenuButtons starts no transition
		/// for this setup. Only option 0 builds anything further; any other value leaves an empty
		/// framedbuttons and both states at SetUpScreen.
		/// </summary>
		public void SetUpMenuButtons(int Main_Heroes_Monsters_Option)
		{
			GreyCrown = new GameObject();
			GreyCrown.DrawtoRectangle = true;
			// The grey and gold crowns are 13x6 cells on the sheet, 7 pixels apart vertically; the
			// gold one is drawn at twice the scale and tinted.
			GreyCrown.DrawRect = new Rectangle(477,253,13,6);
			GreyCrown.SetDrawOriginToCentre();
			GreyCrown.scale = 1f;
			GreyCrown.SetAllColours(1,1,1);
			GreyCrown.SetAlpha(false,0,5,0.5f);


			GoldCrown = new GameObject();
			GoldCrown.DrawtoRectangle = true;
			GoldCrown.DrawRect = new Rectangle(477,260,13,6);
			GoldCrown.SetDrawOriginToCentre();
			GoldCrown.scale = 2f;
			GoldCrown.SetAllColours(0.8f,0.7f,0);


			GreyTick = new GameObject();
			GreyTick.DrawtoRectangle = true;
			GreyTick.DrawRect = new Rectangle(96,688,16,16);
			GreyTick.SetDrawOriginToCentre();
			GreyTick.scale = 2f;
			GreyTick.SetAllColours(0.3f,0.3f,0.3f);
			GreyTick.SetAlpha(false,0,0.5f,0.5f);

			LerpSubMenuOffScreen(false,false,true,false);
			menustate = MenuState.SetUpScreen;
			NextMenuState = MenuState.SetUpScreen;

		
				// Emptied here, and for option 0 replaced again by SetUpModeButtons.
				framedbuttons = new List<FramedButton>();
				if(Main_Heroes_Monsters_Option==0)//quests
				{
					// Computes the percent array before the tabs are built.
					CharactersUnlockedCalculator.CreatePercentArray(localplayer);
					SetUpModeButtons();
					menustate = MenuState.Quests;
					NextMenuState = MenuState.Quests;
					ToggleAllOffExceptThis(ButtonResult.Quests);
					submenuscroller = new FramedButtonScroller();
					// The window starts at half the reference width and 20 units down, is the full
					// reference width wide and 77% of the reference height tall; a 1000x600
					// reference would give (500, 20, 1000, 462).
					submenuscroller.SetNewScrollWindow(new Rectangle((int)(Game1.ReferenceScreenRes.X*0.5f),20,(int)Game1.ReferenceScreenRes.X,(int)(Game1.ReferenceScreenRes.Y*0.77f)));
					LerpSubMenuOffScreen(false,false,true,false);
				}


		}
		
		/// <summary>
		/// Starts a fade and queues HuntingGroundsSetUp as the next game state, with a new manager
		/// ready for it.
		/// </summary>
		public void TransitionToHuntingGrounds()
		{
			screenfade.BeginFade(true);
			nextgamestate = GameState.HuntingGroundsSetUp;
			huntinggroundsmanager = new HuntingGroundsManager();
		}
		/// <summary>
		/// Rebuilds the sub-menu page. Value 0 delegates to SetUpQuestButtons, 1 builds a scrolling
		/// hero list, and 2 builds a single ConvertMonsters button. Any other value, such as the 3
		/// passed for Options, leaves submenubuttons empty and ScrollerActive false.
		/// </summary>
		public void setupsubmenubuttons(int quests_heroes_Monsters)
		{
			ScrollerActive = false;
			submenubuttons = new List<FramedButton>();
			submenuscroller = new FramedButtonScroller();
			if(quests_heroes_Monsters==0)//quests
			{
				SetUpQuestButtons();

			}
			else if(quests_heroes_Monsters==1)//heroes
			{
				ScrollerActive = true;
				int Counter = 1;
				int HeroCounter = 0;
				// Makes two buttons per hero. Each even i is a HeroSelect for hero HeroCounter and
				// then advances the counter; each odd i is a CustomizeCharacter for the hero just
				// made. For example, i=0 gives select for hero 0, i=1 gives customize for hero 0,
				// and i=2 gives select for hero 1.
				for(int i = 0;i<Game1.TotalNumberOfHeroes*2;i++)
				{
					// Counter starts at 1, so with a ScreenRatioUpwardsMultiplier.Y of 1 the first
					// row sits at 17% of the reference height and each later row 7% lower.
					FramedButton HeroSelect = new FramedButton(ButtonResult.HeroSelect,new Vector2(Game1.ReferenceScreenRes.X*0.75f,
				                                                                   Game1.ReferenceScreenRes.Y*0.1f+
				                                                     Game1.ReferenceScreenRes.Y*(0.07f*Counter*ScreenRatioUpwardsMultiplier.Y)),
				                                                 false,0,1,true,i+1,false,true,false,true,localplayer);
					HeroSelect.ButtonText.scale = 3;

					// True for odd i; the remainder is compared against a float literal.
					if(i%2==1f)
					{
						HeroSelect.ButtonText.scale = 2.5f;
						HeroSelect.HeroIndex = HeroCounter-1;
						HeroSelect.buttonresult = ButtonResult.CustomizeCharacter;
					}

					else{
					HeroSelect.HeroIndex = HeroCounter;
					++HeroCounter;
					}
					HeroSelect.GetButtonString(localplayer);
					HeroSelect.DrawOrigin = new Vector2(200,20);
					HeroSelect.DrawRect = new Rectangle(0,880,406,48);
					HeroSelect.EaseInSpeed = 0.9f;
					HeroSelect.EaseOutSpeed = 0.8f;



					submenubuttons.Add(HeroSelect);
					++Counter;
				}
				submenuscroller.SetNewScrollWindow(new Rectangle((int)(Game1.ReferenceScreenRes.X*0.5f),20,(int)Game1.ReferenceScreenRes.X,(int)(Game1.ReferenceScreenRes.Y*0.77f)));
				LerpSubMenuOffScreen(false,false,true,false);

				// At two buttons per hero, fewer than 8 buttons means fewer than four heroes, and
				// then scrolling is locked.
				if(submenubuttons.Count<8)
				{
					submenuscroller.LockScroller();
				}
			}
			else if(quests_heroes_Monsters==2)//monsters
			{


			

				// Starts at 175% of the reference height, below the reference screen area.
				FramedButton MonsterPedia = new FramedButton(ButtonResult.ConvertMonsters,new Vector2(Game1.ReferenceScreenRes.X*0.25f,Game1.ReferenceScreenRes.Y*1.75f),
				                                                    false,0,1,true,0,true,false,false,true,localplayer);
				MonsterPedia.GetButtonString(localplayer);
				MonsterPedia.ButtonText.scale = 3f;
				MonsterPedia.EaseInSpeed = 0.3f;
				MonsterPedia.EaseOutSpeed = 0.7f;



				submenubuttons.Add(MonsterPedia);
			}

		}
		/// <summary>
		/// Fills Levels_new_AllMonstersSeen_AllMonstersCaptured with one entry per available level
		/// id above -1, and these entries are later drawn on the quest list. An entry is 2 when
		/// every listed monster has a seen/captured value of at least 1, otherwise 1 when none is
		/// -2, otherwise 0. For example, values {2,1} give 2, {1,0} give 1 and {-2,3} give 0.
		/// Monster ids past MonstersSeenOrCaptured are skipped, so a level with none in range gets
		/// 2.
		/// </summary>
		public void SetUpCrownArray()
		{
		    int Count = 0;int i;
		    for(i = 0;i<localplayer.CurentlyAvailableLevels.Length;i++)
		    {
		        if(localplayer.CurentlyAvailableLevels[i]>-1)
		        ++Count;
		    }
		   
		    Levels_new_AllMonstersSeen_AllMonstersCaptured = new int[Count];
		    // Reads the first Count entries of CurentlyAvailableLevels, not only the ones counted
		    // above.
		    for(i = 0;i<Count;i++)
		    {
		        
		        bool NoNewMonsters = true;
		        bool AllMonstersSeen = true;
		        for(int j = 0;j<MonsterData.MonsterIndexesByLevel[localplayer.CurentlyAvailableLevels[i]].Length;j++)
		        {
					if(MonsterData.MonsterIndexesByLevel[localplayer.CurentlyAvailableLevels[i]][j]<localplayer.MonstersSeenOrCaptured.Length)
					{
			            if(localplayer.MonstersSeenOrCaptured[MonsterData.MonsterIndexesByLevel[localplayer.CurentlyAvailableLevels[i]][j]]==-2)
			                NoNewMonsters = false;
			            if(localplayer.MonstersSeenOrCaptured[MonsterData.MonsterIndexesByLevel[localplayer.CurentlyAvailableLevels[i]][j]]<1)
			                AllMonstersSeen = false;
					}
		        }
		        if(AllMonstersSeen)
		        {

		            Levels_new_AllMonstersSeen_AllMonstersCaptured[i] = 2;
		        }
		        else if(NoNewMonsters)
		        {
		            Levels_new_AllMonstersSeen_AllMonstersCaptured[i] = 1;
		        }
				else
				{

					Levels_new_AllMonstersSeen_AllMonstersCaptured[i] = 0;
				}
		    }
		    
		}
		/// <summary>
		/// The parameter localplayer hides the field of the same name, so every localplayer in this
		/// method is the caller's player.
		/// </summary>
		public void UpdateMenuButtons(Player localplayer)
		{

		    
			// On the Monsters page (when not viewing locations) and on the first Options page,
			// back acts like the Quests tab. Only those cases clear BackbuttonPressed, and they
			// run only while inOptionsOrMonstersPage is set.
			if(localplayer.playerinput.BackbuttonPressed)
			{
				if(menustate == MenuState.Monsters)
				{
					if(!monsterpedia.monsterpedialocation.ViewingLocations)
						if(inOptionsOrMonstersPage)
						{
							DoButtonAction(ButtonResult.Quests,0,localplayer);
							localplayer.playerinput.BackbuttonPressed = false;
							
							PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
						}
						
				
				}
				else if(menustate == MenuState.Options)
				{
					if(!viewingSecondaryOptionsPage)
						if(inOptionsOrMonstersPage)
						{
							PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
							DoButtonAction(ButtonResult.Quests,0,localplayer);
							localplayer.playerinput.BackbuttonPressed = false;
						}
				}
				

			}
			// When the customization offset lands exactly on (0,600) this frame, the dice shown
			// are swapped. If a party-select swap is pending, monster dice are shown and
			// ActiveMenuDice_Player_Monster_MonsterSelect becomes 2. Otherwise player dice are
			// shown and the value becomes 1.
			if(Customization_VerticalOffsetTarget!=Customization_VerticalOffset)
			{
				MathStuff.LerpVector(DeltaTime*2,0.6f,0.6f,ref Customization_VerticalOffsetLerpTimer,Customization_VerticalOffsetTarget,ref Customization_VerticalOffset);
				
				//lerp  our customizer offscreen
				if(Customization_VerticalOffsetTarget==Customization_VerticalOffset)
					if(Gamedice !=null)
					{
					if(Customization_VerticalOffset == new Vector2(0,600f))
		           if(this.AllowVerticalHUDToAutoReturn == true)
					{
						if(DiceLerpingToChangeDiceForMonsterInPartySelect)
						{
							// A BondNewMonster overlay picks the dice by
							// MonsterID_SelectedInPartSwapViewer; any other overlay picks them by
							// the pet list index.
							if(upgradeoverlay.UpgradeOverLayType == UpgradeBtnResult.BondNewMonster)
							{	
								SetMonsterDiceForMenu(MonsterID_SelectedInPartSwapViewer,false);
							}
							else
							{
								    
								SetMonsterDiceForMenu(MinsterIndex_FromPetMonsterList_SelectedinSwapViewer,false,true);
							}
							SetCustomizationHUD(true,false,false);
							DiceLerpingToChangeDiceForMonsterInPartySelect = false;
							ActiveMenuDice_Player_Monster_MonsterSelect = 2;
						}else
						{
							ActiveMenuDice_Player_Monster_MonsterSelect = 1;
							SetMonsterDiceForMenu(0,true);
							SetCustomizationHUD(true,false,false);
					
							if(HeroSelectedForCustomizationRatherThanMonster)
							{
								HeroSelectedAndTransitionComplete = true;
								// Copies the hero's active dice types into Gamedice slot by slot
								// and rolls each 1 to 6, so Gamedice needs at least as many
								// entries as ActiveDiceList.
								for(int i =0;i<localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList.Length;i++)
								{
									Gamedice[i].dicetype = localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList[i];
									Gamedice[i].SetUpRoll(Rnd,1,6);
								}
							}
							else
							{
								
								HeroSelectedAndTransitionComplete = false;
								// Calls SetMonsterDiceForMenu(8,true) once for every pet marked
								// SelectedForSwap.
								for(int i = 0;i<localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length;i++)
								{
									if(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].SelectedForSwap)
									{
										SetMonsterDiceForMenu(8,true);
									}
								}
								
							}
					}
					}
				}
			}
			if(ScrollerOffsetForTransitionsTarget!=ScrollerOffsetForTransitions)
			{
				MathStuff.LerpVector(DeltaTime*2,0.6f,0.6f,ref ScrollerOffsetForLerpTimer,ScrollerOffsetForTransitionsTarget,ref ScrollerOffsetForTransitions);
			}
		    // The scroller is only updated once the transition has settled. A nonzero result adds
		    // this frame's vertical drag to a running total; beyond 20 units either way,
		    // TouchTimeStamp is set to 3. The total resets whenever no drag is active.
		    if(menustate== NextMenuState && ScrollerActive)
			{
					//dragActive we build into the scroller;
					if(submenuscroller.UpdateScroller(submenubuttons,DragActive,DragVectorThisFrame)!=0){
						TotalDistanceMen8uDragged+=DragVectorThisFrame.Y;
						if(Math.Abs(TotalDistanceMen8uDragged)>20)
					    TouchTimeStamp = 3;}
					if(!DragActive)
					    TotalDistanceMen8uDragged = 0;

			}else
			{
					if(submenubuttons!=null)
						foreach(FramedButton button in submenubuttons)
					{
						button.UpdateButton(MultiTouchTapArray,DeltaTime);
					}
					

			}
		    // Any NextMenuState set by a button during a frame is committed on the next update.
		    if(menustate!= NextMenuState)
		    {
		           TransitionOnButtons();
		    }
		    
				if(framedbuttons!=null)
				foreach(FramedButton button in framedbuttons)
				{
					// Tabs move with twice the status bar offset. A tap acts only when the menu
					// has settled, no zoom back to the map is pending, and the status bar offset
					// is 0.
					bool Active = button.UpdateButton(MultiTouchTapArray,DeltaTime,new Vector2(0,menustatusbar.Offset*2));
					if(Active)
					{
						if(menustate == NextMenuState)
						if(!WorldMap.ForceZoomBackToMap)
						if(!DiceBuilder.ZoomBackToMapFromBuildDice)
				      if(menustatusbar.Offset == 0)
						{
							PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
							DoButtonAction(button.buttonresult,button.LevelIndex,localplayer);
						}
						}
				}
				if(submenubuttons!=null)
				{
					// Converts the release taps into the scroller's space before testing the
					// sub-menu buttons.
					Vector2 [] GottenScrollingArray = submenuscroller.GetTapArrayForScroller(ReleaseTapArray);
					foreach(FramedButton button in submenubuttons)
					{
						if(WorldMap.ActiveAreainWorldMap == WorldMapZone.Arena)
							PVP_GameManager.SetUpPVPLevelSelect(DeltaTime,submenubuttons);
						
						
		                bool Active = button.UpdateButton(GottenScrollingArray,DeltaTime,Vector2.Zero,true);
		                if(Active)
		                {
		                    if(menustate == NextMenuState)
		                    {
								if(WorldMap.ForceZoomBackToMap)
								Active = false;
								if(DiceBuilder.ZoomBackToMapFromBuildDice)
									Active = false;
							
		                        // Fires only when the transition offset is exactly zero. The tap
		                        // locations this button used are removed from ReleaseTapArray
		                        // before its action runs.
		                        if(Active && ScrollerOffsetForTransitions == Vector2.Zero)
		                        {
		                            submenuscroller.RemoveTapLocationsFromArray(ReleaseTapArray,GottenScrollingArray);
									DoButtonAction(button.buttonresult,button.LevelIndex,localplayer);
								}
							}
						}
					}
				}





		}
/// <summary>
/// Commits NextMenuState and builds that page. Quests rebuilds the crown array, the world map and
/// the daily dungeon button; SelectHero slides the status bar and tabs away. Heroes, Monsters and
/// Options each rebuild submenubuttons, and Options does so with an empty list.
/// </summary>
public void TransitionOnButtons()
{
	menustate = NextMenuState;
	SetCustomizationHUD(false,false,false);
	if(NextMenuState == MenuState.Quests)
	{
		SetUpCrownArray();
		SetLogoLerp(true,false);
		worldmap.ResetForMenu(localplayer,partyportraits,this);
		
		ClearScreenColour.SetForQuests(scrollingbackgroundformenu);
				dailydungeon.ActivateDailyDungeonButton(true,localplayer);
	
	}
	else if(NextMenuState == MenuState.SelectHero)
	{
		
		menustatusbar.LerpStatusBarOffScreen(true);	
		TransitionButtonsBakToOrigin(framedbuttons);
	}else
	if(NextMenuState == MenuState.Heroes)
	{

		setupsubmenubuttons(1);
		SetUpHeroesPage();
		ClearScreenColour.SetForHeroes();
		scrollingbackgroundformenu.SetColourMode(NextMenuState);
		
	}
	else if(NextMenuState == MenuState.Monsters)
	{	

		setupsubmenubuttons(2);
		SetUpMonstersForMenu(0,true,false);
		ClearScreenColour.SetForMonsterpedia(scrollingbackgroundformenu);
		
		SetMonsterPediaPageButtons(true,false,true);
		
		
	}
	else if(NextMenuState == MenuState.HuntingGrounds)
	{
		scrollingbackgroundformenu.SetColourMode(NextMenuState);
	}
	else if(NextMenuState == MenuState.Options)
	{
		setupsubmenubuttons(3);
	}
}
		/// <summary>
		/// Central handler for every menu button.
		/// </summary>
		public void DoButtonAction(ButtonResult buttonresult,int LevelIndex,Player player)
		{
			
			// Leaving the Heroes page through any button other than Heroes, CustomizeCharacter or
			// HeroSelect saves this.localplayer with slot argument 0 and fades the painted
			// character.
			if(buttonresult!= ButtonResult.Heroes)
			if(menustate == MenuState.Heroes)
			if(buttonresult!=ButtonResult.CustomizeCharacter)
			if(buttonresult!=ButtonResult.HeroSelect)
			{
				
				SaveLoad.SaveThisPlayer(this.localplayer,0);
			
				
				paintedcharacter.SetAlpha(true,0.3f,0,0);
				HeroCustomizationActive = false;

			}
			if(buttonresult==ButtonResult.CustomizeCharacter)
			{
					
				paintedcharacter.SetAlpha(true,0.2f,0,0);
			}
			else if(buttonresult==ButtonResult.StartHuntingGroundsMode)
			{
				TransitionToHuntingGrounds();
			}
			// Every button except Quests and More hides the daily dungeon button and the logo.
			if(buttonresult!=ButtonResult.Quests)
			if(buttonresult!=ButtonResult.More)
			{	dailydungeon.ActivateDailyDungeonButton(false,localplayer);
			    SetLogoLerp(false,false);
			}
			if(buttonresult ==ButtonResult.StartLevel || 
			   buttonresult==ButtonResult.StartLevel_Special_GateUnlocked ||
			   buttonresult == ButtonResult.StartLevelPVP)
			{
				// Level starts do nothing while any tutorial mode is active.
				if(tutorialmode == ActiveTutorialMode.None)
				{
					Game1.RiskyTowerActive = false;
                    RiskyTowerResumed = false;
					if(buttonresult == ButtonResult.StartLevelPVP)
						PVP_Active = true;
					else{
						PVP_Active = false;
						    if(WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
							{
								Game1.RiskyTowerActive = true;
                                RiskyTowerResultsManager.PlayerIDSelectedBeforeEnteringTower = SelectedLocalPlayerID;
                                PixelDice.RiskyTower.RiskyTower_MonsterData.ResetRiskyTowerMonsterArray();
                                PixelDice.RiskyTower.RiskyTowerController.SetUpHeroesForRiskyTower(localplayer,ref SelectedLocalPlayerID);
                                PixelDice.RiskyTower.RiskyTowerController.SetActiveHeroForTowerOnStartingGame(localplayer,ref SelectedLocalPlayerID);

								// On the Risky Tower, a LevelIndex of 2 marks the run as resumed.
								if(LevelIndex == 2)
								{
										RiskyTowerResumed = true;
								}

                                
							}
					}

				PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
				ActiveevelNow = LevelIndex;
				int AreaNumber = LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap);
				if(AreaNumber<0)AreaNumber = 0;
				// The area adds a hundreds offset, so LevelIndex 7 in area number 3 gives 307 with
				// a modifier of 300; a negative area number counts as 0.
				ActiveevelNow += AreaNumber*100;
				
				// True only for the DailyDungeon zone, and cleared by any other start.
				GameFlags.InNetherRealmLegendOfEvil = WorldMap.ActiveAreainWorldMap == WorldMapZone.DailyDungeon;
				ActiveLevelAreaModifier = AreaNumber*100;
				
					ScreenFade.ForceColorToBlack = true;
					screenfade.BeginFade(true);
						// The fade leads to the shop first when ShopAvailable is set, and straight
						// to the game otherwise.
						if(ShopAvailable)
							nextgamestate = GameState.ShopSetUp;
						else
							nextgamestate = GameState.GameSetUp;
					FromChanceScreen = false;
					WorldMap.ViewingOverWorldTown = false;
				}
			}else if(buttonresult == ButtonResult.CustomizeCharacter)
		{
				// This runs before SelectedLocalPlayerID changes, so it affects the previously
				// selected hero.
				localplayer.heroes[SelectedLocalPlayerID].SetAlphaFormenuHealthBar(true);
				// Integer division pairs button indexes with heroes: LevelIndex 2 gives hero 0,
				// and LevelIndex 4 gives hero 1.
				SelectedLocalPlayerID = (LevelIndex-1)/2;
				localplayer.heroes[SelectedLocalPlayerID].Selected = true;
				// Customization only opens when no scroller transition is targeted.
				if(ScrollerOffsetForTransitionsTarget == Vector2.Zero)
				{
					if(upgradeoverlay != null){
					upgradeoverlay.UpgradeOverLayType = UpgradeBtnResult.none;
				}
				PressedCustomize((LevelIndex-1)/2);
				MonsterSwapButtons[0].LerpOffScreen();
			}
		
		}else if(buttonresult == ButtonResult.Quests)
		{
				// Pressing Quests while already on the Quests map does nothing. From the mission
				// list it returns to the map and exits early; from another page it starts a
				// transition back to Quests.
				if(!(NextMenuState == MenuState.Quests && WorldMap.ViewingMapNotQuests))
				{
						if(WorldMap.BackToMapButton!=null)
						{	
							WorldMap.BackToMapButton.LerpOffScreen();
							// Snaps the back-to-map button's position and target to its active
							// location after starting its lerp.
							WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
							WorldMap.BackToMapButton.TargetLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
						}

					if(NextMenuState == MenuState.Quests && WorldMap.ViewingMapNotQuests == false)
					   {
							worldmap.GoBackFromMissionsToMap(this,localplayer,partyportraits);
							ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
						   return;
						}
						else
						{
						
					    LerpMosnstersOnOrOffSCreen(false,true);
					    ToggleAllOffExceptThis(buttonresult);
					    NextMenuState = MenuState.Quests;
					    TransitionButtonsBakToOrigin(submenubuttons);
						ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
						}
				}
		}
			else if(buttonresult == ButtonResult.Heroes)
			{
			    if(NextMenuState!=MenuState.Heroes)
			    {
					PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
				    LerpMosnstersOnOrOffSCreen(false,true);
				    ToggleAllOffExceptThis(buttonresult);
				    NextMenuState = MenuState.Heroes;
					paintedcharacter.SetAlpha(false,1f,0,1f);
				    TransitionButtonsBakToOrigin(submenubuttons);
			    }
			}
			else if(buttonresult == ButtonResult.Monsters)
			{
				// Repeated presses while already heading to Monsters are ignored, and the flag
				// that enables back-button handling is set.
				if(NextMenuState!=MenuState.Monsters)
				{
					SetUpMonsterPedia();
					inOptionsOrMonstersPage = true;
				}
			}else if(buttonresult == ButtonResult.Options)
			{
				inOptionsOrMonstersPage = true;
				ActivateOptionsScreen(player);
		    }
			else if(buttonresult == ButtonResult.More)
			{
				PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
				// The web player opens the keyboard controls overlay. Other platforms start the
				// Spring UI state when its debug flag is set, otherwise they open the app store.
				// The state check stops a second press from restarting the fade.
				if(Platform_WebPlayer)
				{
					overlaymode = OverlayMode.KeyboardControlsSetUp;
				}
				else{
					if(DebugFlags.UseSpringUI)
					{
						if(nextgamestate!=GameState.SpringUISetUp)
						{
							nextgamestate = GameState.SpringUISetUp;
							screenfade.BeginFade(true);
						}
					}
					else
					{
					SEngine.AppStoreLinker.OpenAppStore(SEngine.ExternalLinks.SpecificAppStore);

					}
				}
		    }
		}
		/// <summary>
		/// Monsters are always lerped, but the options page is only built and selected when not
		/// already heading there.
		/// </summary>
		public void ActivateOptionsScreen(Player player)
		{
			LerpMosnstersOnOrOffSCreen(false,true);
		    if(NextMenuState!=MenuState.Options)
		    {
		        SetUpOptions(player);
		        ToggleAllOffExceptThis(ButtonResult.Options);
		        NextMenuState = MenuState.Options;
		        
		    }
		}

		/// <summary>
		/// Sets the heading, tab and next state for the monster page. It also creates three action
		/// buttons placed between 3.15 and 3.35 reference widths to the left of the screen.
		/// </summary>
		internal void SetUpMonsterPedia()
		{
			ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.MonsterPedia);
			ToggleAllOffExceptThis(ButtonResult.Monsters);
			NextMenuState = MenuState.Monsters;
			TransitionButtonsBakToOrigin(submenubuttons);
			MonsterpediaButtons = new FramedButton[3];
			MonsterpediaButtons[0] = new FramedButton(ButtonResult.MonsterPediaSellCapturedMonster,new Vector2(Game1.ReferenceScreenRes.X*-3.15f,Game1.ReferenceScreenRes.Y*0.7f),false,2,0.7f,true,0,true,false,false,true,localplayer);
			MonsterpediaButtons[1] = new FramedButton(ButtonResult.MonsterPediaChanceCapturedMonster,new Vector2(Game1.ReferenceScreenRes.X*-3.35f,Game1.ReferenceScreenRes.Y*0.7f),false,2,0.7f,true,0,true,false,false,true,localplayer);
			MonsterpediaButtons[2] = new FramedButton(ButtonResult.MonsterPedia_BuyMonster,new Vector2(Game1.ReferenceScreenRes.X*-3.25f,Game1.ReferenceScreenRes.Y*0.5f),false,2,0.7f,true,0,true,false,false,true,localplayer);
		}

		/// <summary>
		/// Accepts null. ScrollerActive is cleared even when the list is null.
		/// </summary>
		internal void TransitionButtonsBakToOrigin(List<FramedButton> framedbuttonsforfunction)
		{
			if(framedbuttonsforfunction!=null)
				foreach(FramedButton button in framedbuttonsforfunction)
				{
					button.LerpOffScreen();
					button.SetEaseInandOutToDefaults();
				}
			ScrollerActive = false;
		}

		/// <summary>
		/// Needs framedbuttons to be non-null. Every tab whose result matches is enlarged to 6.5
		/// with text scale 4.3. All others are shrunk to 5.59, stop flashing, and have their text
		/// alpha and colours reset.
		/// </summary>
		public void ToggleAllOffExceptThis(ButtonResult buttonresult)
		{
			foreach(FramedButton button in framedbuttons)
			{
				if(button.buttonresult == buttonresult)
				{
					button.ToggledOn = true;
					button.scale = 6.5f;
					button.ButtonText.scale = 4.3f;
					button.SetButtonType(true);
				}
				else
				{
					button.ToggledOn = false;
					button.FlashingText = false;
					button.scale = 5.59f;
					button.ButtonText.SetAlpha(true,0.4f,1,1);
					button.ButtonText.scale = 4f;
					button.SetButtonType(true);
					button.ButtonText.SetColours(true,0.3f,1,1,1,1,1,1);
				}
			}
		}

		/// <summary>
		/// Draws in order so the tabs end up above the sub-menu and status bar. The tabs use the
		/// same status-bar offset that UpdateMenuButtons applies when testing them.
		/// </summary>
		public void DrawMenuButtons()
		{
			menustatusbar.DrawMenuStatusBar(AssetContainer.pointspritebatchtoplayer,GameFont,HUDSheet,localplayer,SelectedLocalPlayerID,AssetContainer.SpriteSheet);
			if(ScrollerActive)
			{
				// The quest list draws with level percentages; any other scrolled page draws with
				// hero unlock percentages.
				if(menustate == MenuState.Quests && !WorldMap.ViewingMapNotQuests)
					submenuscroller.DrawScrollingFramedButtons(submenubuttons,AssetContainer.pointspritebatch,HUDSheet,GameFont,spriteBatch,ScrollerOffsetForTransitions,true,
					                                           LevelUnlocksPercentComplete,localplayer,AssetContainer.SpriteSheet,menustate,Levels_new_AllMonstersSeen_AllMonstersCaptured);
				else
					submenuscroller.DrawScrollingFramedButtons(submenubuttons,AssetContainer.pointspritebatch,HUDSheet,GameFont,spriteBatch,ScrollerOffsetForTransitions,false,
					                                           CharactersUnlockedCalculator.HeroUnlocksPercentComplete,localplayer,AssetContainer.SpriteSheet,menustate,Levels_new_AllMonstersSeen_AllMonstersCaptured);
			}
			else if(submenubuttons!=null)
			{
				foreach(FramedButton button in submenubuttons)
				{
					button.DrawButton(AssetContainer.pointspritebatch,AssetContainer.SpriteSheet,GameFont,AssetContainer.SpriteSheet,spriteBatch,ScrollerOffsetForTransitions,SEngine.Sengine.UltraWideSreenDownardsMultiplier);
				}
			}
			if(framedbuttons!=null)
				foreach(FramedButton button in framedbuttons)
				{
					button.DrawButton(AssetContainer.pointspritebatchtoplayer,AssetContainer.SpriteSheet,GameFont,AssetContainer.SpriteSheet,spriteBatch,new Vector2(0,menustatusbar.Offset*2),SEngine.Sengine.UltraWideSreenDownardsMultiplier);
				}
		}
	}
	}
