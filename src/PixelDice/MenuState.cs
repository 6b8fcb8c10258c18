/*
 * Main menu modes, including quests, hero and monster selection, options and monster release;
 * Quests is 0, so an unset MenuState reads as Quests.
 */
namespace PixelDice
{
    public enum MenuState
    {
        Quests,
        Monsters,
        Heroes,
        Options,
        PlayerQuitGame,
        SetUpScreen,
        SelectHero,
        SelectMonster,
        TitleScreen,
        HuntingGrounds,
        ColourSett_ForResults,
        ReleaseMonster,
        ReleaseMonsterSetUp,
        TrainBattle
    }
}
