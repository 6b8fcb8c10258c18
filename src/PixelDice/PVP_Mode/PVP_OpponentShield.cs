/*
 * Sets the opponent's shield flag to true when PVP_GameManager reports zero vulnerable opponent
 * dice, and to false otherwise.
 */
using PixelDice.PVP_Mode;

namespace PixelDice.PVP_Mode
{
    internal class PVP_OpponentShield
    {
        internal static void CheckShieldActiveOnOpponent()
        {
            PVP_GameManager.OppoenentShieldActive = false;

            if (PVP_GameManager.OponentVulnerableDice == 0)
            {
                PVP_GameManager.OppoenentShieldActive = true;
            }

        }


    }
}
