/*
 * Switches the game into a forced-update screen when remote data reports a newer version number,
 * then animates and draws that screen. SetUpSignforce_update must run before the update and draw
 * methods, because they use the tutorial box it creates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
    class version_number_force_update
    {

        TutorialBox tutbox;

        internal static void CheckVersionNumberFromRemoteData(float RemoteDataVersionNumber)
        {

            // Only a strictly greater remote number triggers this; an equal version leaves both
            // states alone.
            if (RemoteDataVersionNumber > Game1.VersionNumber)
            {
                Game1.nextgamestate = GameState.forceupdate_setup;
                Game1.gamestate = GameState.forceupdate_setup;
            }


        }

        public void SetUpSignforce_update(SpriteFont GameFont)
        {
            // A new box replaces any earlier one on each setup call.
            tutbox = new TutorialBox();
         
            tutbox.SetUpTutorial(Localization.GetText(1998), GameFont, ActiveTutorialMode.None, true, new Vector2(200, 180), "KKKKKKKKKKKKKKKKKKKKKKKKKKKKKKKK", 4f, false);
        }

        public void Updateforce_update(float DeltaTime, ScrollingBackground scrollingbackgroundformenu, Vector2[] MultiTouchTapArray)
        {
            scrollingbackgroundformenu.UpdateScrollingBackGround(DeltaTime);
            tutbox.UpdateTutorialBox(DeltaTime);
        }

        public void Drawforce_update(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, ScrollingBackground scrollingBG, Texture2D SpriteSheet)
        {


            scrollingBG.DrawScrollingBackGround(pointspritebatch, SpriteSheet);

            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
            TextFunctions.DrawJustifiedText(Localization.GetText(1997), 7f, new Vector2(512f, 100f), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
        }







    }
}
