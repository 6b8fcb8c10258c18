/*
 * Holds one item's definition: display text, its sprite-sheet rectangle, a special effect and its
 * value, per-element attack and defence modifiers, poison and health modifiers, rarity, split data
 * and the minimum player level. ItemEffectsCalculator reads these modifiers from
 * ItemArray.itemsArray entries by item ID and sums them over each worn item.
 */
using Microsoft.Xna.Framework;

namespace PixelDice
{
	public class ItemData
	{
		public string Description;
		public string Name;
        public string SpecialDescription;
        public SpecialItemEffect SpecialitemEffect;
        public float SpecialItemEffectValue;
        bool ValuesArePercent;

		public float FireAttackMod;
		public float ForestAttackMod;
		public float WaterAttackMod;
        public float FireDefenceMod;
        public float ForestDefenceMod;
        public float WaterDefenceMod;
        public float NeutralMod;
        /// <summary>
        /// Serves as the Neutral attack modifier in ItemEffectsCalculator.SetMultipliers, which
        /// also compares it against the attacker's own-element modifier.
        /// </summary>
        public float AttackMod;
        /// <summary>
        /// Summed as the neutral defence by ItemEffectsCalculator.GetDefenceMultipliers.
        /// </summary>
        public float AttackDefenceMod;
        public float PosionMod;
        public float PosionDefenceMod;
        public float HealthMod;
        public float HealthDefenceMod;
		public Rectangle DrawRect;
        public int Rarity;
        public int Split;
        Element_Or_AttackType ElemenToSplit;
        public int MinimumPlayerLevel;


        /// <summary>
        /// Parameter order differs from field order: six attack modifiers (fire, forest, water,
        /// plain, poison, health) come first, then six defence modifiers in the same order. They
        /// are all floats, so a swapped argument still compiles.
        /// </summary>
        public ItemData(string name, string description, string specialdexcription, Rectangle drawrectangle, SpecialItemEffect specialitemeffect,
            float specialitemeffectvalue, float _FireAttackMod, float _ForestAttackMod, float _WaterAttackMod, float _AttackMod, float _PosionMod, float _HealthMod, float _FireDefenceMod, float _ForestDefenceMod, float _WaterDefenceMod, float _AttackDamageDefenceMod, float _PosionDefenceMod,
            float _HealthDefwnceMod, int _Split,Element_Or_AttackType elementtosplit,int _Rarity, int _MinimumPlayerLevel)
		{
			Name = name;
			Description = description;
            SpecialDescription = specialdexcription;
			DrawRect = drawrectangle;
            SpecialitemEffect = specialitemeffect;
            SpecialItemEffectValue = specialitemeffectvalue;

			FireAttackMod = _FireAttackMod;
			ForestAttackMod = _ForestAttackMod;
			WaterAttackMod = _WaterAttackMod;

            FireDefenceMod = _FireDefenceMod;
            ForestDefenceMod = _ForestDefenceMod;
            WaterDefenceMod = _WaterDefenceMod;


            AttackMod = _AttackMod;
            AttackDefenceMod = _AttackDamageDefenceMod;

			PosionMod = _PosionMod;
            PosionDefenceMod = _PosionDefenceMod;
                
			HealthMod = _HealthMod;
            HealthDefenceMod = _HealthDefwnceMod;
            Split = _Split;
            ElemenToSplit = elementtosplit;
            Rarity = _Rarity;
            MinimumPlayerLevel = _MinimumPlayerLevel;
		}
	}
}
