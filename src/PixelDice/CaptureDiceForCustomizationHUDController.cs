/*
 * Shows one capture dice icon on the character customization screen, with a caption giving the
 * capture dice count of the selected hero or pet monster, and reports when the icon is tapped. The
 * constructor fixes the dice's position and scale once. UpdateCaptureDiceHUD hit-tests taps
 * against it only while the dice frame is near its resting position and the slots are active.
 * DrawCaptureDiceHUD uses the same slots check and moves the icon down by the dice frame's
 * vertical offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.DiceOPedia;
using SEngine.Localization;

namespace PixelDice
{
    class CaptureDiceForCustomizationHUDController
    {
        /// <summary>
        /// The single dice that is both drawn and hit-tested; its location and scale never change
        /// after construction.
        /// </summary>
        Dice capturedice;


        public CaptureDiceForCustomizationHUDController()
        {
            capturedice = new Dice(Game1.Rnd, 5, 6, DiceType.Attack, Element_Or_AttackType.Neutral);
            capturedice.vLocation = new Vector2(870, 675);
            capturedice.scale = 2.5f;
        }


        public void SetUpNewCaptureDiceHUD()
        {
            

            
        }
        public bool UpdateCaptureDiceHUD(Vector2[] MultiTouchTapArray)
        {
            bool DiceTapped = false;
            // Taps are ignored, and false is returned, unless the dice frame's vertical offset is
            // below 100 and the customization slots are active.
            if(CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.Offset.Y < 100 && CustomizationItems_Controller.SlotsAreActive)
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                    // A negative X marks a tap that was already used. Once one tap hits, the
                    // remaining taps are not tested.
                    if (!DiceTapped && MultiTouchTapArray[i].X >= 0)
                {
                    
                // The hit box is the dice's draw rectangle at scale + 1, which is 3.5 with the
                // constructor's 2.5. It is placed at the dice location plus the Dicopedia vertical
                // offset, not the offset used when drawing.
                DiceTapped = MathStuff.CheckPointCollision(true, 
                        capturedice.vLocation + DicopediaButton.VerticalDiceopediaOffset, 
                        capturedice.scale + 1, 
                        capturedice.DrawRect.Width, 
                        capturedice.DrawRect.Height, 
                        MultiTouchTapArray[i] );
                    if (DiceTapped)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        // The array is shared with the caller, so moving the tap far off-screen
                        // consumes it for any later check in the same frame.
                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                    }
                    
                }
                    
            }
            
            
            
            

            return DiceTapped;
        }
        public void DrawCaptureDiceHUD(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, Hero hero)
        {
            
            if(capturedice != null && CustomizationItems_Controller.SlotsAreActive)
            {
                // Offset is a value copy, so adding the frame offset here only affects this draw
                // call.
                Offset.Y += CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.Offset.Y;

                capturedice.Draw(pointspritebatch, SpriteSheet, capturedice.vLocation + Offset, capturedice.scale * Game1.ScreenRationReductionMultiplier.Y, 0, true);
                // The caption is text 1392 followed by the count. It shows the hero's count, or
                // the selected pet monster's count; when no pet is selected (ID -1) nothing is
                // drawn.
                if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                    TextFunctions.DrawJustifiedText(Localization.GetText(1392) + hero.battledata.CaptureDice,
                        3,
                        (capturedice.vLocation + (new Vector2(0, 55)) + Offset)
                        , Color.White,
                        1,
                        GameFont, pointspritebatch,
                        true, false);
                else
                {
                    if (CharacterSelect.SelectedPetMonsterControllerID > -1)
                        TextFunctions.DrawJustifiedText(Localization.GetText(1392)
                        + hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CaptureDice,
                        3, 
                        (capturedice.vLocation + (new Vector2(0, 55)) + Offset), 
                        Color.White, 
                        1,
                        GameFont, pointspritebatch,
                        true, false);

                }
                

                

            }


        }



    }
}
