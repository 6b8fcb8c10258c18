/*
 * Holds a count of newly unlocked characters; CheckNoewCharacterUnlocked sets it to zero and does
 * nothing else.
 */
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class UnlockNewCharacterScreen
    {
        public int NumberOfNewCharactersUnlocked;
        public void CheckNoewCharacterUnlocked(Player localplayer)
        {
            NumberOfNewCharactersUnlocked = 0;
        }

        public void SetUpNewChatacter()
        {

        }

        public void DrawCharacterUnlocked()
        {

        }


    }
}
