/*
 * Sets this object's inherited colour values to a fixed preset for each screen. Most methods pass
 * constants to the base SetAllColours or SetColours calls. The menu-related methods also switch a
 * ScrollingBackground to a matching colour mode.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice
{
    class ClsColour:GameObject
    {
        public void SetColourForSplash()
        {
            SetAllColours(1f, 1f, 1f);
        }

        /// <summary>
        /// Uses the same all-zero preset as SetForPreviewScreen.
        /// </summary>
        public void SetCOloursForDemonstrationPurpose()
        {
            SetAllColours(0f, 0f, 0f);
        }

        public void SetColoursForHuntingGrounds()
        {
            SetColours(true, 0, 1, 1, 1, 0.2f, 0f, 0f);
        }

        /// <summary>
        /// Uses the same all-ones preset as SetColourForSplash.
        /// </summary>
        public void SetCOloursForDemonstrationScreen()
        {
            SetAllColours(1f, 1f, 1f);
        }

       

        public void SetForPreviewScreen()
        {
            SetAllColours(0f, 0f, 0f);
        }

        public void SetUp()
        {
            SetColours(false, 3, 1, 1, 1, 0.2f, 0.2f, 0.5f);

        }
        public void SetForGame()
        {
            SetColours(false,0,0f,0f,0f,0,0,0);
        }

        /// <summary>
        /// The title screen reuses the Quests preset, so the background passed in is also switched
        /// to Quests colour mode.
        /// </summary>
        public void SetUpForTitleScreen(ScrollingBackground scrollingbackgroundformenu)
        {
            SetForQuests(scrollingbackgroundformenu);
        }

        /// <summary>
        /// This object's colours are set first, then the shared background's mode, so both change
        /// in the same call.
        /// </summary>
        public void SetForQuests(ScrollingBackground scrollingbackgroundformenu)
        {
            SetAllColours(0, 0, 0.05f);
            scrollingbackgroundformenu.SetColourMode(MenuState.Quests);
        }

        public void SetForHeroes()
        {
            SetColours(true, 0.5f, 1, 1, 1, 0, 0, 0);
        }

        /// <summary>
        /// Only the background's colour mode changes here, and this object's own colours keep
        /// whatever values they had.
        /// </summary>
        public void SetForMonsterpedia(ScrollingBackground scrollingbackgroundformenu)
        {
            scrollingbackgroundformenu.SetColourMode(MenuState.Monsters);
        }








    }
}
