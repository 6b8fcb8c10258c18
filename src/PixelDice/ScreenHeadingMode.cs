/*
 * Selects a screen heading, one member per screen such as shop, options, map, selection and lobby
 * views. Train_Shop is 0, so an unset value reads as Train_Shop.
 */
namespace PixelDice
{
    public enum ScreenHeadingMode
    {
        Train_Shop,
        Achievements,
        CloudSave,
        DiceOPedia,
        Train_EnterBattle,
        FreeMonsters,
        SelectAHero,
        Manual,
        SelectAMonster,
        SelectDice,
        SelectItems,
        BuyCaptureDice,
        LevelSelect,
        MonsterPedia,
        Options,
        FuseMonsters,
        credits,
        PVPLobby,
        WorldMap,
        Stickers,
        HomeTown,
        Evolve,
        LanguageSelect,
        CharacterSelect,
        TrainBattle
    }
}
