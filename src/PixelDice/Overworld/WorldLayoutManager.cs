/*
 * Owns the overworld map's tile layers, the drag controller and the characters. It updates them
 * each frame and draws them in order. Tiles come from OverworldManager_ArrayTileCreator, which
 * fills BaseLayers and TopLayers by ref in the constructor. The update turns the screen offset
 * plus the drag into a world-space offset, and the draw reuses that offset. For this reason the
 * draw depends on an update having run first.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PixelDice.Overworld.WorldLayout;
using PixelDice.ShopInterirors;

namespace PixelDice.Overworld
{
	class WorldLayoutManager
	{
		List<MapLayer> BaseLayers;
		List<MapLayer> TopLayers;
				
		MobileDragController mobiledragcontroller;

		Vector2 OffsetInWorldSpace;
		
		OverWorldCharacterManager charactermanager;

		public WorldLayoutManager(Player localplayer, ref int SelectedLocalPlayerID, SpriteFont GameFont)
		{	
			// This must exist before SetUpShopKeepersBasedOnAutoHintData below, which uses it.
			charactermanager = new OverWorldCharacterManager();
			
			OverworldManager_ArrayTileCreator.SetUpTiles(OverworldManager.currentOverworld, ref BaseLayers, ref TopLayers);
			
			mobiledragcontroller = new MobileDragController();

			OffsetInWorldSpace = Vector2.Zero;
			
			
			SetUpShopKeepersBasedOnAutoHintData(localplayer, ref SelectedLocalPlayerID, GameFont);
			
		}
		
		
		/// <summary>
		/// Only base layers are reset, so buildings are expected there and not in TopLayers.
		/// </summary>
		public void ResetBuildings(Player localplayer, int SelectedLocalPlayerID, SpriteFont GameFont)
		{
			foreach(MapLayer thismaplayer in BaseLayers)
			{	thismaplayer.ResetBuildings();
			}

			
		}

		public void SetUpShopKeepersBasedOnAutoHintData(Player localplayer, ref int SelectedLocalPlayerID, SpriteFont GameFont)
		{
			charactermanager.SetNewCharacters(localplayer, GameFont, ref SelectedLocalPlayerID);
		}

		
		public void UpdateWorldLayoutManager(Vector2 OffsetInScreenSpace, Vector2[] ReleaseTapArray, float DeltaTime, Player localplayer, 
		                                     SpriteFont GameFont, 
		                                     bool DragActive, Vector2 DragVectorThisFrame, int SelectedLocalPlayerID)
		{	
			// The drag controller updates the static WorldMapOffsetDrag before it is read on the
			// next line.
			mobiledragcontroller.UpdateMobileDrag(DragActive, DragVectorThisFrame);
			
			// Screen units are divided by the world scale. For example, a screen offset of (100,
			// 0) plus a drag of (-20, 0) at scale 2 gives (40, 0).
			OffsetInWorldSpace = (OffsetInScreenSpace + MobileDragController.WorldMapOffsetDrag) / Game1.WorldOriginandScale.Z;
			
			foreach(MapLayer thismaplayer in BaseLayers)
			{	thismaplayer.UpdateMapLayer(ReleaseTapArray, DeltaTime, OffsetInWorldSpace, localplayer, GameFont, SelectedLocalPlayerID);
			}
			
			foreach(MapLayer thismaplayer in TopLayers)
			{	thismaplayer.UpdateMapLayer(ReleaseTapArray, DeltaTime, OffsetInWorldSpace, localplayer, GameFont, SelectedLocalPlayerID);
			}
			
			charactermanager.UpdateCharactermanager(DeltaTime);
		}

		/// <summary>
		/// The OffsetInScreenSpace parameter is not used for placement. Pieces use the
		/// OffsetInWorldSpace stored by the last update.
		/// </summary>
		public void DrawLouyoutManager(SpriteBatch pointspritebatch, Texture2D OverWorldSheet, Vector2 OffsetInScreenSpace, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			foreach(MapLayer thismaplayer in BaseLayers)
			{	thismaplayer.DrawMapLayer(pointspritebatch, OverWorldSheet, OffsetInWorldSpace, pointspritebatchtoplayer, SpriteSheet, GameFont);
			}
			
			foreach(MapLayer thismaplayer in TopLayers)
			{	thismaplayer.DrawMapLayer(pointspritebatch, OverWorldSheet, OffsetInWorldSpace, pointspritebatchtoplayer, SpriteSheet, GameFont);
			}
			
			//Draw them above the buildings
			charactermanager.DrawCharactersForBuildings(pointspritebatch, SpriteSheet, OffsetInWorldSpace, OverWorldSheet, pointspritebatchtoplayer, GameFont);
		}
	}
}
