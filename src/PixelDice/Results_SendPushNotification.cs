/*
 * Plays the wheel-complete sound, then builds a localized message from the revenge count and the
 * signed-in display name.
 */
using System;

namespace PixelDice
{
    class Results_SendPushNotification
    {
        /// <summary>
        /// Read from localization once, when the type is first used.
        /// </summary>
        internal static string LocalPushNotificationHeader = SEngine.Localization.Localization.GetText(1914);

        internal static void ActivatePushNotification(int RevengeCount)
        {
            Game1.PlaySpecificSoundEffect(SoundEffectType.WheelComplete);

            // A revenge battle reported with a zero count is treated as a count of 1 and writes a
            // warning line.
            if (PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle == true && RevengeCount == 0)
            {
                RevengeCount++;
                Console.WriteLine("This is being called too early!!! warning!!! tell Morgan if you see this print out line!!!");
            }

            string Message_UNCHECKED;
            // A count of zero selects texts 828 and 830; any other count selects 829 and 832.
            if(RevengeCount == 0)
            {
                Message_UNCHECKED = SEngine.Localization.Localization.GetText(828);
            }
            else
            {
                Message_UNCHECKED = SEngine.Localization.Localization.GetText(829);
            }

            string ParticipleStringCheck = "";
            if(RevengeCount == 0)
            {
                ParticipleStringCheck = SEngine.Localization.Localization.GetText(830);
            }
            else
            {
                ParticipleStringCheck = SEngine.Localization.Localization.GetText(832);
            }

            // The message is the chosen text, then the display name, then the chosen suffix.
            Message_UNCHECKED += SignInController.mInstance.GetDisplayName();
            Message_UNCHECKED += ParticipleStringCheck;
        }
    }
}
