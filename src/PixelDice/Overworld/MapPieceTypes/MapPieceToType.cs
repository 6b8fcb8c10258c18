using System;
using Microsoft.Xna.Framework;

namespace PixelDice.Overworld.MapPieceTypes
{
	/// <summary>
	/// The sprite rectangles of each town piece: the piece itself first, then the elements drawn
	/// with it, each with its draw origin and whether it goes on the layer above the player.
	/// Where each piece lies on the overworld sheet is not in the code, so the rectangles are
	/// placeholders of the pieces' sizes: a building is a 58 by 64 body with a 16 high top drawn
	/// above it (the size of the unbuilt sprites BuildingManager swaps in), any other piece one 16
	/// by 16 tile, and the empty piece nothing.
	/// </summary>
	class MapPieceToType
	{
		internal static Rectangle[] GetPieceTypeToRectangle(MapPieceType piecetype, ref Vector2[] Origins, Random rnd, ref bool[] TopLayer)
		{
			Rectangle[] PieceRectangles;

			if (piecetype == MapPieceType.Empty)
			{
				PieceRectangles = new Rectangle[] { Rectangle.Empty };
				Origins = new Vector2[] { Vector2.Zero };
				TopLayer = new bool[] { false };
			}
			else if (MapPieceComponentChecker.GetPieceClass(piecetype) == MapPieceClass.Building)
			{
				// The top sits on the body: its origin is its own height, so it is drawn right
				// above the body's top edge, on the layer over the player.
				PieceRectangles = new Rectangle[] { new Rectangle(0, 16, 58, 64), new Rectangle(0, 0, 58, 16) };
				Origins = new Vector2[] { Vector2.Zero, new Vector2(0, 16) };
				TopLayer = new bool[] { false, true };
			}
			else
			{
				PieceRectangles = new Rectangle[] { new Rectangle(0, 0, 16, 16) };
				Origins = new Vector2[] { Vector2.Zero };
				// The Top_ pieces are the parts of a building drawn over the player.
				TopLayer = new bool[] { piecetype.ToString().Contains("_Top_") };
			}

			return PieceRectangles;
		}
	}
}
