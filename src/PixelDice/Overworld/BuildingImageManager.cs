/*
 * Shows one map piece enlarged on a UI screen and, when its building is waiting for reveal or for
 * construction from materials, lays a second fully built copy over it that can fade in to replace
 * the original. The constructor measures the piece, builds the reveal copy and works out a scale.
 * RepairBuilding starts the fade, UpdateBuildingImageManager advances the slide and the fade and
 * sets newRevealIsComplete, and DrawBuildingImage cross-fades the two pieces. Both pieces share
 * one horizontal slide offset.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice;
using PixelDice.Overworld.MapPieceTypes;
using PixelDice.Overworld.MapPieceTypes.Building;

namespace PixelDice.Overworld
{
    class BuildingImageManager
    {
        MapPiece mappiece;
        /// <summary>
        /// Horizontal slide offset that is added to the draw x of both pieces.
        /// </summary>
        LerpHandler_Float lerper;

        /// <summary>
        /// Largest positive DrawOrigin.Y among the piece's elements, or 0; it is used both in the
        /// scale calculation and as the downward shift of the draw position.
        /// </summary>
        float HeightOffset;
        /// <summary>
        /// Draw scale, capped at 4 and reduced for tall or wide pieces; it is computed once in the
        /// constructor.
        /// </summary>
        float Scale;
        /// <summary>
        /// Fully built copy used for the reveal; null when the building needs no reveal, and every
        /// use of it is null-checked except RepairBuilding.
        /// </summary>
        MapPiece mappieceForReveal;
        /// <summary>
        /// Becomes true the first frame the reveal copy reaches full alpha and is never cleared
        /// afterwards.
        /// </summary>
        public bool newRevealIsComplete;

        /// <summary>
        /// Extra shift applied only to the reveal copy, in unscaled units, so it is multiplied by
        /// Scale when drawn.
        /// </summary>
        Vector2 HackyOffset;

        public BuildingImageManager(MapPiece _mappiece) 
        {
            HackyOffset = Vector2.Zero;
            newRevealIsComplete = false;
            lerper = new LerpHandler_Float();
            // LerpOffScreen later calls SetLerp with the same two values reversed, so the image
            // moves between offsets 0 and -700, which puts it at x=100 or 700 pixels further left.
            lerper.SetLerp(true, 0, -700, 3);
            SetMapPiece(_mappiece, mappiece);

            if (_mappiece.buildingmanager != null)
            {
                if (_mappiece.buildingmanager.IsWaitingForReveal || _mappiece.buildingmanager.IsWaitingToBeBuiltUsingBuildingMaterials)
                {
                    // The copy is made from the same piece type, forced to the fully built state
                    // and made fully transparent, so nothing shows until RepairBuilding fades it
                    // in.
                    mappieceForReveal = new MapPiece((int)_mappiece.piecetype, 0, 0);
                    BuildingManager.SetBuildingToFullyBuilt(mappieceForReveal);
                    mappieceForReveal.SetAlpha(false, 0, 0, 0);


                    if (mappieceForReveal.PieceElements != null)
                    {
                        for (int i = 0; i < mappieceForReveal.PieceElements.Length; i++)
                        {
                            mappieceForReveal.PieceElements[i].SetAlpha(false, 0, 0, 0);
                        }
                    }

                    // These three shop types get their reveal copy shifted 3 units left, which
                    // becomes 7.5 pixels at a scale of 2.5.
                    if (mappieceForReveal.piecetype == MapPieceType.Structure_HomeVillage_DicePlansShop)
                        HackyOffset.X = -3f;
                    else if (mappieceForReveal.piecetype == MapPieceType.Structure_HomeVillage_DiceBuildingShop)
                        HackyOffset.X = -3f;
                    else if (mappieceForReveal.piecetype == MapPieceType.Structure_HomeVillage_DNAEnhanceShop)
                        HackyOffset.X = -3f;
                    
                }
            }

            {
                // This block runs even when there is no building manager, but it only has an
                // effect when a reveal copy exists. If the player's stored level for this type
                // differs from the type's minimum, the copy is shown under construction at the
                // next level. For example, level 1 with minimum 3 shows construction stage 2.
                int BuildingLevelOfConstructionForThisBuilding = Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(mappiece.piecetype)];
                int MinimumConstructionLevelForThisBuilding = BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(mappiece.piecetype);

                if (mappieceForReveal != null && BuildingLevelOfConstructionForThisBuilding != MinimumConstructionLevelForThisBuilding)
                {
                    //We want to show it in construction
                    BuildingManager.SetBuildingUnderConstruction(BuildingLevelOfConstructionForThisBuilding + 1, mappieceForReveal, mappiece.piecetype);
                }

            }

            // Example: a height of 100 and a HeightOffset of 20 give 300/120 = 2.5, and a width of
            // 80 gives 65/80*4 = 3.25, so Scale ends up 2.5. The float division by a zero height
            // or width yields infinity, which Math.Min discards.
            float totalHeight = HeightOffset + mappiece.DrawRect.Height;
            Scale = Math.Min(4f, (300.0f / totalHeight));
            Scale = Math.Min((65.0f/ mappiece.DrawRect.Width) * 4f ,Scale) ;
        }

        private void SetMapPiece(MapPiece Parentmappiece, MapPiece Localmappiece)
        {
            mappiece = Parentmappiece;
            HeightOffset = 0;
            // Only origins above 0 can raise HeightOffset, so it never goes negative.
            if (mappiece.UsingPieceElements)
            {
                for (int i = 0; i < mappiece.PieceElements.Length; i++)
                {
                    if (mappiece.PieceElements[i].DrawOrigin.Y > HeightOffset)
                        HeightOffset = mappiece.PieceElements[i].DrawOrigin.Y;
                }
            }
        }

        /// <summary>
        /// Fades the reveal copy and its elements up to full alpha. It needs mappieceForReveal to
        /// be non-null, which the constructor guarantees whenever the building is waiting for
        /// reveal.
        /// </summary>
        public void RepairBuilding()
        {
            mappieceForReveal.SetAlpha(false, 1, 0, 1);
            mappieceForReveal.SetColours(false, 0.5f, 0, 0, 0, 1, 1, 1);
            if (mappieceForReveal.PieceElements != null)
            {
                for (int i = 0; i < mappieceForReveal.PieceElements.Length; i++)
                {
                    mappieceForReveal.PieceElements[i].SetAlpha(false, 1, 0, 1);
                    mappieceForReveal.PieceElements[i].SetColours(false, 0.5f, 0, 0, 0, 1, 1, 1);
                }
            }
        }

        public void UpdateBuildingImageManager(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            if (mappieceForReveal != null)
            {
                mappieceForReveal.UpdateColours(DeltaTime);
                if (mappieceForReveal.PieceElements != null)
                {
                    for (int i = 0; i < mappieceForReveal.PieceElements.Length; i++)
                    {
                        mappieceForReveal.PieceElements[i].UpdateColours(DeltaTime);
                    }
                }
                // The check needs fAlpha to land on exactly 1, so it relies on the colour update
                // clamping to its target.
                if (mappieceForReveal.fAlpha == 1)
                {
                    newRevealIsComplete = true;
                }
            }

        }

        public void LerpOffScreen()
        {
            lerper.SetLerp(false, -700, 0, 3);
        }

        public void DrawBuildingImage(SpriteBatch pointspritebatchtoplayer, Texture2D OverWorldSheet)
        {
            float BackgroundBuildingFillerPiecesAlpha = 1;
            if (mappieceForReveal != null)
            {
                // The original piece is drawn at 1 minus the copy's alpha, so the two trade places
                // smoothly: at copy alpha 0.3 the original is drawn at 0.7.
                BackgroundBuildingFillerPiecesAlpha = 1 - mappieceForReveal.fAlpha;
            }



            mappiece.DrawMapPieceForUI(pointspritebatchtoplayer, OverWorldSheet,
                    new Vector2(100f + lerper.Value, 130 + HeightOffset * Scale), Scale, BackgroundBuildingFillerPiecesAlpha);
            if (mappieceForReveal != null)
            {
                // The copy is drawn at the same anchor as the original, plus its own scaled
                // offset.
                mappieceForReveal.DrawMapPieceForUI(pointspritebatchtoplayer, OverWorldSheet,
            (HackyOffset*Scale) + new Vector2(100f + lerper.Value, 130 + HeightOffset * Scale), Scale, mappieceForReveal.fAlpha);
            }
        }
    }
}
