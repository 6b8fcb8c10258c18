/*
 * Draws the capture health bar: a counter with the remaining value, a filled bar, a trailing fade
 * bar, a blinking title and a name label, all shifted vertically by a slide lerp. The remaining
 * value lives in the static numberlerp. Callers subtract from it and pass its target to
 * SetValue_NotCodedForAdd_OnlyRemove, which converts that value into a bar width relative to
 * OriginalFulValue and a speed that closes the gap in one second. UpdateHealthBar must run every
 * frame to move DrawWidth toward that width and to advance the blink, the fade, the number lerp
 * and the slide; DrawHealthBar only reads this state.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Lerp;


namespace PixelDice
{
    public class CaptureDiceHealthBars
    {


        /// <summary>
        /// Seconds a width change should take; SetValue divides the width gap by this to get
        /// ScaleSpeed.
        /// </summary>
        static float TimeForScaleTransition = 1;
        /// <summary>
        /// Width of a full bar in sprite pixels; DrawHealthBar multiplies widths by the counter's
        /// scale of 7, so a full bar spans 378 units.
        /// </summary>
        static int DefaultBarLength = 54;
        static int DrawRectWidth = 58;
        GameObject CentralCounter;
        GameObject HealthBarFrameLeft;
        GameObject HealthBarFrameRight;
        GameObject HealthBarCnents;

        /// <summary>
        /// Vertical slide: its Value is added to the Y of every drawn part, so the whole bar moves
        /// together while it runs.
        /// </summary>
        LerpHandler_Float lerper;

        float TargetWidth;


        int CurrentBarValue;
        float OriginalFulValue;


        /// <summary>
        /// Width of the trailing fade bar, captured only when a new removal starts while no fade is
        /// visible.
        /// </summary>
        float BarCoolDownWidth;
        float ScaleSpeed;

        GameObject FadeOutColour;

        /// <summary>
        /// Static remaining value shared with CaptureDice, which subtracts rolls from it; each new
        /// bar instance replaces it and also resets ForceLerpOffScreen.
        /// </summary>
        internal static NumberLerp numberlerp;
        internal static Boolean ForceLerpOffScreen=false;


        /// <summary>
        /// Cycles 0 to 3, one step per half second; the title text is drawn only on 0 and 2, so it
        /// blinks on and off every half second.
        /// </summary>
        float FlickAlpha;
        float flickalphatimer;



        float DrawWidth;

        static Rectangle SolidRectangle;
        public CaptureDiceHealthBars(int MonsterDefenceValue)
        {

            ForceLerpOffScreen = false;
            TargetWidth = MonsterDefenceValue;
            OriginalFulValue = MonsterDefenceValue;

            BarCoolDownWidth = 0;

            float scale = 7;
            float YLocation = 80;



            //CENTRAL COUNTER
            CentralCounter = new GameObject();
            CentralCounter.DrawRect = new Rectangle(754, 50, 18, 20);
            CentralCounter.scale = scale;

            CentralCounter.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, YLocation);
            CentralCounter.SetDrawOriginToCentre();


            //BAR FRAMES

            HealthBarFrameLeft = new GameObject();
            HealthBarFrameLeft.DrawRect = new Rectangle(748, 120, CaptureDiceHealthBars.DrawRectWidth, 6);
            HealthBarFrameLeft.scale = scale;
            HealthBarFrameLeft.vLocation = CentralCounter.vLocation;
            HealthBarFrameLeft.DrawOrigin = new Vector2(HealthBarFrameLeft.DrawRect.Width+7, 3);

            HealthBarFrameRight = new GameObject();
            HealthBarFrameRight.DrawRect = new Rectangle(748, 120, CaptureDiceHealthBars.DrawRectWidth, 6);
            HealthBarFrameRight.scale = scale;
            HealthBarFrameRight.vLocation = CentralCounter.vLocation;
            HealthBarFrameRight.DrawOrigin = new Vector2(-7, 3);


            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, -400, 2);

            SolidRectangle = new Rectangle(754, 71, 18, 20);

            //UTILITY
            TargetWidth = CaptureDiceHealthBars.DefaultBarLength;
            DrawWidth = CaptureDiceHealthBars.DefaultBarLength;
            FadeOutColour = new GameObject();
            FadeOutColour.SetAllColours(1, 0.3f, 0);
            FadeOutColour.SetAlpha(false, 0, 0, 0);


            HealthBarCnents = new GameObject();
            HealthBarCnents.SetColours(false, 0, 1, 1, 0, 1, 1, 0);




            numberlerp = new NumberLerp();
            numberlerp.SetBasicNumberAndTarget(0, 0.5f);

            // Starts DrawWidth at 0 while targeting the full value, so the bar fills up. Example:
            // target 54 gives ScaleSpeed (0 - 54) / 1 = -54, so each update adds 54 per second
            // until the clamp stops it at 54.
            SetToZeroBeforeFill();
        }


        private void SetToZeroBeforeFill()
        {
            DrawWidth = 0;

            SetValue_NotCodedForAdd_OnlyRemove(OriginalFulValue);

        }

        public void SetMasterValue(int _OriginalFulValue)
        {
            OriginalFulValue = _OriginalFulValue;
            SetValue_NotCodedForAdd_OnlyRemove(OriginalFulValue);
        }

        public void SetValue_NotCodedForAdd_OnlyRemove(float ValueAFterRemoval)
        {
            float currentwidth = DrawWidth;
            float BarCoolDownCurrentWidth = DrawWidth;

            // Example: full value 20 with 15 left gives 15 / 20 * 54 = 40.5; from a full bar of 54
            // the speed is 13.5 per second, reaching 40.5 after one second.
            TargetWidth = ValueAFterRemoval/OriginalFulValue;
            TargetWidth *= CaptureDiceHealthBars.DefaultBarLength;

            ScaleSpeed = (BarCoolDownCurrentWidth - TargetWidth) / TimeForScaleTransition;


            // While a fade is still visible the earlier trailing width is kept, so several quick
            // hits show one fade from the first starting width.
            if (FadeOutColour.fAlpha == 0)
            {
                BarCoolDownWidth = BarCoolDownCurrentWidth;
            }
            FadeOutColour.SetAlpha(false, 3, 1, 0);



        }

        public void UpdateHealthBar(float DeltaTime)
        {

            // The static flag is consumed once: it is cleared here and restarts the slide with the
            // constructor's endpoints swapped.
            if (ForceLerpOffScreen)
            {
                ForceLerpOffScreen = false;
                lerper.SetLerp(true, -400, 0, 2);
            }

            lerper.UpdateLerpHandler(DeltaTime);



            if (DrawWidth != TargetWidth)
            {
                // mode records the direction before stepping, so an overshoot is clamped to the
                // target in either direction, and a negative ScaleSpeed grows the bar. Example: 54
                // toward 40.5 at 13.5 per second with a 0.6 s step gives 45.9, and a later step
                // past 40.5 snaps to it.
                Boolean mode = false;
                if (DrawWidth > TargetWidth)
                {
                    mode = true;
                }

                DrawWidth -= ScaleSpeed * DeltaTime;

                if (DrawWidth < TargetWidth && mode)
                {
                    DrawWidth = TargetWidth;
                }
                else if (DrawWidth > TargetWidth && !mode)
                {
                    DrawWidth = TargetWidth;
                }

                DrawWidth = Math.Max(DrawWidth, 0);
                BarCoolDownWidth = Math.Max(BarCoolDownWidth, 0);
            }


            flickalphatimer += DeltaTime;

            if (flickalphatimer > 0.5f)
            {
                flickalphatimer = 0;
                FlickAlpha+=1;
                if (FlickAlpha>3)
                {
                    FlickAlpha = 0;
                }
            }

            FadeOutColour.UpdateColours(DeltaTime);


            numberlerp.UpdateNumberLerp(DeltaTime);
        }

        public void DrawHealthBar(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, SmartObject Monster)
        {

            Vector2 extra = new Vector2(200, 0);


            // The fade bar is drawn first so the filled bar drawn next covers all but its
            // shrinking tail; both stretch the white pixel rightward from 9 scaled units left of
            // the counter centre.
            FadeOutColour.Draw(pointspritebatch, SpriteSheet, 
                extra + CentralCounter.vLocation + new Vector2(0, lerper.Value)+ new Vector2((-9)*CentralCounter.scale,(-1)*CentralCounter.scale), 
               new Vector2( BarCoolDownWidth*CentralCounter.scale, 2*CentralCounter.scale),
                0,true, Game1.WhitePixelRect, FadeOutColour.fAlpha,FadeOutColour.GetColour(),new Vector2(1,0));



            FadeOutColour.Draw(pointspritebatch, SpriteSheet,
                extra + CentralCounter.vLocation + new Vector2(0, lerper.Value) + new Vector2((-9) * CentralCounter.scale, (-1) * CentralCounter.scale),
               new Vector2(DrawWidth*CentralCounter.scale, 2.1f*CentralCounter.scale),
                0, true, Game1.WhitePixelRect, HealthBarCnents.fAlpha, HealthBarCnents.GetColour(), new Vector2(1, 0));



            
            HealthBarFrameLeft.Draw(pointspritebatch, SpriteSheet, extra+HealthBarFrameLeft.vLocation+new Vector2(0,lerper.Value), HealthBarFrameLeft.scale, 0,true);
            

            CentralCounter.Draw(pointspritebatch, SpriteSheet, extra+CentralCounter.vLocation + new Vector2(0, lerper.Value), CentralCounter.scale *SEngine.Sengine.ScreenRationReductionMultiplier.Y, 0,true);





            Color col = Color.White;
            // The number is truncated to an int; at zero or below, the counter shows 0 in the
            // flashing select colour.
            string numbertext =""+(int)CaptureDiceHealthBars.numberlerp.CurrentTransitioningValue;
            if (CaptureDiceHealthBars.numberlerp.CurrentTransitioningValue <= 0)
            {
                col = CharacterSelect.FastFlashingForSelect.GetColour();
                numbertext = "0";
            }

            Vector2 Size = GameFont.MeasureString("" +(int)CaptureDiceHealthBars.numberlerp.CurrentTransitioningValue);
            // Fits the text into the counter sprite: (18 - 5) * 7 = 91 units divided by the
            // measured width, so text 20 wide gets 4.55 before the screen ratio, capped at 8.
            float ScaleFit = ((CentralCounter.DrawRect.Width-5) * CentralCounter.scale)/Size.X;
            ScaleFit *= SEngine.Sengine.ScreenRationReductionMultiplier.Y;
            ScaleFit = Math.Min(8, ScaleFit);



            TextFunctions.DrawJustifiedText(numbertext, ScaleFit,
                extra+CentralCounter.vLocation+new Vector2(0,10) + new Vector2(0, lerper.Value), col, 1,
                GameFont,pointspritebatch,true,true);



            if (FlickAlpha == 0)
            {
                TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1770), 3, new Vector2(70, 15) + new Vector2(0, lerper.Value), Color.Yellow, 0.9f,
                  GameFont, pointspritebatch, Game1.ReferenceScreenRes,true);
            }
            else if (FlickAlpha == 2)
            {
                TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1770), 3, new Vector2(70, 15) + new Vector2(0, lerper.Value), Color.Yellow, 0.9f,
                  GameFont, pointspritebatch, Game1.ReferenceScreenRes,true);
            }

               Color MonsterHuntercolour = Color.White;
            String MonsterHunter = "Monster Hunter";
            // Outside the capture demo tutorial, the label is the monster's own CharacterName
            // instead of the fixed text.
            if (Game1.tutorialmode != ActiveTutorialMode.CaptureDiceGameDemo01)
            {
                MonsterHunter = Monster.CharacterName;
            }

                TextFunctions.DrawTextWithDropShadow(MonsterHunter, 2.5f, new Vector2(Game1.ReferenceScreenRes.X - 70, 15) + new Vector2(0, lerper.Value), MonsterHuntercolour, 0.9f,
              GameFont, pointspritebatch, Game1.ReferenceScreenRes,true,true);
            
        }
    }
}
