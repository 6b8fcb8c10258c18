/*
 * Names nine tutorials as integers 0 to 8; TownRevealInMenu is 0 and so the default value of the
 * type.
 */
using PixelDice.Overworld.MapPieceTypes;

namespace PixelDice
{
    enum TutorialType
    {
        TownRevealInMenu,
        MenuMonsterAssignmentInMenu,
        MenuDiceSmashingIn,
        MenuDiceBuildingTutorial,
        MenuCaptureDiceTutorial,
        MenuItemsTutorial,
        InGame_PhoenixTutorial,
        InGame_FreePhoenixesAreOver,
        Menu_EcoFreedomePeopleBuildHouse
    }
}
