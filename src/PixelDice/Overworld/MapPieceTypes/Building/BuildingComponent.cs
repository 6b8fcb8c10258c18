using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.Overworld.MapPieceTypes.Building
{
	/// <summary>
	/// A moving part that a town building draws with it. The code names no building that has
	/// one and holds no sprite for one, so no building gets a component, and a component has
	/// nothing to move or draw.
	/// </summary>
	class BuildingComponent
	{
		internal static bool DoesThisBuildinghaveAComponent(MapPieceType piecetype)
		{
			return false;
		}

		public BuildingComponent(MapPiece mappiece)
		{
		}

		public void UpdateBuildingComponent(float DeltaTime, MapPiece piece)
		{
		}

		public void DrawBuildingComponent(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 PieceLocationPlusOffetInWorldSpace, SpriteFont GameFont, SpriteBatch spritebatchtoplayer)
		{
		}
	}
}
