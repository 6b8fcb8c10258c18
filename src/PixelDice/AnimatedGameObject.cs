/*
 * Steps a sprite through animation frames on a timer, taking each frame's source rectangle either
 * from a horizontal strip or from a supplied rectangle list. SetUpAnimation fixes the strip, frame
 * count, start frame and time per frame. UpdateAnimation then adds elapsed time and moves Frame
 * on: it loops, holds on the last frame, or bounces back and forth. A countdown can hold back the
 * base object's colour updates.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace PixelDice
{
    public class AnimatedGameObject : GameObject
    {
        public float AnimationFrameRate;
        float CurrentAnimationFrameTime;
        int MaxFrames;
		public int Frame;
		
		Rectangle OriginalAnimationRootRectangle;
		
        public bool PingPong;
        int FrameIncrementor;
		
		bool UseCustomRectangleList;
		Rectangle[] AnimationRectangleList;
		
		public bool PlayOnlyOnce;
		public bool IsAnimating;
		
		// Seconds UpdateColours waits before the colour and alpha start to move.
		float ColourDelay;
		
        public void SetUpAnimation(Rectangle RootAnimationRectangle, int FramesInAnimation, bool StartOnRandomFrame, float FrameRateMin_deltaTime, float FrameRateMax_DeltaTime, Random Rnd)
        {
            IsAnimating = true;
            PingPong = false;
            FrameIncrementor = 1;
			
            OriginalAnimationRootRectangle = RootAnimationRectangle;
            MaxFrames = FramesInAnimation;

            if(StartOnRandomFrame)
            {
                Frame = Rnd.Next(0, MaxFrames);
            }
            else
            {
                Frame = 0;
            }
			
            if(FrameRateMin_deltaTime != FrameRateMax_DeltaTime)
            {
                // Scaling to hundredths lets Random.Next pick an integer: with 0.1 and 0.2 it
                // draws 10 to 19, which gives 0.10 to 0.19 seconds, because the upper bound is
                // excluded.
                int XMinRandValueScaling = (int)(FrameRateMin_deltaTime * 100.0f);
                int XMaxRandValueScaling = (int)(FrameRateMax_DeltaTime * 100.0f);
                AnimationFrameRate = Rnd.Next(XMinRandValueScaling, XMaxRandValueScaling);
                AnimationFrameRate *= 0.01f;
            }
            else
            {
                AnimationFrameRate = FrameRateMin_deltaTime;
            }
			
            SetAnimationDrawRectangle();
        }
        /// <summary>
        /// Animates the strip that starts at the current DrawRect, at a fixed frame rate.
        /// </summary>
        public void SetUpSimpleSnimation(int FramesInAnimation, float FrameRate, Random Rnd)
        {
            SetUpAnimation(DrawRect, FramesInAnimation, false, FrameRate, FrameRate, Rnd);
        }
        public void SetColourDelay(float _Delay)
        {
            ColourDelay = _Delay;
        }
        public override void UpdateColours(float DeltaTime)
        {
            // The countdown replaces the base colour update. The call that brings the delay to
            // zero or below still returns, so colours start moving on the following call.
            if (ColourDelay > 0)
            {
                ColourDelay -= DeltaTime;
                return;
            }
            base.UpdateColours(DeltaTime);
        }
        public void SetPingPong()
        {
            PingPong = true;
        }
		public void SetToUseCustomRectangles(Rectangle[] frames)
		{
			UseCustomRectangleList = true;
			// The frames are copied into a new array. Frame indexes it directly, so it needs an
			// entry for every frame counted in SetUpAnimation.
			AnimationRectangleList = new Rectangle[frames.Length];
			
			for(int i = 0; i < AnimationRectangleList.Length; i ++)
			{
				AnimationRectangleList[i] = frames[i];
			}
		}
		
        public void UpdateAnimation(float DeltaTime)
        {
            if(IsAnimating)
            {
                CurrentAnimationFrameTime += DeltaTime;
                if (CurrentAnimationFrameTime > AnimationFrameRate)
                {
                    Frame += FrameIncrementor;
					
                    if (PingPong)
                    {
                        // Going up, passing MaxFrames steps back two and reverses. Going down past
                        // zero either holds at 0 for a single play or restarts upward from 1.
                        if (Frame > MaxFrames)
                        {
                            Frame -= 2;
                            FrameIncrementor = -1;
                        }
                        else
                        {
                            if (Frame < 0)
                            {
								if(PlayOnlyOnce)
								{
									Frame = 0;
								}
								else
								{
									Frame = 1;
									FrameIncrementor = 1;
								}
                            }
                        }
                    }
                    else
                    {
                        if (Frame >= MaxFrames)
                        {
							if(PlayOnlyOnce)
							{
								// Holding at MaxFrames - 1 keeps the last frame in the strip.
								Frame = MaxFrames - 1;
							}
							else
							{
                            	Frame = 0;
							}
                        }
                    }
					
                    SetAnimationDrawRectangle();
					
                    // Subtracting rather than zeroing carries leftover time into the next frame.
                    // If more than a whole frame is still left, as after a long pause, it is
                    // dropped, so only one frame advances per call.
                    CurrentAnimationFrameTime -= AnimationFrameRate;
                	
                    if (CurrentAnimationFrameTime > AnimationFrameRate)
                    {
                        CurrentAnimationFrameTime = 0;
                    }
                }
            }
        }

        public void SetAnimationDrawRectangle()
        {
			if(UseCustomRectangleList)
			{
				DrawRect = AnimationRectangleList[Frame];
            	SetDrawOriginToCentre();
			}
			else{
			
	            // Frames sit side by side: a root at x 10 with width 16 gives frame 3 a left edge
	            // of 58. Unlike the list path, this keeps the current draw origin.
	            DrawRect = new Rectangle(
	                    OriginalAnimationRootRectangle.Left + (Frame * OriginalAnimationRootRectangle.Width),
	                    OriginalAnimationRootRectangle.Top,
	                    OriginalAnimationRootRectangle.Width,
	                    OriginalAnimationRootRectangle.Height
	                    );
			}
        }
    }
}
