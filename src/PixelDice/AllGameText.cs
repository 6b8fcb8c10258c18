/*
 * Holds notification header and body texts as static strings. GetAllTextValues is the hook that
 * CSVReader.SetUpAllText calls after filling its dictionary. Its body is empty, so that call
 * leaves every value here unchanged.
 */
using System.Linq;

namespace PixelDice
{
    static class AllGameText
    {
        internal static void GetAllTextValues(CSVReader csv)
        {

        }
        internal static string Local_Header = "Return to Tiny Dice Dungeon";
        internal static string Local_Body = "The monsters are running wild! It's time to put your dice into action!";

        internal static string StaminaLocal_Header = "Resume your quests in Tiny Dice Dungeon"; 
        internal static string StaminaLocal_Body = "Your hero is rested. Come back and raid the dungeons for maximum loot";

        internal static string Stamina_PVP_Local_Header = "Welcome your heroes back from battle Tiny Dice Dungeon"; 
        internal static string Stamina_PVP_Local_Body = "Your heroes have returned from battle and are ready to battle multiplayer opponents once again!";
    }
}
