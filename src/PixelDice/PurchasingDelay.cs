/*
 * Shows a status message at (20,20) during store purchase and restore flows. A Start call resets
 * FrameTimer and Frame and sets state 0. While the state is 0, UpdatePurchaseMessage advances the
 * timer and cycles Frame through four localized waiting texts. A Stop call sets the result state:
 * 1 for success, 2 for failure, or 3 for a custom string chosen from a purchase state. Once an end
 * state is set and FrameTimer passes 2 s, the update clears bActive. DrawPurchseMessage picks text
 * and colour from UseCustomSTring, WasError, the state and Frame, and draws only while bActive is
 * true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using SpringIAP;
namespace PixelDice
{
    /// <summary>
    /// On-screen status text for purchase and restore flows. It cycles a waiting message, then
    /// shows a result for about two seconds.
    /// </summary>
    class PurchasingDelay:GameObject
    {
        /// <summary>
        /// Seconds each waiting frame stays up; the four frames make a 1.2 s cycle.
        /// </summary>
        float DefaultFrameTime = 0.3f;
        

        

        /// <summary>
        /// Grows by DeltaTime each update. While waiting, it is reduced by 0.3 s at each frame
        /// step. In an end state it times the 2 s hold.
        /// </summary>
        float FrameTimer;
        /// <summary>
        /// Index 0-3 of the waiting text to draw; it wraps from 3 back to 0.
        /// </summary>
        int Frame;
        int Restore_Wait_Sucess_Fail;
        //Restore_Wait_Sucess_Fail: 0=Wait 1=Sucess 2=Fail 3=Custom
        bool RestoreActive;

        string CustomString = "";
        bool UseCustomSTring = false;
        bool WasError;

        /// <summary>
        /// Unlike StartPurchaseMessage, this leaves bActive as it is, and update and draw do
        /// nothing unless bActive is true.
        /// </summary>
        public void StartRestoreMessage()
        {
            RestoreActive = true;
            FrameTimer = 0;
            Frame = 0;
            Restore_Wait_Sucess_Fail = 0;
            SetAlpha(false, 0.3f, 1.0f,0.2f);
            UseCustomSTring = false;

        }
        /// <summary>
        /// FrameTimer is not reset here, so it keeps the value the waiting loop left, normally
        /// between 0 and 0.3 s. The result therefore shows for roughly 1.7 to 2 s before
        /// UpdatePurchaseMessage hides it.
        /// </summary>
        public void StopRestoreMessage(bool Success)
        {
            if (Success == true)
            {
                Restore_Wait_Sucess_Fail = 1;

            }
            else
            {
                Restore_Wait_Sucess_Fail = 2;
            }
        }
        public void StartPurchaseMessage()
        {
            UseCustomSTring = false;
            bActive = true;
            FrameTimer = 0;
            Frame = 0;
            Restore_Wait_Sucess_Fail = 0;
            SetAlpha(false, 0.3f, 1.0f,0.2f);

        }
        /// <summary>
        /// Shows a fixed result string. PURCHASING is shown as success, while the three failure
        /// states draw in red.
        /// </summary>
        public void StopPurchaseMessage(SpringIAP.Purchase.PurchaseState result)
        {
            // These are set before the switch, so even an unlisted state ends waiting, switches
            // drawing to CustomString and clears WasError; only CustomString itself keeps its old
            // value.
            UseCustomSTring = true;
            WasError = false;
            Restore_Wait_Sucess_Fail = 3;
            
            switch (result)
            {
                case SpringIAP.Purchase.PurchaseState.PURCHASED:
                    CustomString = "Purchase Success";
                    break;
                case SpringIAP.Purchase.PurchaseState.PURCHASING:
                    CustomString = "Purchase Success";
                    break;
                case SpringIAP.Purchase.PurchaseState.USER_CANCELLED:
                    CustomString = "Cancelled";
                    WasError = true;
                    break;
                case SpringIAP.Purchase.PurchaseState.SERVER_REJECTION:
                    CustomString = "Server Rejection";
                    WasError = true;
                    break;
                case SpringIAP.Purchase.PurchaseState.TIMED_OUT:
                    CustomString = "Time Out";
                    WasError = true;
                    break;
                // Other states leave the previous text and flags in place.
                default:
                    return;
            }

        }
        /// <summary>
        /// This uses the same mapping as StopRestoreMessage. UseCustomSTring is not cleared here,
        /// so an earlier custom result still takes precedence until the next Start call.
        /// </summary>
        public void StopPurchaseMessage(bool Success)
        {
            if (Success == true)
            {
                Restore_Wait_Sucess_Fail = 1;
            }
            else
            {
                Restore_Wait_Sucess_Fail = 2;
            }
        }
        /// <summary>
        /// While waiting, frames 0-3 cycle every 0.3 s. Any end state hides the message once the
        /// timer passes 2 s.
        /// </summary>
        public void UpdatePurchaseMessage(float DeltaTime)
        {
            if (bActive == true)
            {
                UpdateColours(DeltaTime);

                FrameTimer += DeltaTime;

                if (Restore_Wait_Sucess_Fail == 0)//Stages 0-3
                {
                    // Example: with DeltaTime at 0.016, the timer reaches 0.304 on the 19th
                    // update. It then drops to 0.004 and Frame moves on.
                    if (FrameTimer > DefaultFrameTime)
                    {
                        // Subtracting rather than zeroing keeps the frame rhythm steady.
                        FrameTimer -= DefaultFrameTime;
                        ++Frame;
                        SetAlpha(false, 0.3f, 1.0f, 0.8f);
                        if (Frame > 3)
                        {
                            Frame = 0;
                        }

                    }
                }
                else
                {
                    // States 1, 2 and 3 all end here. Because bActive is cleared, the message
                    // stays hidden until a Start call shows it again.
                    if (FrameTimer > 2)
                    {
                        FrameTimer = 0;
                        bActive = false;
                    }
                }
            }
        }
        public void DrawPurchseMessage(SpriteFont GameFont, SpriteBatch spritebatch)
        {
            if (bActive == true)
            {
                // Every branch draws at this spot with the same style and differs only in text and
                // colour.
                Vector2 StartLoc = new Vector2(20, 20);
                
                // Custom text takes precedence over the wait/success/fail state.
                if (UseCustomSTring == true)
                {
                    if (WasError)
                    {
                        TextFunctions.DrawTextWithDropShadow(CustomString, 4, StartLoc, Color.Red, fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1.0f, 2);
                    }
                    else
                    {

                        TextFunctions.DrawTextWithDropShadow(CustomString, 4, StartLoc, Color.White, fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1.0f, 2);
                    }
                }
                else
                {
                    // Each waiting frame shows its own localized text.
                    if (Restore_Wait_Sucess_Fail == 0)
                    {
                        if (Frame == 0)
                        {
                            TextFunctions.DrawTextWithDropShadow(Localization.GetText(1564), 4, StartLoc, Color.White, fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1.0f, 2);
                        }
                        else if (Frame == 1)
                        {
                            TextFunctions.DrawTextWithDropShadow(Localization.GetText(1565), 4, StartLoc, Color.White, fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1.0f, 2);
                        }
                        else if (Frame == 2)
                        {
                            TextFunctions.DrawTextWithDropShadow(Localization.GetText(1566), 4, StartLoc, Color.White, fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1.0f, 2);
                        }
                        else if (Frame == 3)
                        {
                            TextFunctions.DrawTextWithDropShadow(Localization.GetText(1567), 4, StartLoc, Color.White, fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1.0f, 2);
                        }
                    }
                    else if (Restore_Wait_Sucess_Fail == 1)
                    {
                        // Success is drawn in pale green and failure in pale red; waiting text and
                        // non-error custom text use white.
                        TextFunctions.DrawTextWithDropShadow(Localization.GetText(1568), 4, StartLoc, new Color(0.5f, 1, 0.5f), fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1.0f, 2);
                    }
                    else if (Restore_Wait_Sucess_Fail == 2)
                    {
                        TextFunctions.DrawTextWithDropShadow(Localization.GetText(1569), 4, StartLoc, new Color(1.0f, 0.8f, 0.8f), fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1.0f, 2);
                    }
                }
            }
        }
    }
}
