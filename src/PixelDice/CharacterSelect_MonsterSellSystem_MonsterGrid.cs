/*
 * Lays out one icon per unlocked or purchased backup monster slot of a hero and lets a tap select
 * or deselect a filled slot. Each icon's array index is the hero's PetMonsters index, and the
 * static selectedMonsterID holds that index, with -1 meaning none; the release view reads it
 * directly to find the monster. Setup must run before update or draw, since both walk the icon
 * array it builds.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class CharacterSelect_MonsterSellSystem_MonsterGrid
    {
        public CharacterSelectIcon[] MonsterCollection_MonstersToSell;
        internal static int selectedMonsterID;

        /// <summary>
        /// Rebuilds the icon array from scratch, so any previous selection is lost; the slot count
        /// is backup slots unlocked plus premium slots purchased.
        /// </summary>
        public void SetUpMonsterGridForSellScreen(Player localplayer, int SelectedHeroID)
        {
            int ActualSlots = localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked + localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased;

            selectedMonsterID = -1;

            int NumberOfDiceSlots = 0;
            NumberOfDiceSlots = ActualSlots;

            MonsterCollection_MonstersToSell = new CharacterSelectIcon[NumberOfDiceSlots];
            // Slots split into two rows with the top row taking the odd one. Example: 7 slots give
            // Col = ceil(3.5) = 4, so icons 0 to 3 fill row 0 and 4 to 6 fill row 1, the eighth
            // place being skipped by the bounds check below.
            int Col = (int)Math.Ceiling((double)(MonsterCollection_MonstersToSell.Length / 2f));

            int Row = 2;
            // With four or fewer slots Col is under 3, so all icons go on one row: 4 slots give
            // Col 2, changed to 4 columns in 1 row. Zero slots give an empty array and no icons.
            if(Col < 3)
            {
                Col = MonsterCollection_MonstersToSell.Length;
                Row = 1;
            }

            float XBuffer = CharacterSelect.XBufferForBackUpMonsterSlots;

            // The width between the two buffers is split into Col + 1 equal gaps, and an icon's x
            // is XBuffer plus (xSlot + 1) gaps, leaving one gap at each end; with 4 columns each
            // gap is a fifth of that width.
            float XSpacing = (Game1.ReferenceScreenRes.X - (XBuffer * 2)) / (Col + 1);

            float z = 6f;
            float ySpacing = 100;
            float yOffset = 200;

            for (int ySlot = 0; ySlot < Row; ySlot++)
            {
                for (int xSlot = 0; xSlot < Col; xSlot++)
                {
                    if ((xSlot + (Col * ySlot)) < NumberOfDiceSlots)
                    {
                        MonsterCollection_MonstersToSell[xSlot + (Col * ySlot)] = new CharacterSelectIcon(new Vector3
                            (XBuffer + XSpacing * (xSlot + 1),
                         yOffset + (ySpacing * ySlot), z));
                        
                        // MonsterID -1 marks an empty slot; only BackUpMonster_Full icons react to
                        // taps.
                        if (localplayer.heroes[SelectedHeroID].PetMonsters[xSlot + (Col * ySlot)].MonsterID == -1)
                        {
                            MonsterCollection_MonstersToSell[xSlot + (Col * ySlot)].SetUpStatus(
                                localplayer.heroes[SelectedHeroID].PetMonsters[xSlot + (Col * ySlot)].petmonster.DrawRect,
                                CharacterSelectIconType.BackUpMonster_Empty, xSlot + (Col * ySlot), SelectedHeroID, false,
                            localplayer.heroes[SelectedHeroID].PetMonsters[xSlot + (Col * ySlot)].petmonster.battledata.SecondaryColour, false);
                        }
                        else
                        {
                            MonsterCollection_MonstersToSell[xSlot + (Col * ySlot)].SetUpStatus(
                                localplayer.heroes[SelectedHeroID].PetMonsters[xSlot + (Col * ySlot)].petmonster.DrawRect,
                                CharacterSelectIconType.BackUpMonster_Full, xSlot + (Col * ySlot), SelectedHeroID, false,
                            localplayer.heroes[SelectedHeroID].PetMonsters[xSlot + (Col * ySlot)].petmonster.battledata.SecondaryColour, false);
                        }

                        // Every icon starts with Selected set; HotSelected is the flag that marks
                        // the chosen monster.
                        MonsterCollection_MonstersToSell[xSlot + (Col * ySlot)].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Tests every tap with a non-negative X against the icons and returns true when a new
        /// monster became selected; MonsterDelelected reports that the selected one was tapped off.
        /// </summary>
        public bool UpdateMonsterSelectGrid(Vector2[] MultiTouchTapArray, float DeltaTime, out bool MonsterDelelected)
        {
            MonsterDelelected = false;

            bool Changed = false;

            for (int j = 0; j < MultiTouchTapArray.Length; j++)
            {
                if (MultiTouchTapArray[j].X >= 0)
                {
                    bool CollisionResult = false;

                    for (int i = 0; i < MonsterCollection_MonstersToSell.Length; i++)
                    {
                        if (!CollisionResult)
                        {
                            // Once an icon is hit, later icons are not tested for this tap; a hit
                            // on an empty icon also ends the search, but leaves the tap
                            // unconsumed.
                            CollisionResult = MathStuff.CheckPointCollision(true, MonsterCollection_MonstersToSell[i].vLocation,
                                MonsterCollection_MonstersToSell[i].scale, 14f, 22f, MultiTouchTapArray[j]);


                            // Taps reach no icon while the confirmation overlay is open.
                            if (CharacterSelect_MonsterSellSystem.confirmMonsterRelaseOverLay.Active)
                            {
                                CollisionResult = false;
                            }

                            if (CollisionResult)
                            {
                                if (MonsterCollection_MonstersToSell[i].IconType == CharacterSelectIconType.BackUpMonster_Full)
                                {
                                    // The tap is moved to -1000 so later checks, which skip
                                    // negative X, ignore it.
                                    MultiTouchTapArray[j] = new Vector2(-1000, -1000);

                                    // Tapping an unselected full icon makes it the only
                                    // HotSelected one and stores its index; tapping the selected
                                    // one again clears it and resets the index to -1.
                                    if (!MonsterCollection_MonstersToSell[i].HotSelected)
                                    {
                                        MonsterCollection_MonstersToSell[i].HotSelected = true;
                                        Changed = true;

                                        selectedMonsterID = i;

                                        for (int t = 0; t < MonsterCollection_MonstersToSell.Length; t++)
                                        {
                                            if (t != i)
                                            {
                                                MonsterCollection_MonstersToSell[t].HotSelected = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MonsterCollection_MonstersToSell[i].HotSelected = false;


                                        MonsterDelelected = true;
                                        selectedMonsterID = -1;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return Changed;
        }


        /// <summary>
        /// Draws each icon shifted by Offset, which the release view passes from its lerper so the
        /// grid slides with it.
        /// </summary>
        public void DrawMonsterGrid(SpriteBatch pointspritebatch, Texture2D SpriteSheet,
            Hero hero, Vector2 Offset, SpriteFont GameFont, Player localplayer, int selectedHeroID)
        {
           int NumberOfDiceSlots = MonsterCollection_MonstersToSell.Length;

            for (int i = 0; i < NumberOfDiceSlots; i++)
            {
                int monstercontrollerID = hero.PetMonsters[i].MonsterID;

                MonsterCollection_MonstersToSell[i].DrawCharacterSelectIcon(pointspritebatch, SpriteSheet, Offset, GameFont, localplayer, selectedHeroID, false, false);

            }
        }


    }
}
