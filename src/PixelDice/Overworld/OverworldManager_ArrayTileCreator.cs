/*
 * Builds the base and top tile layers for an overworld location from one map data resource. The
 * resource is parsed once into a static MapDataManager, and later calls reuse that cache. Every
 * call that isn't for None replaces both lists with new MapLayer objects built from the cached
 * grids. The layer counts are kept in static fields.
 */
using System.Collections.Generic;
using PixelDice.Overworld.WorldLayout;
using PixelDice.Overworld.MapPieceTypes;

namespace PixelDice.Overworld
{
	class OverworldManager_ArrayTileCreator
	{
		static MapDataManager.MapDataManager newMap;
		
		internal static int NumberOfBaseGraphicsLayers;
		internal static int NumberOfTopGraphicsLayers;
		
		/// <summary>
		/// Becomes true after the first load for a location other than None, and is never cleared
		/// here.
		/// </summary>
		static bool HasLoadedHomeTownMap = false;
		
		public static void SetUpTiles(OverWorldLocation overworldlocation, ref List<MapLayer> BaseLayers, ref List<MapLayer> TopLayers)
		{	string MapFileToLoad = "TinyDiceDungeon.Original.Overworld.MapDataManager.MapData.HomeTownBase.txt";
			
			// Until a map is loaded, both lists are reset to empty, so a first call with None
			// returns empty lists. Later None calls leave the caller's lists untouched.
			if(HasLoadedHomeTownMap == false)
			{	BaseLayers = new List<MapLayer>();
				TopLayers = new List<MapLayer>();
			}
			
			if(overworldlocation != OverWorldLocation.None)
			{	
				MapFileToLoad = "PixelDice.PixelDice.Overworld.MapDataManager.MapData.HomeTownBase.txt";

				
				
				// The parse happens only once. Every location other than None uses this same
				// cached map.
				if(HasLoadedHomeTownMap == false)
				{	newMap = new MapDataManager.MapDataManager(MapFileToLoad);
					HasLoadedHomeTownMap = true;
				}
				
				NumberOfBaseGraphicsLayers = newMap.getNumberOfLayersByType(MapDataManager.MapDataManager.mapDataType.BaseGraphics);

				List<int[,]> TempLayerSets = newMap.getLayersByType(MapDataManager.MapDataManager.mapDataType.BaseGraphics);

				BaseLayers = new List<MapLayer>();
				
				// One MapLayer is made per grid, in the order getLayersByType returns them, and
				// that order is the draw order.
				for(int x = 0; x < NumberOfBaseGraphicsLayers; x++)
				{	MapLayer newbaselayer = new MapLayer(TempLayerSets[x]);
					
					BaseLayers.Add(newbaselayer);
				}

				
				
				
				NumberOfTopGraphicsLayers = newMap.getNumberOfLayersByType(MapDataManager.MapDataManager.mapDataType.TopGraphics);
				
				TempLayerSets = newMap.getLayersByType(MapDataManager.MapDataManager.mapDataType.TopGraphics);
				
				TopLayers = new List<MapLayer>();
				
				for(int x = 0; x < NumberOfTopGraphicsLayers; x++)
				{	MapLayer newtoplayer = new MapLayer(TempLayerSets[x]);
					
					TopLayers.Add(newtoplayer);
				}
			}
		}
	}
}
