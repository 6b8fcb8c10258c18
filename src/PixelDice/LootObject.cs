/*
 * Data holder for one loot drop, whose kind, item index, shard type and duplicate count
 * SetUpLootItem copies in together without checks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using SEngine;
using Spring;
using Spring.UI;

namespace PixelDice
{
    public class LootObject
    {
        public LootType loottype;
        public int ItemID;
        public DiceShardType diceShardType;
        public int NumberOfDuplicates;

        public void SetUpLootItem(LootType _lootType, int _ItemIndex, DiceShardType _diceShardType, int _NumberOfDuplicates)
        {
            loottype = _lootType;
            ItemID = _ItemIndex;
            diceShardType = _diceShardType;
            NumberOfDuplicates = _NumberOfDuplicates;
        }
    }
}
