/*
 * Runs the overworld for one frame and draws it in layers. Each update passes through the same
 * stages in order: quest rewards, the home town, the hint manager (which, while active, clears
 * input and any drag), release-tap cancelling, rebuilding hint data on request, the hint UI, the
 * map layout and the cinema button. Other code steers it through static flags (CancelReleaseTaps,
 * ForceResetHintData, ForceResetHintDataFromUIBar) and the shared static hint manager. These flags
 * are read and cleared here. Drawing puts the map first and the quest reward screen last, so the
 * reward screen sits on top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.Overworld
{
	class OverworldManager
	{
		/// <summary>
		/// hometownmanager is only created while this is HomeTown, and the update only calls it
		/// under the same test.
		/// </summary>
		internal static OverWorldLocation currentOverworld = OverWorldLocation.HomeTown;
		
		public WorldLayoutManager layoutmanager;
			
		/// <summary>
		/// Once set, this is set again every frame while any touch location has X &gt;= 0, so
		/// release taps stay blocked until every finger lifts.
		/// </summary>
		internal static bool CancelReleaseTaps = false;
		internal static bool ForceResetHintData = false;
		internal static bool ForceResetHintDataFromUIBar = false;
		/// <summary>
		/// Static and created once, so hint state carries over when a new OverworldManager is
		/// built.
		/// </summary>
		internal static OverWorldHintManager overworldhintmanager = new OverWorldHintManager();
			
			PixelDice.Overworld.OverworldAutoHintUI.OverWorldUIManager overworldUIManager;
			
			HomeTownManager hometownmanager;
			CinemaButtonManager cinemabuttonmanager;
			
			bool UseCinemaButton;
			
			OverWorldQuestRewardsManager overworldquestrewardmanager;
			
		public OverworldManager(Player localplayer, SpriteFont GameFont, ref int SelectedLocalPlayerID)
		{
			overworldquestrewardmanager = new OverWorldQuestRewardsManager();
			
			if(OverworldManager.currentOverworld == OverWorldLocation.HomeTown)
			{	hometownmanager = new HomeTownManager(localplayer, GameFont);

				if(DebugFlags.AllowCostumeQuest == true)
				{	PixelDice.ShopInterirors.CosPlayConventionHall.SollenexInventoryChecker.CheckForSollenexTyrantInventoryAtLogIn();
				}
			}
			
			layoutmanager = new WorldLayoutManager(localplayer, ref SelectedLocalPlayerID, GameFont); 
			
			// Creates the hint UI after the layout manager exists, because SetUpHintData later
			// needs both.
			CreateAutoHintUI(localplayer, SelectedLocalPlayerID);
			
			UseCinemaButton = false;
			
			// The cinema shortcut is only offered while the cinema building is below construction
			// level 3 and more than 5 NearbyVillage levels are done; otherwise cinemabuttonmanager
			// stays null.
			if(Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceTypes.MapPieceType.Structure_HomeVillage_Cinema)] < 3
				&& Player.CompletedLevelsPerArea[(int)(WorldMapZone.NearbyVillage)] > 5)
			{	UseCinemaButton = true;
				cinemabuttonmanager = new CinemaButtonManager(localplayer);
			}
			
		}
		
		public void CreateAutoHintUI(Player localplayer, int SelectedLocalPlayerID)
		{
			overworldUIManager = new PixelDice.Overworld.OverworldAutoHintUI.OverWorldUIManager (localplayer, SelectedLocalPlayerID);
		}
		
		public void Updateoverworldmanager(float DeltaTime, Vector2 OffsetInScreenSpace, 
		                                   Vector2[] ReleaseTapArray, Player localplayer, SpriteFont GameFont, 
		                                   bool DragActive, ref Vector2 DragVectorThisFrame, Vector2[] MultTouchTouchLocations, ref int SelectedLocalPlayerID, Vector2 TouchStartLocation, Vector2[] MultiTouchTapArray,
		                                  Game1 Game1Instance)
		{		
			overworldquestrewardmanager.UpdateOverWorldQuestRewardsManager(localplayer, DeltaTime, MultiTouchTapArray, GameFont, Game1Instance);
			
			
			if(OverworldManager.currentOverworld == OverWorldLocation.HomeTown)
			{	hometownmanager.UpdateHomeTownManager();
			}

			if(overworldhintmanager.OverWorldHintManagerIsActive == true)
			{	
				bool CharacterKillHintActivated = false;
				bool ResetCharacterAutoHintScript = false;
				
				// A true result means the hint has finished. The hint text is then brought back,
				// and a pending building link turns the hint manager off and opens that building.
				if(overworldhintmanager.UpdateOverWorldHintManager(DeltaTime, out CharacterKillHintActivated,
				                                  MultiTouchTapArray, Game1Instance, localplayer, out ResetCharacterAutoHintScript, GameFont) == true)
				{	overworldUIManager.LerpOffForHintText(false);
				
					if(OverWorldHintManager.BuildingHintThroughLinkReady == true)
					{	OverWorldHintManager.BuildingHintThroughLinkReady = false;
						overworldhintmanager.OverWorldHintManagerIsActive = false;
						PixelDice.Overworld.MapPieceTypes.Building.BuildingManager.ActivateBuilingShortcutByPieceType(OverWorldHintManager.BuildingHintThrough_PieceType, localplayer, GameFont, SelectedLocalPlayerID);
					}
				}
				
				
				if(ResetCharacterAutoHintScript == true)
				{	layoutmanager.ResetBuildings(localplayer, SelectedLocalPlayerID, GameFont);
				}
				
				// An active hint owns the input. Taps are emptied and the drag is stopped.
				// DragActive is a by-value copy, so setting it to false only affects the UI and
				// layout calls below, while DragVectorThisFrame is by ref, so the caller also sees
				// it zeroed.
				Game1Instance.EmptyInput_EachFrame();
			
				DragActive = false;
				DragVectorThisFrame = new Vector2(0,0);

				// A character-kill hint hides the hint text and flags the horizontal map manager.
				if(CharacterKillHintActivated == true)
				{	overworldUIManager.LerpOffForHintText(true);
					WorldMapHorizontalLocationManager.HintActivated = true;
				}
			
			}
			
			
			if(Game1.CancelNextTapRelease == true)
			{	Game1.CancelNextTapRelease = false;
			}
			
			if(CancelReleaseTaps == true || ForceResetHintData == true)
			{	PixelDice.CharacterSelect_Customization_OKButton.ForceOffScreen();
				
				CancelReleaseTaps = false;
				
				// Every release tap is blanked, not only those in one area.
				for(int x = 0; x < ReleaseTapArray.Length; x++)
				{	ReleaseTapArray[x] = new Vector2(-10000f, -10000f);
				}
				
				// Negative X marks an empty touch slot, so any non-negative X means a finger is
				// still down.
				for(int x = 0; x < MultTouchTouchLocations.Length; x++)
				{	if(MultTouchTouchLocations[x].X >= 0f)
					{	CancelReleaseTaps = true;
					}
				}
			}


			// Both reset flags are cleared only after SetUpHintData runs, because it reads
			// ForceResetHintDataFromUIBar to decide whether to keep the current UI.
			if(ForceResetHintData == true || ForceResetHintDataFromUIBar == true)
			{	if(DiceSmasher.CameFromTownMap == true)
				{	DiceSmasher.CameFromTownMap = false;
				}
				
				if(Game1.ForcedStateCameFromTownMapShortCut == true)
				{	Game1.ForcedStateCameFromTownMapShortCut = false;
				}
				
				 SetUpHintData(localplayer, GameFont, SelectedLocalPlayerID);
				
				ForceResetHintData = false;
				ForceResetHintDataFromUIBar = false;
			}
			
			
			overworldUIManager.UpdateOverWorldUI(DeltaTime, ReleaseTapArray, DragActive, ref DragVectorThisFrame, TouchStartLocation, localplayer, ref SelectedLocalPlayerID, MultiTouchTapArray);

			// The swipe-back lerp value shifts the whole map sideways on top of the screen offset.
			layoutmanager.UpdateWorldLayoutManager( OffsetInScreenSpace + new Vector2(PixelDice.Overworld.Mobile_SwipeToTownManager.lerperForSwipingBackToWorldMap.Value,0f), 
			                                       ReleaseTapArray, DeltaTime, localplayer, GameFont, DragActive, DragVectorThisFrame,
			                                       SelectedLocalPlayerID);
			
			
			if(UseCinemaButton == true && cinemabuttonmanager != null)
			{		cinemabuttonmanager.UpdateCinemaButtonManager(MultiTouchTapArray, DeltaTime);
			}
		}

		public void SetUpHintData(Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
		{
			PixelDice.CharacterSelect.SetNewAutoHintManager(localplayer, GameFont);


			// A reset that comes from the UI bar keeps the existing UI manager, and any other
			// reset builds a fresh one.
			if(ForceResetHintDataFromUIBar == false)
			{	overworldUIManager = new PixelDice.Overworld.OverworldAutoHintUI.OverWorldUIManager (localplayer, SelectedLocalPlayerID);
			}

			layoutmanager.SetUpShopKeepersBasedOnAutoHintData(localplayer, ref SelectedLocalPlayerID, GameFont); 
		}

		public void DrawOverWorldManager(SpriteBatch pointspritebatch, Texture2D OverWorldSheet, Vector2 OffsetInScreenSpace, 
		                                 SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet )
		{
			layoutmanager.DrawLouyoutManager(pointspritebatch, OverWorldSheet, OffsetInScreenSpace, pointspritebatchtoplayer, SpriteSheet, GameFont);
			
			
			overworldUIManager.DrawOverWorldUI(pointspritebatchtoplayer, SpriteSheet, GameFont);

			// Hint dialogue is drawn over the map and UI, but under the cinema button and reward
			// screen.
			if(overworldhintmanager.OverWorldHintManagerIsActive == true)
			{	overworldhintmanager.DrawOverWorldHintManager(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet,OverWorldSheet);
			}
			
			
			if(UseCinemaButton == true)
			{		cinemabuttonmanager.DrawCinemaButtonManager(pointspritebatchtoplayer, SpriteSheet, GameFont);

			}
			
			
			overworldquestrewardmanager.DrawOverWorldQuestRewardsManager(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet);
		}
	}
}
