
/*
 * Chooses the factory that builds an attack sequence for a unit. For heroes, index 0 to 3 maps to
 * fixed handlers and any other index falls back to quick melee. For monsters, the index selects a
 * monster-data row, and that row's sequence type selects an entry in the enemy table.
 */
namespace PixelDice.attack
{
    internal class GetAttackSequence
    {
        /// <summary>
        /// The integer value of a monster's sequencetype is used as the position in this array, so
        /// the order of the entries is the mapping.
        /// </summary>
        private static AttackInitSequenceHandler[] EnemyAttacks =
		{
			MakeAttackSequence.BoulderStormAttackSequence,
			MakeAttackSequence.LinearFireBallAttackSequence,
			MakeAttackSequence.WaveFireBallAttackSequence,
			MakeAttackSequence.FireBallBarrageAttackSequence,
			MakeAttackSequence.FlameShurikenThrowAttackSequence,
			MakeAttackSequence.RazorLeafAttackSequence,
			MakeAttackSequence.SpearAttackSequence,
			MakeAttackSequence.FireBallSpitAttackSequence,
			MakeAttackSequence.RockThrowSpitAttackSequence,
			MakeAttackSequence.SharkFinThrowAttackSequence,
			MakeAttackSequence.MeteorShowerAttackSequence,
			MakeAttackSequence.RainShowerAttackSequence,
            MakeAttackSequence.MatrixAttackSequence,
        };

        public static AttackInitSequenceHandler GetFromIndex(int index, bool isHero, bool isFlying, Element_Or_AttackType Element)
        {
            if (isHero)
            {
                switch (index)
                {
                    case 0: return MakeAttackSequence.QuickMeleeAttackSequence;
                    case 1: return MakeAttackSequence.ElectricAttackSequence;
                    case 2: return MakeAttackSequence.ShurikenThrowAttackSequence;
                    case 3: return MakeAttackSequence.AxeThrowAttackSequence;
                }

                return MakeAttackSequence.QuickMeleeAttackSequence;
            }

            // Here index selects a row of monstersdataobjects, not a handler directly.
            int seqType = (int)MonsterData.monstersdataobjects[index].sequencetype;
            return EnemyAttacks[seqType];
        }
    }
}
