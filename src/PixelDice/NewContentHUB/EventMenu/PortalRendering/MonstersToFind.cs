/*
 * Builds a row of sprites for the current event's monsters and draws them relative to the object's
 * own position. Each sprite is fitted into an 80-unit box, capped at scale 5, and spaced 85 units
 * apart. Monsters the player has not met are shown as black, half-transparent silhouettes. The
 * update method does nothing, so everything is fixed at construction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PixelDice.NewContentHUB.EventMenu.PortalRendering
{
    class MonstersToFind : SEngine.GameObject
    {
        List<SEngine.GameObject> monsters;

        public MonstersToFind(Player player)
        {
            monsters = new List<SEngine.GameObject>();

            List<int> MonsterIDs = EventDungeonData.GetMonsters();

            float TargetSize = 80;

            for (int i = 0; i < MonsterIDs.Count; i++)
            {
                monsters.Add(new SEngine.GameObject());

                monsters[i].DrawRect = MonsterData.monstersdataobjects[MonsterIDs[i]].DrawRectangle;
                monsters[i].SetDrawOriginToCentre();

                // Monster i sits at 0.2 of the reference screen width plus 85*i, minus 400
                // (TargetSize*5).
                monsters[i].vLocation.X = (Game1.ReferenceScreenRes.X * 0.2f);
                monsters[i].vLocation.X += 85 * i;

                // The scale is the smaller of 80/width and 80/height. For example, a 40x20 sprite
                // gets min(2, 4) = 2 and fills 80x40. The cap at 5 stops a 10x10 sprite from
                // reaching 8.
                monsters[i].scale = TargetSize / monsters[i].DrawRect.Width;

                monsters[i].scale = Math.Min(monsters[i].scale, TargetSize/monsters[i].DrawRect.Height);

                monsters[i].vLocation.X -= TargetSize * 5;

                if(monsters[i].scale > 5)
                {
                    monsters[i].scale = 5;
                }


                // A negative entry in MonstersSeenOrCaptured marks a monster the player has not
                // met.
                if(player.MonstersSeenOrCaptured[MonsterIDs[i]] < 0)
                {
                    monsters[i].SetAllColours(0, 0, 0);
                    monsters[i].SetAlpha(false, 0.5f, 0.5f, 0.5f);
                }
            }
        }

        public void UpdateMonstersToFind()
        {

        }

        public void DrawMonstersToFind(Vector2 Offset)
        {
            // The object's own sprite is drawn first, then each monster at this object's vLocation
            // plus Offset.
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
            for (int i = 0; i < monsters.Count; i++)
            {
                monsters[i].Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet,vLocation + Offset);
            }
        }
    }
}
