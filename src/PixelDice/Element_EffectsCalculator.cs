/*
 * Looks up an elemental damage modifier for an attacker against a target and builds display text
 * for it. Fire, Water and Forest form a cycle: each gets +1 against the one it beats and -0.5
 * against the one that beats it. Same-element pairings and any pairing with Neutral get 0. The
 * result is both returned and kept in static fields, so each call overwrites what the previous one
 * stored.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{// <summary>
// Element_EffectsCalculator does the calcualtion of what the element modifiers do
// </summary>
    static class Element_EffectsCalculator
    {
        /// <summary>
        /// Modifier from the most recent call, shared by all callers.
        /// </summary>
        internal static float ElementAttackModifier = 0;
        /// <summary>
        /// Text form of the latest modifier: "0%" when it is zero, otherwise a signed whole
        /// percentage with no percent sign.
        /// </summary>
        internal static string S_ElementModifier ="";
        /// <summary>
        /// VsString is built in two parts: a localized text picked by the attacker's element, then
        /// one picked by the target's element appended to it. An element outside the four handled
        /// adds no text for that side, and an unhandled attacker element leaves the modifier at 0.
        /// </summary>
        public static float GetBaseValueForAttackMultiplier(BattleData attacker, BattleData Target, ItemsHeldByCharacter itemsofattacker, ItemsHeldByCharacter itemsofTarget, out string VsString)
        {
            // Reset to 0 before the table, so an attacker element outside the four listed keeps a
            // multiplier of 0 while every listed pairing overwrites it.
            ElementAttackModifier = 0;
            VsString = "";
            // Example: Fire attacking Forest sets 1, and Fire attacking Water sets -0.5.
            if (attacker.ElementType == Element_Or_AttackType.Fire)
            {
                VsString = SEngine.Localization.Localization.GetText(1472);
                if (Target.ElementType == Element_Or_AttackType.Fire)
                {
                    ElementAttackModifier = 0;
                }
                else if (Target.ElementType == Element_Or_AttackType.Forest)
                {
                    ElementAttackModifier = 1;
                }
                else if (Target.ElementType == Element_Or_AttackType.Water)
                {
                    ElementAttackModifier = -0.5f;
                }
                else if (Target.ElementType == Element_Or_AttackType.Neutral)
                {
                    ElementAttackModifier = 0;
                }
            }
            else if (attacker.ElementType == Element_Or_AttackType.Water)
            {
                VsString = SEngine.Localization.Localization.GetText(1473);
                if (Target.ElementType == Element_Or_AttackType.Fire)
                {
                    ElementAttackModifier = 1;
                }
                else if (Target.ElementType == Element_Or_AttackType.Forest)
                {
                    ElementAttackModifier = -0.5f;
                }
                else if (Target.ElementType == Element_Or_AttackType.Water)
                {
                    ElementAttackModifier = 0;
                }
                else if (Target.ElementType == Element_Or_AttackType.Neutral)
                {
                    ElementAttackModifier = 0;
                }
            }
            else if (attacker.ElementType == Element_Or_AttackType.Forest)
            {
                VsString = SEngine.Localization.Localization.GetText(1474);
                if (Target.ElementType == Element_Or_AttackType.Fire)
                {
                    ElementAttackModifier = -0.5f;
                }
                else if (Target.ElementType == Element_Or_AttackType.Forest)
                {
                    ElementAttackModifier = 0;
                }
                else if (Target.ElementType == Element_Or_AttackType.Water)
                {
                    ElementAttackModifier = 1;
                }
                else if (Target.ElementType == Element_Or_AttackType.Neutral)
                {
                    ElementAttackModifier = 0;
                }
            }
            else if (attacker.ElementType == Element_Or_AttackType.Neutral)
            {
                VsString = SEngine.Localization.Localization.GetText(1475);
                if (Target.ElementType == Element_Or_AttackType.Fire)
                {
                    ElementAttackModifier = 0;
                }
                else if (Target.ElementType == Element_Or_AttackType.Forest)
                {
                    ElementAttackModifier = 0;
                }
                else if (Target.ElementType == Element_Or_AttackType.Water)
                {
                    ElementAttackModifier = 0;
                }
                else if (Target.ElementType == Element_Or_AttackType.Neutral)
                {
                    ElementAttackModifier =0;
                }
            }

            // Appended rather than assigned, so VsString reads attacker part first, then target
            // part.
            if (Target.ElementType == Element_Or_AttackType.Fire)
            {
                VsString += SEngine.Localization.Localization.GetText(1476);
            }
            else if (Target.ElementType == Element_Or_AttackType.Forest)
            {
                VsString += SEngine.Localization.Localization.GetText(1477);
            }
            else if (Target.ElementType == Element_Or_AttackType.Water)
            {
                VsString += SEngine.Localization.Localization.GetText(1478);
            }
            else if (Target.ElementType == Element_Or_AttackType.Neutral)
            {
                VsString += SEngine.Localization.Localization.GetText(1479);
            }

            // Worked values: 1 gives (int)100f, shown as "+100". -0.5 gives (int)-50f, shown as
            // "-50", with the minus coming from the number itself. 0 keeps "0%".
            S_ElementModifier = "0%";
            if (ElementAttackModifier !=0)
            {
                if (ElementAttackModifier > 0)
                {
                    S_ElementModifier = "+" + (int)(ElementAttackModifier * 100);
                }
                else if (ElementAttackModifier < 0)
                {
                    S_ElementModifier = "" + (int)(ElementAttackModifier * 100);
                }
            }

            return ElementAttackModifier;
        }
    }
}
