/*
 * A one-shot handoff through static fields: once HandleNow is set with both ids filled, the next
 * HandleGhostedPixId call passes them to user.PixIDWasChanged and resets all three.
 */
using System;

namespace BrasaVel.ServerQuery
{
    internal class GhostedPixIdHandler
    {
        internal static bool HandleNow = false;
        internal static string OldPixId = string.Empty;
        internal static string NewPixId = string.Empty;

        public static void HandleGhostedPixId(UserData user)
        {
            if (HandleNow)
            {
                // If either id is missing, this throws while HandleNow is still true.
                if (string.IsNullOrEmpty(OldPixId) || string.IsNullOrEmpty(NewPixId)) throw new Exception("incomplete data");
                HandleNow = false;
                user.PixIDWasChanged(OldPixId, NewPixId);
                OldPixId = string.Empty;
                NewPixId = string.Empty;
            }
        }
    }
}
