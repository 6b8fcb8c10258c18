/*
 * Chooses the localized label for a dungeon button and reports whether that dungeon counts as not
 * unlocked. Numbers 1 to 10 get their own text IDs, 1143 to 1152. Dungeon 0 gets one of two
 * special labels, depending on whether the player has played at most one level. Numbers above 10
 * always get a shared label and are reported as not unlocked. The return value is true when the
 * dungeon is not unlocked.
 */
using SEngine.Localization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    internal static class DungeonNames
    {
        public static bool GetUnlockedDungeonAndNameString(int DungeonNumber, out string ButtonName)
        {
            bool NotUnlocked = false;
            bool FTUEDungeon = false;
            // Kept as the label only when no branch below sets one, which happens for negative
            // numbers; in that case the method returns false.
            ButtonName = "null Dungeon Name";

            if (DungeonNumber == 0)
            {
                NotUnlocked = true;
            }

            // This check must run after the NotUnlocked check, because the label it sets for a new
            // player overrides the one for dungeon 0. Dungeon 0 still returns true in both cases.
            if (Player.LevelsPlayed <= 1 && DungeonNumber == 0)
            {
                FTUEDungeon = true;
            }

            // Text IDs run consecutively, 1142 plus the dungeon number, up to 20.
            switch (DungeonNumber)
            {
                case 1:
                    ButtonName = Localization.GetText(1143);
                    break;
                case 2:
                    ButtonName = Localization.GetText(1144);
                    break;
                case 3:
                    ButtonName = Localization.GetText(1145);
                    break;
                case 4:
                    ButtonName = Localization.GetText(1146);
                    break;
                case 5:
                    ButtonName = Localization.GetText(1147);
                    break;
                case 6:
                    ButtonName = Localization.GetText(1148);
                    break;
                case 7:
                    ButtonName = Localization.GetText(1149);
                    break;
                case 8:
                    ButtonName = Localization.GetText(1150);
                    break;
                case 9:
                    ButtonName = Localization.GetText(1151);
                    break;
                case 10:
                    ButtonName = Localization.GetText(1152);
                    break;
                case 11:
                    ButtonName = Localization.GetText(1153);
                    break;
                case 12:
                    ButtonName = Localization.GetText(1154);
                    break;
                case 13:
                    ButtonName = Localization.GetText(1155);
                    break;
                case 14:
                    ButtonName = Localization.GetText(1156);
                    break;
                case 15:
                    ButtonName = Localization.GetText(1157);
                    break;
                case 16:
                    ButtonName = Localization.GetText(1158);
                    break;
                case 17:
                    ButtonName = Localization.GetText(1159);
                    break;
                case 18:
                    ButtonName = Localization.GetText(1160);
                    break;
                case 19:
                    ButtonName = Localization.GetText(1161);
                    break;
                case 20:
                    ButtonName = Localization.GetText(1162);
                    break;

                default:
                    break;
            }

            if (NotUnlocked)
            {
                ButtonName = Localization.GetText(1469);
            }
           

            if (FTUEDungeon)
            {
                ButtonName = Localization.GetText(1470);
            }

            // This runs last, so for 11 to 20 it replaces the label the switch just set. For
            // example, dungeon 12 first gets text 1154, then text 1471, and returns true.
            if(DungeonNumber > 10)
            {
                NotUnlocked = true;
                ButtonName = Localization.GetText(1471);
            }

            return NotUnlocked;
        }
    }
}
