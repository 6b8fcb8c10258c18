/*
 * Full-screen explanation overlay for the event dungeon: a dark backdrop, a text box with a fixed
 * description, a large evolution cube and a back button. UpdateEventInformation advances every
 * part each frame and returns true from the moment the back button is pressed. The Exiting flag
 * latches, so later frames keep returning true without checking the button again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.GenericUI;
using PixelDice.NewContentHUB.MainHUBMenu;
using PixelDice.ShopInterirors;

namespace PixelDice.NewContentHUB.EventMenu.Informayytion
{
    class EventInformation
    {
        ShopTextBox textbox;

        PixelDice.GenericUI.BackButton backbutton;

        bool Exiting;

        BlackOut blackout;

        EvolutionCube evocube;

        public EventInformation(SpriteFont GameFont)
        {
            Exiting = false;
           
            string LongText = "A new portal opens up to a different realm everyday. This seemingly random event allows access to rare Evolution Cubes. At the end of the dungeon you will have 4 chests to open, one of these contains the evolution cube. Looted chests will remain opened after each battle, increasing your chances of collecting a cube.";

            textbox = new ShopTextBox(GameFont, LongText, false);

            blackout = new BlackOut();

            backbutton = new BackButton();

            // The cube is scaled 8x. Its colours are advanced each frame by UpdateColours,
            // starting from the alpha settings given here.
            evocube = new PixelDice.GenericUI.EvolutionCube();
            evocube.scale = 8f;
            evocube.SetAlpha(false, 0.3f, 0, 1f);
        }

        public bool UpdateEventInformation(float DeltaTime, Vector2[] MultiTouchTapArray,Player localplayer)
        {
            blackout.UpdateBlackOut(DeltaTime);
            textbox.UpdateShopTextBox(DeltaTime,MultiTouchTapArray,localplayer);

            evocube.UpdateColours(DeltaTime);

            // Once Exiting is set, the back button is no longer updated.
            if (Exiting == false)
            {
                if (backbutton.UpdateBackButton(MultiTouchTapArray,DeltaTime) == true)
                {
                    Exiting = true;
                }
            }

            return Exiting;
        }

        public void DrawEventInformation(SpriteFont GameFont)
        {
            // The blackout is drawn first so it dims the menu underneath. The cube is drawn last,
            // over the text box, at the fixed point (512, 450).
            blackout.DrawBlackOut();
            textbox.DrawShopTextBox(AssetContainer.pointspritebatch, GameFont, Vector2.Zero, AssetContainer.HUDSheet);

            backbutton.DrawBackButton(false);
            evocube.DrawEvolutionCube(new Vector2(512,450));
        }
    }
}
