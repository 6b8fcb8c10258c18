/*
 * A game object that shows one monster's portrait and name. It slides in, holds for a second or
 * until tapped, then slides out. UpdateSeenMonster drives active portraits and reports when the
 * exit starts and when the portrait is far enough out for the next one to begin. DrawSeenMonster
 * draws it only until the exit completes.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice
{
    class Results_PortaitsForMonstersSeenOrCaptured:GameObject
    {
        static float HoldTimeTarget = 1f;

        public bool New_SeenNotCaptured;

        static float TargetWidth = 450;

        static float TargetHeight = 400;

        float TargetScale;

        public Lerp_OffsetManager offsetmanager;

        float HoldTime = 0;

        public bool LerpingOn;

        
        string MonsterName;

        float TimerForTaps = 0;

        public Results_PortaitsForMonstersSeenOrCaptured(bool SeenNotCaptured, int MonsterArrayIndex):base()
        {
            TimerForTaps = 0;
            LerpingOn = true;

            New_SeenNotCaptured = SeenNotCaptured;

            DrawRect = MonsterData.monstersdataobjects[MonsterArrayIndex].DrawRectangle;
            // Fits the frame in a 450 x 400 box and then applies the screen reduction multiplier;
            // a 90 x 200 frame gives Math.Min(5, 2) = 2 before that multiplier.
            scale = Math.Min((TargetWidth / DrawRect.Width), (TargetHeight / DrawRect.Height));
            scale *= Game1.ScreenRationReductionMultiplier.Y;

            SetDrawOriginToCentre();
            // With a bottom-centre origin, the portrait stands on the Y of 620 set below.
            DrawOrigin.Y = DrawRect.Height;

            offsetmanager = new Lerp_OffsetManager();

            vLocation = new Vector2(512, 620);
            offsetmanager.LerpOnScreenToTargetPointZero(new Vector2(1024, 0));
            // The entry runs at speed 1.5; a tap raises the speed to 4 for the exit.
            offsetmanager.SetLerpSpeed(1.5f);



            MonsterName = MonsterData.monstersdataobjects[MonsterArrayIndex].Name;


        }

        public bool UpdateSeenMonster(float DeltaTime, out bool StartedLerpOff, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            StartedLerpOff = false;
            bool ReadyToStartNextLerp = false;
            if (bActive == true)
            {
                offsetmanager.UpdateLerp(DeltaTime);
                if(LerpingOn == true)
                {
                    if(offsetmanager.IsLerpComplete() == true)
                    {
                        // HoldTime counts only after arrival, so the automatic exit starts a
                        // second after landing.
                        HoldTime += DeltaTime;
                        if(HoldTime > HoldTimeTarget)
                        {
                            LerpOff(out StartedLerpOff);
                        }
                    }
                }

                // TimerForTaps rises only at the end of each active update, so the first active
                // frame ignores taps. The back button works at any stage.
                if ((LerpingOn == true && TimerForTaps > 0 && MultiTouchTapArray[0].X > 0f) || localplayer.playerinput.BackbuttonPressed == true)
                {
                    LerpOff(out StartedLerpOff);
                    offsetmanager.SetLerpSpeed(4);
                    // Moving the tap far off screen consumes it, so later portraits updated in the
                    // same frame do not see it.
                    MultiTouchTapArray[0] = new Vector2(-10000, -10000);
                }

                if (LerpingOn == false)
                {
                    // The exit heads for -1024, and once it passes -256 the next portrait may
                    // start.
                    if (offsetmanager.Offset.X < -256)
                    {
                        ReadyToStartNextLerp = true;
                    }
                }

                TimerForTaps += DeltaTime;
            }
            return ReadyToStartNextLerp;
        }

        private void LerpOff(out bool StartedLerpOff)
        {
            LerpingOn = false;
            StartedLerpOff = true;
            offsetmanager.LerpToSpecificPoint(new Vector2(-1024, 0));
        }

        public void DrawSeenMonster(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if(bActive == true)
            {

                // Drawing stops once the exit lerp has completed.
                if(LerpingOn == true || offsetmanager.IsLerpComplete() == false)
                {
                    // The name sits 460 units above the portrait's feet.
                    TextFunctions.DrawJustifiedText(MonsterName, 6 * SEngine.Sengine.ScreenRationReductionMultiplier.Y,
                        vLocation + new Vector2(offsetmanager.Offset.X, offsetmanager.Offset.Y) + new Vector2(0, -460),
                        Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);

                    Draw(pointspritebatch, SpriteSheet, this.vLocation + new Vector2(offsetmanager.Offset.X, offsetmanager.Offset.Y), scale,0, true);
                }
            }
        }

    }
}
