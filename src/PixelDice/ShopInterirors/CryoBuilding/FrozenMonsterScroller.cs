/*
 * Wraps the frozen-monster icon grid, turning its selection changes into a monster ID for the
 * caller and calls to the freeze button. Each update passes the taps to FrozenMonsters and, when
 * the selection changes, stores the selected index, starts the info-panel slide and selects or
 * deselects the button. The slide value is handed back to FrozenMonsters at draw time to offset
 * the stats panel.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.ShopInterirors.CryoBuilding
{
    class FrozenMonsterScroller
    {
        FrozenMonsters frozenmonsters;

        LerpHandler_Float HorizontallerperForInfo;

        public Vector2 LowerOrigin;

        Vector3 SecondaryColourOfSelectedFrozenMonster;

        /// <summary>
        /// Index into Player.MonsterCatcherMonstersStored, or -1 when nothing is selected.
        /// </summary>
        public int CurrentlySelectedFrozenMonster;

        public FrozenMonsterScroller(Player localplayer,int SelectedLocalPlayerID,Vector2 _LowerOrigin)
        {
            LowerOrigin = _LowerOrigin;
            frozenmonsters = new FrozenMonsters(localplayer, LowerOrigin, SelectedLocalPlayerID);

            HorizontallerperForInfo = new LerpHandler_Float();

            CurrentlySelectedFrozenMonster = -1;
        }
        public void updateFrozenMonsterScroller(int SelectedLocalPlayerID,Vector2[] MultiTouchTapArray, float DeltaTime,FreezeButton freezebutton,
             out Vector3 SecondaryColourJustSelected,out int NewlySelectedMonsterID)
        {
            // Out value -2 means no change this frame, -1 means deselected, and any other value is
            // the selected monster's MonsterID.
            NewlySelectedMonsterID = -2;
            SecondaryColourJustSelected = Vector3.Zero;
            int Index;
            if (frozenmonsters.UpdateFrozenMonsters(SelectedLocalPlayerID, DeltaTime, MultiTouchTapArray, LowerOrigin, out SecondaryColourJustSelected, out Index))
            {
                if (Index != -1)
                {
                    // Each new selection restarts the info panel slide from 0 to 1024, so it moves
                    // in again even when switching straight from another monster.
                    HorizontallerperForInfo.SetLerp(true, 0, 1024, 1);
                    SecondaryColourOfSelectedFrozenMonster = SecondaryColourJustSelected;
                    NewlySelectedMonsterID = Player.MonsterCatcherMonstersStored[Index].MonsterID;
                    CurrentlySelectedFrozenMonster = Index;
                    freezebutton.selectedfrozenmonster(Index, MonsterData.monstersdataobjects[Player.MonsterCatcherMonstersStored[Index].MonsterID].Name);
                }
                else
                {
                    freezebutton.deselectedfrozenmonster();
                    NewlySelectedMonsterID = -1;
                    CurrentlySelectedFrozenMonster = -1;
                }
                SecondaryColourOfSelectedFrozenMonster = SecondaryColourJustSelected;
            }

            HorizontallerperForInfo.UpdateLerpHandler(DeltaTime);
        }
        public void DrawFrozenMonsters(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int SelectedHeroID, float OffsetValueFromParent, SpriteBatch BlendBatch)
        {
            // The stats panel is anchored at (974, 300) and right-justified, offset by the slide
            // value.
            frozenmonsters.DrawFrozenMonsters(pointspritebatch, SpriteSheet, GameFont, localplayer, SelectedHeroID, LowerOrigin, new Vector2(1024 - 50, 300), true, HorizontallerperForInfo.Value,OffsetValueFromParent);
        }
    }
}
