/*
 * Keeps the active team's slots in a Monsters_andEmptySlots list built at Origin, passes each
 * frame's taps to it, and turns a reported tap into a freeze-button selection or deselection. The
 * stats panel's slide value is held here and handed to the list when drawing, together with a
 * left-side panel position and the parent's scroll.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.ShopInterirors.CryoBuilding
{
    /// <summary>
    /// The active-team version of the scroller; its stats panel slides in from the left, the
    /// opposite side from the frozen list.
    /// </summary>
    class Hero_MonsterScroller
    {
        public Monsters_andEmptySlots monstersandslots;
        public Vector2 Origin;

        LerpHandler_Float HorizontallerperForInfo;

        public Hero_MonsterScroller(Player localplayer,int SelectedLocalPlayerID, Vector2 _Origin)
        {
            Origin = _Origin;

            monstersandslots = new Monsters_andEmptySlots(localplayer,SelectedLocalPlayerID,Origin);

            HorizontallerperForInfo = new LerpHandler_Float();
        }
        public void UpdateHeroMonsterScroller(int SelectedLocalPlayerID, Vector2[] MultiTouchTapArray, float DeltaTime, FreezeButton freezebutton, out Vector3 SecondaryColour, out int NewlySelectedMonsterID,int SelectedFrozenMonsterIDFromFrozenMonstersArray)
        {
            NewlySelectedMonsterID = -2;
            SecondaryColour = Vector3.Zero;
            int Index;
            if (monstersandslots.UpdateMonsterAndEmptySlots(SelectedLocalPlayerID, MultiTouchTapArray, DeltaTime, Origin,out Index,out SecondaryColour))
            {

                // This restarts on every reported tap, including deselections and empty slots, so
                // the panel slides in again from 1024 units to the left each time.
                HorizontallerperForInfo.SetLerp(true, 0, -1024, 1);

                // A deselection (-1) is handled like an empty slot, so only a full slot can select
                // a monster for the freeze button.
                CharacterSelectIconType tiletype = CharacterSelectIconType.BackUpMonster_Empty;
                if (Index != -1)
                {
                    tiletype = monstersandslots.monstericoncontainer[Index].monstericon.IconType;
                }

                if (tiletype == CharacterSelectIconType.BackUpMonster_Full)
                {
                    // The container's ID is the monster-data ID. It is reported to the caller and
                    // also used to look up the name given to the freeze button.
                    NewlySelectedMonsterID = monstersandslots.monstericoncontainer[Index].ID;

                    freezebutton.SelectNormalMonster(Index, MonsterData.monstersdataobjects[monstersandslots.monstericoncontainer[Index].ID].Name);
                }
                else
                {
                    // NewlySelectedMonsterID stays -2 here, so an empty slot or a cleared
                    // selection reports no ID change to the caller.
                    freezebutton.DeselctNormalMonster();
                }
            }

            // The lerp advances every frame, not only on taps, so a started slide runs to its end.
            HorizontallerperForInfo.UpdateLerpHandler(DeltaTime);
        }
        public void DrawHeroMonsterScroller(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int SelectedHeroID, float OffsetValueFromParent, SpriteBatch BlendBatch)
        {
            // The panel sits 50 units in from the left edge plus the parent offset, at Y 200, and
            // is not right-justified.
            monstersandslots.DrawMonsters_andEmptySlots(pointspritebatch, SpriteSheet, GameFont, localplayer, SelectedHeroID,Origin, new Vector2(50+OffsetValueFromParent, 200), false, HorizontallerperForInfo.Value,OffsetValueFromParent);
            
        }
    }
}
