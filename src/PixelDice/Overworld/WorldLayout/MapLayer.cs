/*
 * Holds one grid layer of map pieces built from an int grid of piece codes. Dimension 0 is the
 * column (x) and dimension 1 is the row (y). Update, draw and reset all walk the grid row by row,
 * so each row finishes before the next starts. Each piece is given its own x and y when it is
 * created, and draw passes them again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PixelDice.Overworld.MapPieceTypes;

namespace PixelDice.Overworld.WorldLayout
{
	class MapLayer
	{
		MapPiece[,] MapPieces;
		
		public MapLayer(int[,] PieceData)
		{	MapPieces = new MapPiece[PieceData.GetLength(0), PieceData.GetLength(1)];

			for(int y = 0; y < PieceData.GetLength(1); y++) //go through rows
			{	for (int x = 0; x < PieceData.GetLength(0); x++) //go through columns
				{	MapPieces[x,y] = new MapPiece(PieceData[x,y], x, y);
				}
			}
		}
		
		public void UpdateMapLayer(Vector2[] ReleaseTapArray, float DeltaTime, Vector2 OffsetInWOrldSpace, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
		{
			for(int y = 0; y < MapPieces.GetLength(1); y++) //go through rows
			{	for (int x = 0; x < MapPieces.GetLength(0); x++) //go through columns
				{	MapPieces[x,y].UpdateMapPiece(ReleaseTapArray, DeltaTime, OffsetInWOrldSpace, localplayer, GameFont, SelectedLocalPlayerID);
				}
			}
		}
		
		public void DrawMapLayer(SpriteBatch pointspritebatch, Texture2D MapSheet, Vector2 OffsetInWorldSpace, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
		{	for(int y = 0; y < MapPieces.GetLength(1); y++) //go through rows
			{	for (int x = 0; x < MapPieces.GetLength(0); x++) //go through columns
				{	MapPieces[x,y].DrawMapPiece(pointspritebatch, MapSheet, x, y, OffsetInWorldSpace, pointspritebatchtoplayer, SpriteSheet, GameFont);
				}
			}
		}
		
		public void ResetBuildings()
		{	for(int y = 0; y < MapPieces.GetLength(1); y++) //go through rows
			{	for (int x = 0; x < MapPieces.GetLength(0); x++) //go through columns
				{	if(MapPieces[x,y].buildingmanager != null && MapPieces[x,y].piececlass == MapPieceClass.Building)
					{	
						// Building state is set, the piece rectangles are rebuilt, and the state
						// is set again. The second call therefore runs with the rectangles that
						// were just rebuilt.
						MapPieces[x,y].buildingmanager.SetUpBuildingState(MapPieces[x,y]);
						MapPieces[x,y].SetUpPieceRectangles();
						
						MapPieces[x,y].buildingmanager.SetUpBuildingState(MapPieces[x,y]);
					}
				}
			}
		}
	}
}
