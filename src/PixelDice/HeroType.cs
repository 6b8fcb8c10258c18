/*
 * Lists fifteen hero types, with Adventurer as 0 and Colosso as 14 in declaration order.
 */
namespace PixelDice
{
    public enum HeroType
    {
        Adventurer,
        Wizard,
        Ninja,
        Hunter,
        Knight,
        KungFuMaster,
        Cleric,
        Scientist,
        Mage,
        Barbarian,
        Sorceress,
        Preacher,
        Roboto,
        Hippy,
        Colosso,
    }
}
