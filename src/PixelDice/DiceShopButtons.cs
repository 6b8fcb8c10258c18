/*
 * Builds and runs the two buttons of the dice-plan purchase screen. Slot 0 holds a back button,
 * and slot 1 holds either a buy button or a not-enough-coins button. The choice is made once at
 * setup from the player's coins and DiceShopController.DiceCostForThisDicePlan, so that cost must
 * be set before setup. Each update polls the buttons in order and reports the first press together
 * with its result. Static flags let the tutorial slide the back button away or restore it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
namespace PixelDice
{
    class DiceShopButtons
    {
        FramedButton[] DiceShopButtonSet;

        /// <summary>
        /// Both flags are set from outside. The lerp-off flag is cleared once handled, while the
        /// bring-back flag rebuilds the back button on every update for as long as it stays set.
        /// </summary>
        internal static bool LerpOffBackButton_ForTutorial, BringBackButtonBackOn_ForTutorial;
        
   
        float PosY;

        public void SetUpMonsterSHopButtons(Player localplayer,int DiceResipeToBePurchsed, bool CharacterSelectedRatherThanMonster, int SelectedHeroID)
        {
            
            DiceShopButtonSet = new FramedButton[2];
            float TallScale = MonsterPedia.ButtonSacleForConstrictor;
            float scale = MonsterPedia.Buttonscale;
            scale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
            TallScale = 1;

            Vector2 Position = new Vector2(0, 700);

            // Both buttons share a row at 90% of the reference screen height, e.g. 648 for a
            // height of 720.
            Position.Y = Game1.ReferenceScreenRes.Y * 0.9f;

            // Stored before SetBackButton runs, because that method places the back button at
            // PosY.
            PosY = Position.Y;
            

            
            
            SetBackButton(localplayer);
            // The button kind is fixed here, so coins gained or lost while the screen is open
            // don't switch it.
            if (localplayer.Coins >= DiceShopController.DiceCostForThisDicePlan)
            {
                DiceShopButtonSet[1] = new PixelDice.FramedButton(PixelDice.ButtonResult.DiceShop_BuyRecipe, new Vector2(700, Position.Y),
                    false, 0, TallScale, true, 0, false, true, false, false,localplayer);
                DiceShopButtonSet[1].SetButtonText(true, SEngine.Localization.Localization.GetText(1037),
                    DiceShopController.DiceCostForThisDicePlan + " " + SEngine.Localization.Localization.GetText(1046));
                DiceShopButtonSet[1].FlashingText = true;
                DiceShopButtonSet[1].GoldenFlashingText = true;
            }
            else
            {
                // Unlike the buy button, this one is kept enabled with error styling, so pressing
                // it still returns its own result.
                DiceShopButtonSet[1] = new PixelDice.FramedButton(PixelDice.ButtonResult.DiceShop_NotEnoughMoneyForRecipe, new Vector2(700, Position.Y),
                   false, 0, TallScale, true, 0, false, true, false, false,localplayer);
                DiceShopButtonSet[1].SetToError();
                DiceShopButtonSet[1].FlashingText = true;
                DiceShopButtonSet[1].GoldenFlashingText = false;
                DiceShopButtonSet[1].enabled = true;
                DiceShopButtonSet[1].SetButtonText(true, SEngine.Localization.Localization.GetText(1038),
                    DiceShopController.DiceCostForThisDicePlan + " " + SEngine.Localization.Localization.GetText(1046));
                
            }

            // Every button gets the same scale and a width of 30, then the buy slot is widened to
            // 100.
            for (int i = 0; i < DiceShopButtonSet.Length; i++)
            {
               DiceShopButtonSet[i].scale = scale;
               DiceShopButtonSet[i].DrawRect.Width = 30;
            }
            DiceShopButtonSet[1].DrawRect.Width = 100;

        }

        private void SetBackButton(Player localplayer)
        {
            DiceShopButtonSet[0] = new PixelDice.FramedButton(PixelDice.ButtonResult.GoBack, new Vector2(100, PosY),
                   false, 0, 1, true, 0, false, true, false, false,localplayer);  // 0 
        }
        public void LerpOffScreen()
        {

            for (int i = 0; i < DiceShopButtonSet.Length; i++)
            {
                DiceShopButtonSet[i].LerpOffScreen();
            }

        }
        public bool UpdateDiceSHopButtons(Vector2[] MultiTouchTapArray,float DeltaTime,out ButtonResult btresults,Player localplayer)
        {
            bool ButtonPressed = false;
            btresults = ButtonResult.None;
            if(LerpOffBackButton_ForTutorial)
            {
                DiceShopButtonSet[0].LerpOffScreen();
                LerpOffBackButton_ForTutorial = false;
            }
            if (BringBackButtonBackOn_ForTutorial)
            {
                SetBackButton(localplayer);
            }

            // Once a button reports a press, later buttons aren't updated this frame, so the back
            // button takes precedence.
            for (int i = 0; i < DiceShopButtonSet.Length; i++)
            {
                if (!ButtonPressed)
                {
                    ButtonPressed = DiceShopButtonSet[i].UpdateButton(MultiTouchTapArray, DeltaTime);
                    // A hardware back press replaces slot 0's tap result. It counts as a press
                    // only while the back button's Y is still within the reference screen height,
                    // that is, before it has been lerped off.
                    if(localplayer.playerinput.BackbuttonPressed)
                    {
                        if(i==0)
                        {
                            if(DiceShopButtonSet[0]!=null&&DiceShopButtonSet[0].vLocation.Y<=Game1.ReferenceScreenRes.Y)
                            {
                                ButtonPressed = true;
                            }
                            else
                            {
                                ButtonPressed = false;
                            }


                        }
                        
                    }
                    if (ButtonPressed)
                    {
                        // Clears the hardware back flag whenever any press is taken.
                        localplayer.playerinput.BackbuttonPressed = false;
                        btresults = DiceShopButtonSet[i].buttonresult;
                    }
                }

            }
            return ButtonPressed;
        }
        public void DrawDiceShopButtns(SpriteBatch pointspritebatch,Texture2D SpriteSheet,SpriteFont GameFont)
        {
            for (int i = 0; i < DiceShopButtonSet.Length; i++)
            {
                DiceShopButtonSet[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch,
                    Vector2.Zero, Sengine.UltraWideSreenDownardsMultiplier);
            }
        }
    }
}
