/*
 * Describes a monster that can appear in the tower. It extends BossData: the constructor fills the
 * inherited name, health, items and scale fields, and adds a dice list, a range of levels the
 * monster can appear on, and a flag for whether it has already appeared in this tower.
 */
namespace PixelDice.RiskyTower
{
    class RiskyTowerMonsterDataObject : BossData
    {
        /// <summary>
        /// The range bounds are stored as given; nothing here checks that the lowest is no higher
        /// than the highest.
        /// </summary>
        public int LowestLevelCanAppear;
        public int HighestLevelCanAppear;
        /// <summary>
        /// Set to false when the object is built; only other code can set it to true.
        /// </summary>
        public bool HasAppearedInThisTower;

        public DiceType[] ActiveDiceList;

        public RiskyTowerMonsterDataObject(string _BossName, int _health, DiceType[] _dicetypes, int[] _itemsbyID,  float _scaleMultiplier, int _LowestLevelCanAppear, int _HighestLevelCanAppear)
        {
            // Every monster built this way starts with AssociatedLevel set to -1, whatever level
            // range it is given.
            AssociatedLevel = -1;
            BossName = _BossName;
            Health = _health;
            // The array reference is stored, not copied, so later changes to the caller's array
            // show through here.
            ActiveDiceList = _dicetypes;

            ItemsbyID = _itemsbyID;

            ScaleMultiplier = _scaleMultiplier;

            LowestLevelCanAppear = _LowestLevelCanAppear;
            HighestLevelCanAppear = _HighestLevelCanAppear;

            HasAppearedInThisTower = false;
        }

        
    }
}
