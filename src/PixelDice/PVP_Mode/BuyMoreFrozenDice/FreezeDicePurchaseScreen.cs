/*
 * Builds the frozen dice purchase page from a sliding Eskimo sprite, a tutorial box with a next
 * button, the frozen payment controller and a mini status bar. Each update moves these parts
 * forward in turn and returns the payment controller's back flag to the caller. On that same frame
 * the status bar is told to lerp off and is then updated. Drawing applies the caller's page offset
 * to the tutorial box, the payment controller and the Eskimo. The tutorial box is shifted further
 * by the payment controller's IAP lerp value, so the two move together vertically.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.PVP_Mode.BuyMoreFrozenDice
{
    class Eskimo : GameObject
    {
        LerpHandler_Float lerper;

        public Eskimo()
        {
            DrawRect = CharacterRectangles.EskimoRect;
            scale = 8f;
            vLocation = new Vector2(100f, 700f);
            SetDrawOriginToCentre();
            // Setting the origin's Y to the rect height puts the origin at the sprite's bottom
            // edge, so the y of 700 marks where the figure stands at scale 8.
            DrawOrigin.Y = DrawRect.Height;

            lerper = new LerpHandler_Float();
            // The lerp value is added to X when drawing, so this lerper shifts the sprite sideways
            // on top of the page offset. It only advances through UpdateEskimo.
            lerper.SetLerp(true, 0, -512f, 1f);
        }

        public void UpdateEskimo(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawEskimo(SpriteBatch pointspritebatch, Vector2 PageOffset, Texture2D SpriteSheet)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(lerper.Value, 0) + PageOffset, scale, 0, true);
        }
    }

    class FreezeDicePurchaseScreen
    {
        FrozenPaymentController frozenpaymentcontroller;
        Eskimo eskimo;

        MenuStatusBar_MiniStatusBar ministatusbar;
        TutBoxAndNextButton tutorialboxandbutton;

        public FreezeDicePurchaseScreen(SpriteFont GameFont, Player localplayer)
        {
            tutorialboxandbutton = new TutBoxAndNextButton(GameFont, localplayer);

            frozenpaymentcontroller = new FrozenPaymentController(localplayer);

            eskimo = new Eskimo();

            ministatusbar = new MenuStatusBar_MiniStatusBar();

            // The status bar is set up once here and then only updated and drawn, apart from the
            // lerp off started by a back press.
            ministatusbar.SetUpNewMiniStatusBar(true, false, false);
        }

        public bool UpdatePurchaseSCreen(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] _multiTouchTouchLocations, Player localplayer, SpriteFont GameFont, Vector2 OffsetForBuyPage, PVP_Mode.TrophyDiceProgressReveal.DiceGrid dicegrid, PVP_Mode.TrophyDiceProgressReveal.RevealTextController textcontroller)
        {
            tutorialboxandbutton.UpdateTutorialBoxAndButton(DeltaTime, MultiTouchTapArray, GameFont);

            bool BackPressed = frozenpaymentcontroller.UpdateFrozenPaymentScreen(DeltaTime, _multiTouchTouchLocations, localplayer, MultiTouchTapArray, GameFont, OffsetForBuyPage, dicegrid, textcontroller);

            eskimo.UpdateEskimo(DeltaTime);

            // The lerp off starts on the same frame the back press is returned, because the status
            // bar update runs straight after it.
            if (BackPressed)
            {
                ministatusbar.LerpOffScreen();
            }
            ministatusbar.UpdateMenuStatusBar(DeltaTime);


            return BackPressed;
        }

        public void DrawPurchaseScreen(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Texture2D SpriteSheet, Vector2 OffsetForBuyPage, Player localplayer)
        {
           
            tutorialboxandbutton.DrawTutorialBoxAndButton(GameFont, pointspritebatch, HUDSheet, OffsetForBuyPage + new Vector2(0, frozenpaymentcontroller.VerticalLerperForIAP.Value), SpriteSheet);
            // The status bar is not given OffsetForBuyPage, so it stays in place while the rest of
            // the page moves.
            ministatusbar.DrawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont, localplayer);

            frozenpaymentcontroller.DrawFrozenPaymentController(pointspritebatch, SpriteSheet, GameFont, OffsetForBuyPage);

            eskimo.DrawEskimo(pointspritebatch, OffsetForBuyPage, SpriteSheet);
        }

    }
}
