/*
 * Builds and runs the three buttons of the inventory screen: close, get more uncut dice, and smash
 * dice. SetUpInventoryButtons must run before the update and draw methods, since it creates the
 * array they walk. UpdateInventoryButtons accepts at most one press per frame and applies the
 * back-button, tutorial and smasher rules to it. It reports the pressed button's ButtonResult
 * through btn. The static flags tell other code that the screen is open and hide the first two
 * buttons during a tutorial.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Input.Touch;

using SEngine;
using SEngine.Localization;



using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Media;
namespace PixelDice
{
    class InventoryViewerButtons
    {

        FramedButton[] inventorybuttons;

        
        /// <summary>
        /// When true, the close and get-more-dice buttons (indices 0 and 1) are neither drawn nor
        /// accepted; only the smash button works.
        /// </summary>
        internal static bool DisableButtonsForTutorial;


       public static bool isAtInventoryScreen = false;

       int getDiceButtonOffsetY = 22;

       public void SetUpInventoryButtons(Player localplayer)
       {
           // Setup resets both static flags, so a tutorial must set DisableButtonsForTutorial
           // after this call.
           isAtInventoryScreen = true;
           DisableButtonsForTutorial = false;
           inventorybuttons = new FramedButton[3];

           inventorybuttons[0] = new FramedButton(ButtonResult.Inventory_Close, new Vector2(900, 690), false, 1, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
           inventorybuttons[0].SetButtonText(false, Localization.GetText(1017), "");
           inventorybuttons[0].SetToAlternateButtonSize(0);
           inventorybuttons[0].scale = DiceBuilder_FramedButtons.Buttonscales;

           Vector2 GetNewDiceButtonLoc = new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 210 - getDiceButtonOffsetY);
           inventorybuttons[1] = new getMoreUncutDiceButton(ButtonResult.Inventory_NoUncutDice, GetNewDiceButtonLoc, false, 1, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
           inventorybuttons[1].scale = DiceBuilder_FramedButtons.Buttonscales * 1.1f;
           inventorybuttons[1].enabled = true;

           inventorybuttons[2] = new FramedButton(ButtonResult.InventorySmashDice, new Vector2(850, 400 - 72 / Game1.ScreenRatioUpwardsMultiplier.Y), false, 0, 1, false, 0, false, false, false, false, localplayer);
           inventorybuttons[2].SetButtonText(false, Localization.GetText(970), "");
           inventorybuttons[2].scale = 3.2f;
           inventorybuttons[2].DrawRect.Width = 40;

       }
       public bool UpdateInventoryButtons(float DeltaTime, Vector2[] MultiTouchTapArray, ref ButtonResult btn, Player localplayer)
       {
           bool result = false;
           for (int b = 0; b < inventorybuttons.Length; b++)
           {
               // Once one button has reported a press, later buttons are no longer updated this
               // frame.
               if (!result)
               {
                   result = inventorybuttons[b].UpdateButton(MultiTouchTapArray, DeltaTime);
                   // While back is pressed on this screen, the current button's own tap result is
                   // replaced by whether the close button accepts the back press.
                   if (localplayer.playerinput.BackbuttonPressed && Game1.overlaymode == OverlayMode.InventoryViewer && isAtInventoryScreen)
                   {
                       result = TestButton.canPressBackButton(inventorybuttons[0]);//only button that can be pressed with back button
                   }
                   // This tutorial step blocks every button.
                   if (Game1.tutorialmode == ActiveTutorialMode.Menu_DiceSmasher6_Summary)
                   {
                       result = false;
                   }
                   if (result)
                   {
                       localplayer.playerinput.BackbuttonPressed = false;//reset after use
                       if (b == 2)//no cheating the smasher
                       {
                           DiceSmasher.CameFromTownMap = false;
                       }
                       if (DisableButtonsForTutorial)
                       {
                           if (b == 0 || b == 1)
                           {
                               result = false;
                               // A blocked press is dropped and the loop moves on, so a later
                               // button can still report a press in the same frame.
                               continue;
                           }
                       }
                       // btn is written only on an accepted press; otherwise the caller's value is
                       // left as it was.
                       btn = inventorybuttons[b].buttonresult;
                       Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                   }
               }
           }
           return result;
       }
       public void DrawInventoryButtons(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 AdditionalOffsetForTransitions)
       {
           for(int b=0; b<inventorybuttons.Length; b++)
           {
               // Same test as in the update, so buttons 0 and 1 are hidden exactly while their
               // presses are dropped.
               if(!(DisableButtonsForTutorial && (b==0 || b==1)))
               {
                   inventorybuttons[b].DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, AdditionalOffsetForTransitions, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
               }
           }
       }
    }
}
