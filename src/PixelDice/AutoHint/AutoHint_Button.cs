/*
 * Shows an animated hint button that plays a five-frame sprite strip and reports when it is
 * tapped. SetUpAutoHintButton runs first to set the source rectangle, the origin and the scale.
 * Each frame UpdateAUtoHintButton advances the animation through AddFrame and hit-tests taps, and
 * DrawAutoHintButton draws an optional two-tone frame behind the sprite. Both calls do nothing
 * while the world map's active area is RiskyTower. DrawZangiefOnly_andDoNotCheckButton keeps the
 * animation and sprite going but turns off the frame and the tap check.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.AutoHint
{
    class AutoHint_Button : GameObject
    {
        public void SetUpAutoHintButton(Player localplayer)
        {
            this.DrawZangiefOnly_andDoNotCheckButton = false;     
            this.AnimationLifting = true;
            this.bActive = true;
            // Frame 0 of the strip; AddFrame moves X by 33 for each frame, so the cells are 32
            // wide with a 1-pixel gap.
            this.DrawRect = new Microsoft.Xna.Framework.Rectangle(300, 951, 32, 16);

            this.SetDrawOriginToCentre();
            this.scale = 4;
            this.SetDrawOriginToCentre();
            this.scale = Game1.PixelScale;

            this.DoNotDrawFrame = false;

        }
        int AnimationFrame;
        float FrameTimer;
        int FrameCycler;
        /// <summary>
        /// Extra 3/4 swaps left at the top of a lift; refilled each time a new lift starts.
        /// </summary>
        int StrainCount;
        /// <summary>
        /// True while frames climb toward 3, false while they fall back to 0.
        /// </summary>
        bool AnimationLifting;
        float AnimationFrameRate = 0.2f;
        bool Exiting_ToShowPowerHint;
        public bool DoNotDrawFrame;
        public bool DrawZangiefOnly_andDoNotCheckButton;

        public bool UpdateAUtoHintButton(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset)
        {
            bool AutoHintPressed = false;
            if (WorldMap.ActiveAreainWorldMap != WorldMapZone.RiskyTower)
            {

                if (this.bActive == true || this.DrawZangiefOnly_andDoNotCheckButton == true)
                {
                    this.FrameTimer += DeltaTime;
                    // At most one frame advances per call. A 0.5 s step with 0.2 s frames runs
                    // AddFrame once, and the leftover 0.3 is reset to 0 instead of being caught
                    // up.
                    if (this.FrameTimer > this.AnimationFrameRate)
                    {
                        this.AddFrame();
                        this.FrameTimer -= this.AnimationFrameRate;
                        if (this.FrameTimer > this.AnimationFrameRate)
                        {
                            this.FrameTimer = 0;
                        }
                    }

                    if (this.Exiting_ToShowPowerHint == false && this.DrawZangiefOnly_andDoNotCheckButton == false)
                    {


                        for (int t = 0; t < MultiTouchTapArray.Length; t++)
                        {
                            if (AutoHintPressed == false)
                            {
                                // The hit box is the source rectangle grown by 2 in each
                                // dimension, at the button's scale, moved by the same Offset used
                                // for drawing.
                                if (MathStuff.CheckPointCollision(true, this.vLocation + Offset, this.scale,
                                            this.DrawRect.Width + 2, this.DrawRect.Height + 2,
                                            MultiTouchTapArray[t]))
                                {
                                    AutoHintPressed = true;

                                    // Slot 0 of the shared tap array gets an off-screen point so
                                    // later readers of that slot see no tap this frame;
                                    // AutoHintPressed also stops further slots being tested.
                                    MultiTouchTapArray[0] = new Vector2(-1000, -1000);

                                }


                            }
                        }
                    }


                }
            }
            return AutoHintPressed;

        }

        /// <summary>
        /// Frames rise 0 to 3, swap 3/4 once per remaining StrainCount, fall through 2, 1 and 0,
        /// then restart at 1. With StrainCount 2 the top plays 3,4,3,4,3 before it drops to 2.
        /// </summary>
        private void AddFrame()
        {

            int BlinkingValue = 3;

            if (this.AnimationLifting == true)
            {

                if (this.AnimationFrame == BlinkingValue && StrainCount > 0)
                {
                    this.AnimationFrame = BlinkingValue + 1;

                }
                else if (this.AnimationFrame == 4 && StrainCount > 0)
                {
                    this.AnimationFrame = BlinkingValue;
                    StrainCount--;



                }
                else if (this.AnimationFrame >= BlinkingValue)
                {
                    // The top is reached with no strain left, so it goes straight to 2 and frame 3
                    // is not shown twice.
                    this.AnimationFrame = BlinkingValue - 1;
                    AnimationLifting = false;

                }
                else
                {
                    this.AnimationFrame += 1;


                }

            }
            else
            {
                this.AnimationFrame -= 1;
                if (this.AnimationFrame < 0)
                {
                    // Restarting at 1 skips repeating the bottom frame; any draw above 4 becomes
                    // 0, so the count stays at 4 or below.
                    this.AnimationFrame = 1;
                    StrainCount = Game1.Rnd.Next(0, 7);
                    if (StrainCount > 4) { StrainCount = 0; }
                    AnimationLifting = true;
                }

            }


            this.DrawRect = new Rectangle(300 + (33 * this.AnimationFrame), 951, 32, 16);
        }

        public void DrawAutoHintButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            if (WorldMap.ActiveAreainWorldMap != WorldMapZone.RiskyTower)
            {
                if (this.DoNotDrawFrame == false && this.DrawZangiefOnly_andDoNotCheckButton == false)
                {




                    // Two filled white-pixel rectangles form a border: light blue 4 units larger
                    // than the sprite, then dark blue 2 units larger, both centred.
                    this.Draw(pointspritebatch, SpriteSheet, this.vLocation + Offset, new Vector2((this.DrawRect.Width + 4) * this.scale, (this.DrawRect.Height + 4) * this.scale),
                        0, true, Game1.WhitePixelRect, 1f, new Color(0, 198, 255), new Vector2(0.5f, 0.5f));
                    this.Draw(pointspritebatch, SpriteSheet, this.vLocation + Offset, new Vector2((this.DrawRect.Width + 2) * this.scale, (this.DrawRect.Height + 2) * this.scale),
                        0, true, Game1.WhitePixelRect, 1f, new Color(59, 86, 125), new Vector2(0.5f, 0.5f));
                }
                this.Draw(pointspritebatch, SpriteSheet, this.vLocation + Offset, this.scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true);
            }
        }
    }
}
