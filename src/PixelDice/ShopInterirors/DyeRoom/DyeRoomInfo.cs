/*
 * Picks a localized line of dye-room text. A lazily created static UniqueRandomizer supplies an
 * index, and a switch maps that index to one of twelve consecutive localization entries. The
 * randomizer is shared by every call, so the sequence of picks carries on across calls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine.Localization;

namespace PixelDice.ShopInterirors.DyeRoom
{
    class DyeRoomInfo
    {
        /// <summary>
        /// Shared by all callers and created on the first call to GetDyeRoomString, so it keeps its
        /// state between calls.
        /// </summary>
        static UniqueRandomizer randomizer;
        /// <summary>
        /// Maps the randomizer's value to a text id: 0 gives 2295, 1 gives 2296, and so on up to
        /// 11, which gives 2306.
        /// </summary>
        internal static string GetDyeRoomString()
        {
            // Lazy creation avoids building the randomizer until dye-room text is first needed.
            if (randomizer == null)
            {
                randomizer = new UniqueRandomizer(0, 12);
            }

            int RN = randomizer.GetValue();
            // This value is overwritten in every branch of the switch below.
            string ReturnString = " ";

            switch (RN)
            {
                case 0:
                    ReturnString= Localization.GetText(2295);
                    break;
                case 1:
                    ReturnString = Localization.GetText(2296);
                    break;
                case 2:
                    ReturnString = Localization.GetText(2297);
                    break;
                case 3:
                    ReturnString = Localization.GetText(2298);
                    break;
                case 4:
                    ReturnString = Localization.GetText(2299);
                    break;
                case 5:
                    ReturnString = Localization.GetText(2300);
                    break;
                case 6:
                    ReturnString = Localization.GetText(2301);
                    break;
                case 7:
                    ReturnString = Localization.GetText(2302);
                    break;
                case 8:
                    ReturnString = Localization.GetText(2303);
                    break;
                case 9:
                    ReturnString = Localization.GetText(2304);
                    break;
                case 10:
                    ReturnString = Localization.GetText(2305);
                    break;
                case 11:
                    ReturnString = Localization.GetText(2306);
                    break;
                // Any value outside 0–11 falls back to the same text as case 0, so the method
                // always returns a localized string.
                default:
                    ReturnString = Localization.GetText(2295);
                    break;
            }

            return ReturnString;
        }
    }
}
