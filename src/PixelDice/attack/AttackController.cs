/*
 * Keeps one static list of running attack sequences. StartAttack builds a sequence through the
 * given handler, starts it and stores it. Update advances each sequence and drops those that
 * report completion, and Draw renders those still stored. IsAttackOngoing reports whether any
 * remain, and CancelAllAttacks discards them without letting them finish.
 */
using System.Collections.Generic;

namespace PixelDice.attack
{
    public static class AttackController
    {
        private static List<AttackSequence> mAttackSequences;

        static AttackController()
        {
            mAttackSequences = new List<AttackSequence>();
        }

        public static void StartAttack(AttackInitSequenceHandler initFunc, SmartObject origin, SmartObject target,
            int attackvalue = 0, int currentPoisonValue = 0)
        {
            // A missing origin or target starts nothing and gives no error.
            if (origin == null || target == null)
                return;

            var attackSequence = initFunc(origin, target, attackvalue, currentPoisonValue);
            attackSequence.Play();

            mAttackSequences.Add(attackSequence);
        }

        public static bool IsAttackOngoing()
        {
            return mAttackSequences.Count != 0;
        }

        public static void Update(float deltaTime)
        {
            var i = 0;
            while (i < mAttackSequences.Count)
            {
                if (mAttackSequences[i].Update(deltaTime))
                    mAttackSequences.RemoveAt(i--);

                i++;
            }
        }

        public static void CancelAllAttacks()
        {
            mAttackSequences.Clear();
        }

        public static void Draw()
        {
            Draw(0f);
        }

        public static void Draw(float deltaTime)
        {
            foreach (var attackSequence in mAttackSequences)
            {
                attackSequence.Draw();
            }
        }
    }
}
