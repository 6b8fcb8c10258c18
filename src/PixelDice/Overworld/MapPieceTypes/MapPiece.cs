/*
 * One tile of the overworld grid, placed in world space from its grid indices. Construction swaps
 * some piece types for type 0 under time or platform checks, builds the draw rectangles and
 * classifies the piece. Building pieces get a BuildingManager, and UpdateMapPiece and DrawMapPiece
 * hand work to it. SetUpPieceRectangles fills TopLayer by ref, and DrawMapPiece reads one flag per
 * rectangle from it, so it must run before any draw. Rectangles after the first become
 * PieceElements that share the piece's location but can be drawn on a different batch.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld.MapPieceTypes.Building;

namespace PixelDice.Overworld.MapPieceTypes
{
	internal class MapPiece : AnimatedGameObject
	{
		public MapPieceType piecetype;
		public AnimatedGameObject[] PieceElements;
		public MapPieceClass piececlass;
		public bool UsingPieceElements;
		public PixelDice.Overworld.MapPieceTypes.Building.BuildingManager buildingmanager;

		bool[] TopLayer;

		public Vector2 OffsetToCenter;

		public MapPiece(int Type, int XArrayPosition, int YArrayPosition)
		{
			if (Type == 109)
			{ if (!PixelDice.SaleSystem.SaleManager.CheckLocalTimeForBuildingAppearance()) { Type = 0; } }

		   else if (Type == 100)
		   {
				if (Game1.Platform_WebPlayer) { Type = 0; } 
			}


			piecetype = (MapPieceType)Type;
			// Each cell is 16 units, and Y is also scaled by the screen ratio: grid (3, 2) gives
			// (48, 32 × ScreenRatioUpwardsMultiplier.Y).
			vLocation = new Vector2(XArrayPosition * 16f, YArrayPosition * 16f * Game1.ScreenRatioUpwardsMultiplier.Y);
			SetUpPieceRectangles();

			piececlass = MapPieceComponentChecker.GetPieceClass(piecetype);

			if (piececlass == MapPieceClass.Building)
			{
				// buildingmanager is only created here, so it stays null for every non-building
				// piece; all uses below check piececlass first.
				buildingmanager = new BuildingManager(this);
			}

		}
		public void SetUpPieceRectangles()
		{
			Vector2[] tOrigins = new Vector2[0];
			// The first returned rectangle and origin belong to the piece itself, and each further
			// rectangle becomes one element.
			Rectangle[] PieceRectangles = MapPieceToType.GetPieceTypeToRectangle(piecetype, ref tOrigins, Game1.Rnd, ref TopLayer);

			MapToAnimation.SetAnimatedObject(this);

			DrawRect = PieceRectangles[0];
			DrawOrigin = tOrigins[0];

			if (PieceRectangles.Length > 1)
			{
				UsingPieceElements = true;
				PieceElements = new AnimatedGameObject[PieceRectangles.Length - 1];

				for (int C = 0; C < PieceElements.Length; C++)
				{
					PieceElements[C] = new AnimatedGameObject();
					PieceElements[C].DrawRect = PieceRectangles[C + 1];
					// The origins array may be shorter than the rectangles; an element with no
					// matching origin keeps its default DrawOrigin.
					if ((C + 1) < tOrigins.Length)
					{ PieceElements[C].DrawOrigin = tOrigins[C + 1]; }

					PieceElements[C].vLocation = vLocation;
				}
			}
			// The offset is half the base rectangle's size, raised by half the largest origin Y,
			// where a largest Y of 16 counts as 7. For a 16×32 rectangle whose largest origin Y is
			// 16, this gives (8, 16) − (0, 3.5) = (8, 12.5).
			OffsetToCenter = new Vector2(DrawRect.Width, DrawRect.Height);
			Vector2 tOriginText = Vector2.Zero;
			for (int D = 0; D < Math.Min(PieceRectangles.Length, tOrigins.Length); D++)
			{
				tOriginText.Y = Math.Max(tOrigins[D].Y, tOriginText.Y);
			}
			if (tOriginText.Y == 16f) { tOriginText.Y = 7f; }

			OffsetToCenter *= .5f;
			OffsetToCenter.Y -= tOriginText.Y * .5f;
		}

		public void UpdateMapPiece(Vector2 [] ReleaseTapArray, float DeltaTime, Vector2 OffsetInWOrldSpace, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
		{
			if (piececlass == MapPieceClass.Building)
			{
				// Only buildings update here; other pieces do nothing per frame.
				buildingmanager.UpdateBuilding(ReleaseTapArray, DeltaTime, this, OffsetInWOrldSpace, localplayer, GameFont, SelectedLocalPlayerID);
				
			}
		}

		public void DrawMapPieceForUI(SpriteBatch pointspritebatch, Texture2D OverWorldSheet, Vector2 Position,float _scale,float AlphaMultiplier)
		{
			// Each element's alpha is set back to this saved value from the piece, not to that
			// element's own earlier alpha.
			float OldTransparency = fAlpha;

			if (piecetype != MapPieceType.Empty)
			{
				fAlpha = AlphaMultiplier;
				Draw(pointspritebatch, OverWorldSheet, Position, _scale, 0f, true);
				fAlpha = OldTransparency;
			}

			// Elements are drawn even when the base piece is Empty and skipped.
			if (UsingPieceElements)
			{
				for (int X = 0; X < PieceElements.Length; X++)
				{
					PieceElements[X].fAlpha = AlphaMultiplier;
					PieceElements[X].Draw(pointspritebatch, OverWorldSheet, Position, _scale, 0f, true);
					PieceElements[X].fAlpha = OldTransparency;
				}
			}
		}

		public void DrawMapPiece(SpriteBatch pointspritebatch, Texture2D OverWorldSheet, int XArrayPosition, int YArrayPosition,Vector2 OffsetInWorldSpace,
			SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			if (piecetype != MapPieceType.Empty)
			{
				// TopLayer[0] picks the batch for the base tile, and TopLayer[X + 1] picks it for
				// element X.
				if (TopLayer[0])
				{ WorldOffsetDraw(pointspritebatchtoplayer, OverWorldSheet, vLocation + OffsetInWorldSpace, scale, 0f, true); }
				else
				{ WorldOffsetDraw(pointspritebatch, OverWorldSheet, vLocation + OffsetInWorldSpace, scale, 0f, true); }
                
				if (UsingPieceElements)
				{
					for (int X = 0; X < PieceElements.Length; X++)
					{
						if (TopLayer[X + 1])
						{ PieceElements[X].WorldOffsetDraw(pointspritebatchtoplayer, OverWorldSheet, (PieceElements[X].vLocation + OffsetInWorldSpace), PieceElements[X].scale, 0f, true); }
						else
						{ PieceElements[X].WorldOffsetDraw(pointspritebatch, OverWorldSheet, (PieceElements[X].vLocation + OffsetInWorldSpace), PieceElements[X].scale, 0f, true); }

					}
				}

				if (piececlass == MapPieceClass.Building)
				{
					// Building parts draw after the tile and its elements, and they get both
					// batches.
					buildingmanager.DrawBuildingComponents(pointspritebatch, SpriteSheet, vLocation + OffsetInWorldSpace, OverWorldSheet, this, pointspritebatchtoplayer, GameFont);
				}
			}
		}
	}
}
