/*
 * Shows a button that opens the Tyrant costume quest screen and runs that screen while the view is
 * offset. A press with Offset.X at zero builds a fresh QuestScreen. The screen is then updated and
 * drawn only while Offset.X is non-zero. When the screen reports a return, the controller sets
 * Game1.forcemenustatetoThis to ForceToTownView.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Linq;

namespace PixelDice.ShopInterirors.CosPlayConventionHall
{
    /// <summary>
    /// An overall controller for our Tyrant costyme locked behind a quest mechansim, enables us to access it from Town view, and return
    /// if so wished
    /// </summary>
    class CostumeQuestController
    {

        BackOKButton GoToQuestButton;
        QuestScreen questscreen;

        public CostumeQuestController(Player localplayer,SpriteFont GamwFont)
        {

            GoToQuestButton = new BackOKButton(localplayer);

            GoToQuestButton.BackOKButtonForTyrantQuest(localplayer);
        }


        public bool UpdateCostumeQuest(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont, Vector2 Offset)
        {

            bool IsGoingBackToTownView = false;
            // The quest screen runs only once the view has moved off zero, and the null check
            // covers the time before the first press.
            if (Offset.X != 0 && questscreen != null)
            {
                IsGoingBackToTownView = questscreen.UpdateQuestSCreen(DeltaTime, MultiTouchTapArray, localplayer, Offset, GameFont);

                if (IsGoingBackToTownView == true)
                {
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;
                }
            }

            bool ButtonIsPressed=GoToQuestButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            if (ButtonIsPressed == true)
            {
                // A press while the view is already offset keeps the current screen instead of
                // rebuilding it.
                if (Offset.X == 0)
                {
                    questscreen = new QuestScreen(localplayer, GameFont);
                }
            }
            // Reports the button press, not the return to town view, which leaves through
            // Game1.forcemenustatetoThis instead.
            return ButtonIsPressed;
        }

        public void DrawCostumeQuest(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
        {
            GoToQuestButton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);

            if (Offset.X != 0 && questscreen != null)
            {
                questscreen.DrawQuestScreen(pointspritebatch, SpriteSheet, GameFont, Offset, HUDSheet);
            }

        }

     

    }
}
