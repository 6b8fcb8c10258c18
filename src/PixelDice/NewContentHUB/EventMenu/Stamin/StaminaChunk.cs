/*
 * One cyan segment of a stamina display, drawn as the white pixel stretched to 42.5 by 12. Index 1
 * places it 22.5 units right of the parent point, and any other index 22.5 units left, so two
 * chunks sit side by side. DrawStaminaChunk multiplies both the position and the size by the
 * parent scale, and the size also by the screen ratio multiplier.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System;

namespace PixelDice.NewContentHUB.EventMenu.Stamin
{
    class StaminaChunk : SEngine.GameObject
    {
        Vector2 VScale;
        Vector2 Loc;

        public StaminaChunk(int Index)
        {
            DrawRect = Game1.WhitePixelRect;
            SetDrawOriginToCentre();

            VScale = new Vector2(100, 50);

            SetAllColours(PixelDice.GenericUI.ColourData.EventCyan);

            VScale = new Vector2(42.5f, 12);
            Loc = new Vector2(-22.5f, 0);


            if(Index == 1)
            {
                Loc.X *= -1;
            }
        }

        public void UpdateStaminaChunk()
        {
            
        }

        public void DrawStaminaChunk(Vector2 Offset,float ParentScale)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + Loc * ParentScale, VScale * ParentScale * SEngine.Sengine.ScreenRatioUpwardsMultiplier);
        }
    }
}
