/*
 * Holds one CharacterSelectIcon plus the HP, XP level, XP progress, dice-built count and rank text
 * shown beside it. One of two setup paths fills it: SetUpContainer copies numbers from the caller
 * and takes the sprite from a pet slot on the selected hero, while SetUpCryoFrozenMonster reads
 * everything from a stored monster record and counts its built dice. Update and draw only touch
 * the icon when its index falls on the current page. DrawStats lays out the name and four stat
 * lines below it, or only a placeholder name for an empty slot.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine.Localization;

namespace PixelDice.ShopInterirors.CryoBuilding
{
    /// <summary>
    /// One paged icon, together with the stats of a single monster, for either a party slot or a
    /// stored monster.
    /// </summary>
    class MonsterIconInfoContainer:GameObject
    {
        /// <summary>
        /// Besides being drawn, the icon carries the IconType and HotSelected flags that the list
        /// classes read and set.
        /// </summary>
        public CharacterSelectIcon monstericon;
        Vector2 Position;

        /// <summary>
        /// This is a monster-data ID, which DrawStats uses to look up the name.
        /// </summary>
        public int ID;

        int HP;
        int XP;
        int XPProgressInToLevel;
        int DiceBuilt;
        string Rank;

        public bool Selected;

        /// <summary>
        /// Static and shared by every container; changing it changes how all the lists are paged.
        /// </summary>
        internal static int MaxEntriesPerPage = 4;
        /// <summary>
        /// This field is also static, and every constructor resets it to 150, so a value written
        /// elsewhere lasts only until the next container is built.
        /// </summary>
        internal static float SpaceBetweenIcons;

        public MonsterIconInfoContainer(int XPos)
        {
            SpaceBetweenIcons = 150;
            // The X offset repeats on every page: index 5 with 4 per page gets 150 * 1 = 150.
            monstericon = new CharacterSelectIcon(new Vector3(SpaceBetweenIcons * (XPos % MaxEntriesPerPage), 0, 10 * Game1.ScreenRationReductionMultiplier.Y));
            
            Selected = false;
        }
        /// <summary>
        /// X is the pet slot on the selected hero. The sprite rect and secondary colour are read
        /// from that pet, while every stat comes from the arguments.
        /// </summary>
        public void SetUpContainer(Player localplayer,int SelectedLocalPlayerID,int X,int _ID,int _HP,int _XP,int _XPProgressInToLevel,int _DiceBuilt,int _Rank)
        {
            ID = _ID;

            HP = _HP;
            XP = _XP;
            XPProgressInToLevel = _XPProgressInToLevel;
            DiceBuilt = _DiceBuilt;
            // Ranks are stored from zero, but GetRankToString is given them counting from one.
            Rank = Monster.GetRankToString(_Rank + 1);

            // The icon is always marked full on this path, and the pet slot is passed as its
            // index.
            monstericon.SetUpStatus(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[X].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Full, X, SelectedLocalPlayerID, false, localplayer.heroes[SelectedLocalPlayerID].PetMonsters[X].petmonster.battledata.SecondaryColour, false);
        }
        /// <summary>
        /// Unlike SetUpContainer, the sprite comes from the monster-data table, and the icon is
        /// given the monster ID instead of a slot index.
        /// </summary>
        public void SetUpCryoFrozenMonster(MonsterHunterMonster monster_huntermonster,int _ID,int SelectedLocalPlayerID)
        {
            ID = monster_huntermonster.MonsterID;

            HP = monster_huntermonster.HP;
            // XP holds the level, not a point total, and DrawStats labels it as the XP level.
            XP = monster_huntermonster.XPLevel;
            XPProgressInToLevel = monster_huntermonster.XPProgressInToThisLevel;

            DiceBuilt = 0;
            // Dice states are 0 locked, 1 plans bought, 2 built, so only values above 1 are
            // counted as built.
            for (int i = 0; i < monster_huntermonster.DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length; i++)

            {
                // For dice states 2, 1, 2, 0 the count is 2.
                if (monster_huntermonster.DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[i] > 1)
                {
                    DiceBuilt++;
                }
            }

            Rank = Monster.GetRankToString(monster_huntermonster.Rank + 1);

            monstericon.SetUpStatus(MonsterData.monstersdataobjects[monster_huntermonster.MonsterID].DrawRectangle, CharacterSelectIconType.BackUpMonster_Full, ID, SelectedLocalPlayerID, false, monster_huntermonster.SecondaryColour, false);

            ID = monster_huntermonster.MonsterID;
        }

        //Update 
        public bool UpdateMonsterIconInfoContainer(int SelectedLocalPlayerID, float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset, int Page, int Index)
        {
            bool Select;
            bool CornerTap;

            // A local copy is passed by ref into UpdateIcon, so the icon cannot change the
            // caller's selected player ID.
            int Local_SelectedLocalPlayerID = SelectedLocalPlayerID;

            // Off-page icons return false, so a tap where a hidden icon would sit cannot select
            // it.
            bool toReturn = false;
            // Icons are only updated on their own page: page 1 covers indexes 4 to 7.
            if (Index >= Page * MaxEntriesPerPage && Index < MaxEntriesPerPage + Page * MaxEntriesPerPage)
            {
                toReturn = monstericon.UpdateIcon(CharacterSlectScreenMode.None, ref Local_SelectedLocalPlayerID, DeltaTime, MultiTouchTapArray, out Select, out CornerTap, Offset);
            }
          
            return toReturn;
        }
        public void DrawIconForMonsterContainer(SpriteBatch pointspritebatch,Texture2D SpriteSheet,SpriteFont GameFont,Player localplayer,int SelectedLocalPlayerID,Vector2 Offset,int Page, int Index)
        {
            // This uses the same page test as the update, so the icons drawn are exactly the ones
            // that accept taps.
            if (Index >= Page * MaxEntriesPerPage && Index < MaxEntriesPerPage + Page * MaxEntriesPerPage)
            {
                monstericon.DrawCharacterSelectIcon(pointspritebatch, SpriteSheet, GameFont, localplayer, SelectedLocalPlayerID, Offset);
            }
        }
        public void DrawStats(SpriteFont GameFont, Vector2 Origin, SpriteBatch pointspritebatch, bool RightJustified, float HorizontallerperForInfo)
        {
            // Origin is a copy, so this shift and the Y steps below leave the caller's vector
            // unchanged.
            Origin.X += HorizontallerperForInfo;

            string Name = MonsterData.monstersdataobjects[ID].Name;

            if (monstericon.IconType == CharacterSelectIconType.BackUpMonster_Empty)
            {
                // Empty slots show a localized placeholder in place of the monster's name, and no
                // stats.
                Name = Localization.GetText(1413);
            }

            // The first step below the larger name is 50, then 40 between stat lines: starting
            // from Y 300, the lines land at 350, 390, 430 and 470.
            float PergressunitsY = 50;
            // Colour and alpha come from this container's own GameObject state, not from the icon.
            TextFunctions.DrawTextWithDropShadow(Name, 4, Origin, GetColour(), fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, RightJustified);

            if (monstericon.IconType != CharacterSelectIconType.BackUpMonster_Empty)
            {
                Origin.Y += PergressunitsY;

                PergressunitsY = 40;

                TextFunctions.DrawTextWithDropShadow("HP: " + HP, 3, Origin, GetColour(), fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, RightJustified);

                Origin.Y += PergressunitsY;

                TextFunctions.DrawTextWithDropShadow("XP Level: " + XP, 3, Origin, GetColour(), fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, RightJustified);

                Origin.Y += PergressunitsY;

                TextFunctions.DrawTextWithDropShadow("Dice Built: " + DiceBuilt, 3, Origin, GetColour(), fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, RightJustified);

                Origin.Y += PergressunitsY;
                TextFunctions.DrawTextWithDropShadow("Rank: " + Rank, 3, Origin, GetColour(), fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, RightJustified);
            }
        }
    }
}
