/*
 * Builds the buy button and three text lines for the costume shop, deciding once at construction
 * whether the player's uncut dice cover the cost. An affordable costume gets a green button with
 * golden flashing text. Otherwise the button takes its error look and the price text turns
 * reddish. A lerper slides the text horizontally while the button stays in place. The strings and
 * CanAfford are fixed when the object is built, so the owner must rebuild it to show a changed
 * dice count.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors.CosplayCostumeStore
{
    class BuyCostumeButton
    {
        FramedButton PurchaseButton;
        string string01;
        string string02;
        string string03;

        Color ClrForText;
        /// <summary>
        /// Read by CostumePurchaseManager to choose between opening the purchase overlay and
        /// opening the premium purchase pop-up.
        /// </summary>
        public bool CanAfford;

        LerpHandler_Float OnToScreenlerper;

        public BuyCostumeButton(Player localplayer,int Cost)
        {

            PurchaseButton = new FramedButton(ButtonResult.None, new Vector2(716.8f, 500), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true,0, true,false,false,false,localplayer);
            PurchaseButton.SetToAlternateButtonSize(2);
            PurchaseButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            PurchaseButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1370), "");


            PurchaseButton.SetButtonType(true);
            ClrForText = Color.White;

            // A snapshot of the dice count at construction; this text does not follow later
            // changes to the count.
            string01 = "Current uncut dice Count: " + localplayer.UncutDiceCount;
           
            OnToScreenlerper = new LerpHandler_Float();
            // Drives the horizontal offset added to the text lines in DrawPurchaseButton.
            OnToScreenlerper.SetLerp(true, 0, 1024, 3); 

            // A cost equal to the count is affordable, e.g. a cost of 10 with 10 dice goes to the
            // else branch.
            if (Cost > localplayer.UncutDiceCount)
            {
                CanAfford = false;
                PurchaseButton.SetToError();
                string02 = "This Costume Costs ";
                string03 = Cost + " Uncut Dice";
                ClrForText = new Color(1, 0.3f, 0.3f);
                // Kept enabled so a press while the costume is unaffordable still reaches the
                // owner, which sends it to the purchase overlay.
                PurchaseButton.enabled = true;
            }
            else
            {
                PurchaseButton.SetToGreen();
                PurchaseButton.GoldenFlashingText = true;
                string02 = "Buy This Costume For:";
                string03 = Cost + " uncut dice.";
                CanAfford = true;
            }


        }

        public bool UpdatePurchaseButton(Vector2[] MultiTouchTapArray,float DeltaTime)
        {
            OnToScreenlerper.UpdateLerpHandler(DeltaTime);
            bool ButtonReturn=PurchaseButton.UpdateButton(MultiTouchTapArray, DeltaTime);
            return ButtonReturn;

        }

        public void DrawPurchaseButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset,SpriteFont GameFont)
        {
            PurchaseButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, SEngine.Sengine.UltraWideSreenDownardsMultiplier);

            // Added after the button is drawn, so only the three text lines slide.
            Offset.X += OnToScreenlerper.Value;

            TextFunctions.DrawJustifiedText(string01, 3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(716, 300) + Offset, Color.White, 1, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(string02, 3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(716, 380) + Offset, ClrForText, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(string03, 3 * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(716, 420) + Offset, ClrForText, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
        }
    }
}
