/*
 * Shows a health counter above a monster during capture play. SetUpCaptuerMessage seeds the
 * counter, DiceRolled and GotHealthBonus move its target, and AttackPerformed commits the target
 * as the new baseline. UpdateCanCapture animates the number toward its target each frame and
 * pulses its size. It switches to a CaptureFailedMessage when the target drops below minus the
 * overroll allowance. DrawCanCapture then picks one of four displays: a too-powerful warning, a
 * green success text, a capture-device prompt, or the plain counter. The capture window tested by
 * MonsterCatcherIsACtivated is a target between minus the overroll allowance and zero, once the
 * count has settled.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Lerp;
using Localization = SEngine.Localization;

namespace PixelDice
{
    /// <summary>
    /// Failure text that pops in with a lerped scale and begins fading after two seconds.
    /// SetUpCaptureFailedMessage must run before update or draw, because floatLerp is null until
    /// then and drawing reads its value.
    /// </summary>
    [Serializable]
    class CaptureFailedMessage:GameObject
    {
        LerpHandler_Float floatLerp;
        /// <summary>
        /// Seconds accumulated by UpdateCaptureFailedmessage, which adds to it only after set-up
        /// has created floatLerp.
        /// </summary>
        float Timer;

        public void SetUpCaptureFailedMessage()
        {
            floatLerp = new LerpHandler_Float();
            floatLerp.SetLerp(true, 6f, 0f, 1f);
            SetColours(false, 1f, 1f, 1f, 1f, 1f, 0.2f, 0f);
        }

        public void UpdateCaptureFailedmessage(float DeltaTime)
        {
            if (floatLerp != null)
            {
                Timer += DeltaTime;
                floatLerp.UpdateLerpHandler(DeltaTime);
                // After two seconds the fade to zero alpha starts. The fTargetAlpha check issues
                // the call only while the target alpha is not already zero.
                if (Timer > 2f&&fTargetAlpha!=0f)
                    SetAlpha(true, 0.5f,0f,0f);
                UpdateColours(DeltaTime);
            }
        }
        public void DrawCaptureFailedMessage(SpriteBatch poinspritebatchtoplayer,SpriteFont GameFont, Vector2 AboveHeadOrigin)
        {
            // floatLerp.Value is used as the text scale, so the size follows the lerp started in
            // set-up. The text sits 40 units above the given origin.
            TextFunctions.DrawJustifiedText(Localization.Localization.GetText(1179), floatLerp.Value, new Vector2(AboveHeadOrigin.X,AboveHeadOrigin.Y-40f),
                GetColour(), fAlpha, GameFont, poinspritebatchtoplayer, true, true, Localization.Localization.GetText(1179), true);


        }
    }
    
    [Serializable]
    public class CaptureMessage:GameObject
    {
        /// <summary>
        /// Static, so every new CaptureMessage replaces the single icon shared by all instances,
        /// set up for whichever player was passed last.
        /// </summary>
        static Shop_ItemIconButton catchericon;


        string Message;
        NumberLerp RollLerper;
        CaptureFailedMessage CaptureFailedObject;
        bool ReadyForCapture;
        /// <summary>
        /// Health as of the last set-up, committed attack or health bonus. Every roll is subtracted
        /// from this value rather than from the current target.
        /// </summary>
        int HealthValueForReversion;
        bool DisplayCaptureFailed;
        /// <summary>
        /// Holds the first message built after activation. It is passed to every DrawJustifiedText
        /// call in place of the changing live text.
        /// </summary>
        string MessageLength;
        bool StringSet;

        LerpHandler_Float floatscaler;

        /// <summary>
        /// Counts down between pulses, so a size pulse can start at most once per 0.04 seconds of
        /// number jumps.
        /// </summary>
        float TickMinTimer;
        bool FadingOut;
        LerpHandler_Float VerticalMessagelerper;
        public bool MonsterIstooPowerfull_PlayerhasnoCaptureDice;

        bool isBoss;

        public CaptureMessage(Player localplayer)
        {
            
            VerticalMessagelerper = new LerpHandler_Float();

            catchericon = new Shop_ItemIconButton();
            
            catchericon.SetUpShopIconButton(ShopButtonType.MonsterCatcher, Vector2.Zero, localplayer);

            FadingOut = false;
            floatscaler = new LerpHandler_Float();


            floatscaler.SetLerp(true, 1f, 1f, 2f);


            StringSet = false;
            bActive = false;
            RollLerper = new NumberLerp();
            Message = "";
            MessageLength = "";
            ReadyForCapture = true;
            SetColoursToXNAColours(false, Color.Orange);

            DisplayCaptureFailed = false;

            CaptureFailedObject = new CaptureFailedMessage();
        }

        public void setIsBoss(bool val)
        {
            isBoss = val;
        }

        /// <summary>
        /// Non-poison rolls are first converted through item effects, while poison values are used
        /// as given. Because the target is baseline minus roll, a second roll before
        /// AttackPerformed replaces the first. With baseline 10, roll 3 gives target 7, then roll 4
        /// gives 6, not 3.
        /// </summary>
        public void DiceRolled( int ValueRolled, bool IsPoisonAttack)
        {
            if (!IsPoisonAttack)
            {
                ValueRolled = ItemEffectsCalculator.ConvertAttackPointsToValueWithItems(ValueRolled);
            }
            RollLerper.SetNewValue(HealthValueForReversion - ValueRolled);
        }

        /// <summary>
        /// Sets the target straight to the given health without touching the baseline used by
        /// DiceRolled.
        /// </summary>
        public void RollAOne(int health)
        {
            RollLerper.SetNewValue(health);
        }
        /// <summary>
        /// Commits the current target as the baseline. A target of exactly zero fades the message
        /// out at once. Otherwise it fades only when the capture window is open, which also
        /// requires the count to have finished moving.
        /// </summary>
        public void AttackPerformed()
        {
            HealthValueForReversion = RollLerper.CurrentTargetValue_DoNotDraw;
            if (HealthValueForReversion == 0)
            {
                FadingOut = true;
                SetAlpha(true, 0.3f,1f,0f);
                return;
            }

            if (MonsterCatcherIsACtivated() == true)
            {
                FadingOut = true;
                SetAlpha(true, 0.3f,1f,0f);
            }
         
        }

        public void SetUpCaptuerMessage(int Health,bool tooPowerfull_PlayerhasnoCaptureDice)
        {
            // Ignored while already active, so only the first call's health and too-powerful flag
            // take effect.
            if (bActive == false)
            {
                MonsterIstooPowerfull_PlayerhasnoCaptureDice = tooPowerfull_PlayerhasnoCaptureDice;
                RollLerper.SetBasicNumberAndTarget(Health, 0.5f);
                HealthValueForReversion = Health;
                bActive = true;
            }
        }
        /// <summary>
        /// Moves both baseline and target, so later rolls subtract from the bonus-raised health.
        /// </summary>
        public void GotHealthBonus(int CurrentHealthValue)
        {
            HealthValueForReversion = CurrentHealthValue;
            RollLerper.SetNewValue(CurrentHealthValue);
        }

        public void UpdateCanCapture(float DeltaTime, int PoisonValue)
        {
            if (bActive)
            {

                // Lifts the message while poison is present and drops it back when poison clears.
                // Testing TargetValue first keeps the lerp from being restarted every frame.
                // DrawCanCapture raises the text by Value times 60.
                if (PoisonValue > 0 && VerticalMessagelerper.TargetValue == 0)
                {
                    VerticalMessagelerper.SetLerp(false, 1f, 0f, 1f);
                }
                else if (PoisonValue <= 0 && VerticalMessagelerper.TargetValue != 0)
                {
                    VerticalMessagelerper.SetLerp(false, 0f, 0f, 1f);
                }
                VerticalMessagelerper.UpdateLerpHandler(DeltaTime);

                if (DisplayCaptureFailed == false)
                {
                    TickMinTimer -= DeltaTime;


                    floatscaler.UpdateLerpHandler(DeltaTime);
                    // True when the displayed number stepped this frame. With the pulse timer
                    // expired, this restarts the size pulse and flashes the colour back toward
                    // orange.
                    bool NumberJumped = RollLerper.UpdateNumberLerp(DeltaTime);
                    if ((NumberJumped == true && TickMinTimer < 0f))
                    {
                        floatscaler.SetLerp(true, 1f, 1.5f, 1f);
                        SetAllColours(0f, 1f, 0f);
                        SetColoursToXNAColours(true, Color.Orange);
                        TickMinTimer = 0.04f;

                    }


                    // A target below minus the overroll allowance means the roll overshot the
                    // capture window. If the count has already arrived, failure shows now;
                    // otherwise ReadyForCapture is cleared and the next check waits for the count.
                    // Example: allowance 2, health 5, roll 8 gives target -3, which fails.
                    if (RollLerper.CurrentTargetValue_DoNotDraw < 0 - Shop_PurchasedItemsWaitingForTransfer.GetOverrollValueForCapture())
                    {
                        if (RollLerper.CurrentTransitioningValue == RollLerper.CurrentTargetValue_DoNotDraw)
                        {
                            CaptureFailedObject.SetUpCaptureFailedMessage();
                            DisplayCaptureFailed = true;
                        }
                        else ReadyForCapture = false;

                    }
                    // The grouping reduces to ReadyForCapture being false with the displayed value
                    // at or below the target. Failure therefore appears as soon as the count
                    // reaches the overshoot target.
                    if ((ReadyForCapture == false) &&
                        (RollLerper.CurrentTransitioningValue < RollLerper.CurrentTargetValue_DoNotDraw) ||
                        ((ReadyForCapture == false) &&
                        (RollLerper.CurrentTransitioningValue == RollLerper.CurrentTargetValue_DoNotDraw)))
                    {

                        CaptureFailedObject.SetUpCaptureFailedMessage();
                        DisplayCaptureFailed = true;
                    }

                
                  // Rebuilt every frame from the truncated in-between value, so the counter ticks
                  // visibly toward the target.
                  Message = Localization.Localization.GetText(1175) + ((int)RollLerper.CurrentTransitioningValue).ToString() +
                        Localization.Localization.GetText(1176);

                   
                    
                    { if(StringSet == false)
                        {
                                StringSet = true;
                                MessageLength = Message;
                        }
                    }

                    // Alpha cycling is skipped while fading out and while the too-powerful warning
                    // applies.
                    if (FadingOut == false&& MonsterIstooPowerfull_PlayerhasnoCaptureDice==false)
                        AlphaCycle(0.1f, 1f, 0.7f);

                    UpdateColours(DeltaTime);
                }
                else
                {
                    // Once failed, only the failure message updates, and the counter and its pulse
                    // stop advancing.
                    CaptureFailedObject.UpdateCaptureFailedmessage(DeltaTime);
                }

            }
        }

        public void DrawCanCapture(Vector2 AboveHeadOrigin, Microsoft.Xna.Framework.Graphics.SpriteBatch poinspritebatchtoplayer,
            SpriteFont GameFont, Texture2D SpriteSheet)
        {
            if (bActive)
            {
                AboveHeadOrigin.Y += -(VerticalMessagelerper.Value)*60f;

                float textscalar = 4.5f;
                textscalar *= floatscaler.Value;
                float Yoffset = 40f;
                float Yoffset3 = 80f;
              
                float Xoffset2 = 40f;
                float Yoffset2 = 60f;

                // For non-boss monsters, the too-powerful warning draws two red-orange lines and
                // nothing else. Bosses fall through every branch below, so for them nothing is
                // drawn.
                if (MonsterIstooPowerfull_PlayerhasnoCaptureDice == true && isBoss == false)
                {
                    
                    TextFunctions.DrawJustifiedText(Localization.Localization.GetText(2043), 6f, 
                        new Vector2(AboveHeadOrigin.X+ Xoffset2, AboveHeadOrigin.Y - Yoffset*Sengine.UltraWideSreenUpwardsMultiplier-50),
                        new Color(1f, 0.2f, 0f), fAlpha, GameFont, poinspritebatchtoplayer, true, false, MessageLength, true);
                    TextFunctions.DrawJustifiedText(Localization.Localization.GetText(2044), 6f, new Vector2(AboveHeadOrigin.X, AboveHeadOrigin.Y - Yoffset* Sengine.UltraWideSreenUpwardsMultiplier),
                        new Color(1f, 0.2f, 0f), fAlpha, GameFont, poinspritebatchtoplayer, true, false, MessageLength, true);
                    return;
                }
                if (isBoss == false)
                {
                    if (DisplayCaptureFailed == false)
                    {
                        // A target of exactly zero, after the count settles, shows only the green
                        // text 1177 without the counter.
                        if (RollLerper.CurrentTargetValue_DoNotDraw == 0 && RollLerper.LerpComplete())
                        {
                            TextFunctions.DrawJustifiedText(Localization.Localization.GetText(1177),
                                6f*Sengine.ScreenRationReductionMultiplier.Y,
                                new Vector2(AboveHeadOrigin.X, AboveHeadOrigin.Y - Yoffset*Sengine.UltraWideSreenUpwardsMultiplier), Color.Green, fAlpha,
                                GameFont, poinspritebatchtoplayer, true, false, MessageLength, true);
                            return;
                        }
                        else if(MonsterCatcherIsACtivated()==true)
                        {
                            catchericon.DrawShopIconButton(poinspritebatchtoplayer, SpriteSheet, new Vector2(AboveHeadOrigin.X-130f, AboveHeadOrigin.Y - Yoffset2), 0.75f * Sengine.ScreenRationReductionMultiplier.Y, false, fAlpha, false);

                            TextFunctions.DrawJustifiedText(Localization.Localization.GetText(1780),
                                4f * Sengine.ScreenRationReductionMultiplier.Y,
                                new Vector2(AboveHeadOrigin.X-25f, AboveHeadOrigin.Y - Yoffset3), Color.Orange, fAlpha * CharacterSelect.FastFlashingForSelect.fRed,
                                GameFont, poinspritebatchtoplayer, true, true, MessageLength, true);

                            TextFunctions.DrawJustifiedText(Localization.Localization.GetText(1177),
                                6f * Sengine.ScreenRationReductionMultiplier.Y,
                                new Vector2(AboveHeadOrigin.X, AboveHeadOrigin.Y - Yoffset * Sengine.UltraWideSreenUpwardsMultiplier), Color.Green, fAlpha,
                                GameFont, poinspritebatchtoplayer, true, true, MessageLength, true);
                            return;
                        }
                        else if(Player.ShopItems_MonsterCatcherActive)
                        {
                            catchericon.DrawShopIconButton(poinspritebatchtoplayer, SpriteSheet, new Vector2(AboveHeadOrigin.X , AboveHeadOrigin.Y - Yoffset3*1.6f), 0.4f, false, 1f, false);

                          
                            TextFunctions.DrawJustifiedText(Localization.Localization.GetText(1781) +(Player.ShopItems_MonsterCatcher_UpgradeLevelLevel+1)+Localization.Localization.GetText(1782),
                                2.5f * Sengine.ScreenRationReductionMultiplier.Y,
                                new Vector2(AboveHeadOrigin.X- 50f, AboveHeadOrigin.Y - Yoffset3), Color.Gray, 1f,
                                GameFont, poinspritebatchtoplayer, true, true, MessageLength, true);
                        }
                        // The counter's scale is 4.5 times the pulse lerp value.
                        TextFunctions.DrawJustifiedText(Message,
                        textscalar * Sengine.UltraWideSreenDownardsMultiplier,
                        new Vector2(AboveHeadOrigin.X, AboveHeadOrigin.Y- Yoffset* Sengine.UltraWideSreenUpwardsMultiplier), GetColour(), fAlpha,
                            GameFont, poinspritebatchtoplayer, true, false, MessageLength, true);
                    }
                    else
                    {
                        CaptureFailedObject.DrawCaptureFailedMessage(poinspritebatchtoplayer, GameFont, AboveHeadOrigin);
                    }
                }
            }
        }
        /// <summary>
        /// The window is open when the target is between minus the overroll allowance and zero
        /// inclusive and the count has settled. With allowance 3, target -2 opens it and -4 does
        /// not; with allowance 0, only zero does.
        /// </summary>
        bool MonsterCatcherIsACtivated()
        {
            bool Catcher =false;
            if (RollLerper.CurrentTargetValue_DoNotDraw <= 0)
            {
                if (RollLerper.CurrentTargetValue_DoNotDraw >= -Shop_PurchasedItemsWaitingForTransfer.GetOverrollValueForCapture())
                {
                    if (RollLerper.LerpComplete())
                    {
                            Catcher = true;
                    }
                }
            }
            return Catcher;
        }
    }
}
