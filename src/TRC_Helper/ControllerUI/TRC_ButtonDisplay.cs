/*
 * Shows one controller icon on screen, either fixed or cycling through a list of ControllerAnim
 * steps. SetAsStaticButton sets a single pressed button sprite. SetUpAnimation stores a step list,
 * and DoAnim loads the current step's rectangle, frame count, scale and frame timer.
 * UpdateTRC_ButtonDisplay counts the timer down, moves through a stick step's frames with its
 * ControllerAnimationInfo, then goes on to the next step, wrapping to the first. SetUpAnimation
 * has to run before Update or GetMaxSizeOfAnimation_AtScaleOne, which read the step list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input.Switch;

namespace TRC_Helper.ControllerUI
{
    public class TRC_ButtonDisplay : GameObject
    {
        /// <summary>
        /// Set by DoAnim for stick steps and read by Update to fetch later frames of the same step.
        /// </summary>
        ControllerAnimationInfo stickanimator = null;

        GameObject OverDrawObjectA = null;
        GameObject OverDrawObjectB = null;

        public Vector2 Position;

        List<ControllerAnim> animations;
        int ThisIndex = 0;
        float Scale;
        float FrameTimeRemaining;

        /// <summary>
        /// Frames in the current step: one for a button, GetFramcount's result for a stick.
        /// </summary>
        int AnimationFrames = 0;
        int ThisFrame = 0;

        /// <summary>
        /// When set, the display turns itself off after the last step instead of looping.
        /// </summary>
        bool PlayOnlyOnce = false;
        public bool IsActive = true;

        /// <summary>
        /// Set by SetAsStaticButton; Update leaves a static display untouched.
        /// </summary>
        bool IsStatic = false;

        float BaseScale;

        /// <summary>
        /// Kept so CheckSwitch can reapply the last colour given to SetAllColours.
        /// </summary>
        Vector3 OverrideColour;

        public TRC_ButtonDisplay(float _Scale) 
        {
            BaseScale = _Scale;
            Scale = _Scale;
            OverrideColour = Vector3.One;
        }

        public override void SetAllColours(Vector3 _OverrideColour)
        {
            OverrideColour = _OverrideColour;
            base.SetAllColours(OverrideColour);
        }

        public void SetAsStaticButton(ControllerType controllertype, ButtonStyle buttonstyle, ControllerButton controllerbutton, SwitchControllerStatus switchcontrollerstatus = null)
        {
            IsActive = true;
            scale = Scale;
            // A static button always uses the pressed sprite.
            DrawRect = ControllerButtonData.GetControllerIcon(controllertype, true, controllerbutton, buttonstyle, switchcontrollerstatus);
            if (controllertype == ControllerType.Switch)
            {
                CheckSwitch(controllerbutton, switchcontrollerstatus);
            }
            SetDrawOriginToCentre();
            IsStatic = true;
        }

        public float GetScale()
        {
            return Scale;
        }

        public void SetAlpha(float NewAlpha)
        {
            base.SetAlpha(NewAlpha);
            fAlpha = NewAlpha;
            if (OverDrawObjectA != null)
            {
                OverDrawObjectA.SetAlpha(NewAlpha);
                if (OverDrawObjectB != null)
                {
                    OverDrawObjectB.SetAlpha(NewAlpha);
                }
            }
        }

        /// <summary>
        /// With no Switch status, the stored OverrideColour is reapplied. Otherwise, buttons that
        /// SwitchControllerConfig marks as coloured are tinted with the status's first main RGB
        /// bytes, and the rest get OverrideColour.
        /// </summary>
        private void CheckSwitch(ControllerButton controllerbutton, SwitchControllerStatus switchcontrollerstatus)
        {
            if (switchcontrollerstatus == null)
            {
                SetAllColours(OverrideColour);
            }
            else
            {
                if (OverDrawObjectA != null)
                {
                    OverDrawObjectA.bActive = false;
                    if (OverDrawObjectB != null)
                    {
                        OverDrawObjectB.bActive = false;
                    }
                }
                int expectedsecondpieces = SwitchControllerConfig.HowManyPiecesHasThisConfig(switchcontrollerstatus);

                //Testigng if the button face is the colour, or the frame
                if (SwitchControllerConfig.ShouldThisControllerButtonBeColoured(controllerbutton))
                {
                    SetAllColoursfromBytes(switchcontrollerstatus.firstMainR, switchcontrollerstatus.firstMainG, switchcontrollerstatus.firstMainB);
                }
                else
                {
                    SetAllColours(OverrideColour);
                }
            }
        }

        /// <summary>
        /// The list is kept by reference and must hold at least one step, since DoAnim reads
        /// element 0 at once. IsActive is not changed here; RestartAnimation sets it.
        /// </summary>
        public void SetUpAnimation(List<ControllerAnim> _animations)
        {
            ThisIndex = 0;
            animations = _animations;
            DoAnim();
        }

        public void SetPlayOnlyOnce(bool _PlayOnlyOnce = true)
        {
            PlayOnlyOnce = _PlayOnlyOnce;
        }

        public void RestartAnimation()
        {
            ThisIndex = 0;
            IsActive = true;
            DoAnim();
        }

        private void DoAnim()
        {
            ThisFrame = 0;

            if (animations[ThisIndex].IsButtonNotStick)
            {
                // A blank button step leaves the previous DrawRect on screen.
                if (animations[ThisIndex].controllerbutton != ControllerButton.Controller_BlankButton)
                {
                    DrawRect = ControllerButtonData.GetControllerIcon(animations[ThisIndex].controllertype, animations[ThisIndex].IsPressed, animations[ThisIndex].controllerbutton, animations[ThisIndex].buttonstyle, animations[ThisIndex].switchcontrollerstatus);
                }
                AnimationFrames = 1;

                // Button steps scale by BaseScale times their own multiplier; stick steps use
                // Scale.
                scale = BaseScale * animations[ThisIndex].ScaleMultiplier;
            }
            else
            {
                stickanimator = ControllerJoysticData.GetAnimationForStick(animations[ThisIndex].buttonstyle, animations[ThisIndex].controllertype, animations[ThisIndex].joystickmovement, out AnimationFrames);
                // The count written by GetAnimationForStick is replaced here by one that honours
                // the step's centre and skip flags.
                AnimationFrames = stickanimator.GetFramcount(animations[ThisIndex].IncludeCentrePoint, animations[ThisIndex].SkipFirstFrame);

                DrawRect = stickanimator.GetRect(0, animations[ThisIndex].IncludeCentrePoint, animations[ThisIndex].SkipFirstFrame);
                scale = Scale;
            }

            SetDrawOriginToCentre();
            // Every step starts its timer fresh, so time left over from the previous step is
            // dropped.
            FrameTimeRemaining = animations[ThisIndex].FrameTime;
        }

        /// <summary>
        /// Looks at the first frame of every step and keeps the largest width and the largest
        /// height separately, so the result can mix two steps: steps of 40x20 and 30x50 give 40x50.
        /// </summary>
        public Vector2 GetMaxSizeOfAnimation_AtScaleOne()
        {
            Vector2 Biggest;
            Biggest = new Vector2();
            float thisscale = 1;
            for (int q = 0; q < animations.Count; q++)
            {
                thisscale = 1;
                Rectangle thisrect = new Rectangle(0, 0, 0, 0);
                if (animations[q].IsButtonNotStick)
                {
                    thisrect = ControllerButtonData.GetControllerIcon(animations[q].controllertype, animations[q].IsPressed, animations[q].controllerbutton, animations[q].buttonstyle, animations[q].switchcontrollerstatus);
                    thisscale = animations[q].ScaleMultiplier;
                }
                else
                {
                    int stickframes;
                    thisrect = ControllerJoysticData.GetAnimationForStick(animations[q].buttonstyle, animations[q].controllertype, animations[q].joystickmovement, out stickframes).GetRect(0, animations[q].IncludeCentrePoint, animations[q].SkipFirstFrame);
                }
                if ((thisrect.Width * thisscale) > Biggest.X)
                {
                    Biggest.X = thisrect.Width;
                }

                if ((thisrect.Height * thisscale) > Biggest.Y)
                {
                    Biggest.Y = thisrect.Height;
                }
            }

            return Biggest;
        }

        /// <summary>
        /// Nothing happens for a single step with one frame. At most one frame advances per call,
        /// and the timer restarts at FrameTime rather than carrying the overshoot.
        /// </summary>
        public void UpdateTRC_ButtonDisplay(float DeltaTime)
        {
            if (IsActive && IsStatic == false)
            {
                if (animations.Count > 1 || AnimationFrames > 1)
                {

                    FrameTimeRemaining -= DeltaTime;

                    if (FrameTimeRemaining < 0)
                    {
                        ThisFrame++;
                        if (ThisFrame >= AnimationFrames)
                        {
                            ThisIndex++;
                            if (ThisIndex >= animations.Count)
                            {
                                ThisIndex = 0;
                                // When the display turns off, DoAnim below still loads step 0, but
                                // Update and DrawTRC_ButtonDisplay skip the display until IsActive
                                // is set again.
                                if (PlayOnlyOnce == true)
                                {
                                    IsActive = false;
                                }
                              
                            }
                            DoAnim();
                        }
                        else
                        {
                            // Only stick steps get here, since a button step has one frame and
                            // always moves on to the next step.
                            DrawRect = stickanimator.GetRect(ThisFrame, animations[ThisIndex].IncludeCentrePoint, animations[ThisIndex].SkipFirstFrame);
                            FrameTimeRemaining = animations[ThisIndex].FrameTime;
                        }
                    }
                }
            }
        }

        public bool CheckCollision(Vector2 TouchPoint, Vector2 Offset)
        {
            // Uses the current frame's size and the inherited scale, placed at vLocation plus
            // Offset plus Position.
            return MathStuff.CheckPointCollision(true, vLocation + Offset + Position, scale, DrawRect.Width, DrawRect.Height, TouchPoint);
        }

        /// <summary>
        /// Only the inherited draw scale changes; the next DoAnim sets it again from BaseScale or
        /// Scale.
        /// </summary>
        public void SetScale(float _Scale)
        {
            scale = _Scale;
        }

        public float TargetAlpha()
        {
            return fAlpha;
        }

        public void DrawTRC_ButtonDisplay(SpriteBatch spritebatch, Texture2D TRC_SpriteSHeet, Vector2 Offset, float AlphaMult = 1f)
        {
            if (IsActive == true)
            {
                // AlphaMult dims the display without changing its stored alpha.
                Draw(spritebatch, TRC_SpriteSHeet, Offset + Position, fAlpha * AlphaMult);
            }
        }

        public void WorldOffsetDraw(SpriteBatch spritebatch, Texture2D TRC_SpriteSHeet, Vector2 Offset)
        {
            if (IsActive == true)
            {
                // Position is not added here, and the overwritten vLocation also moves the area
                // that CheckCollision tests.
                vLocation = Offset;

                WorldOffsetDraw(spritebatch, TRC_SpriteSHeet);
            }
        }

    }
}
