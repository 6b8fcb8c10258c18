/*
 * Lays out and runs the button row of a message. ButtonManager spaces its TRCButtons evenly across
 * a 1024-wide row at y 600. Each update merges two inputs: after a start delay, left or right on
 * any connected gamepad moves the selection and A or B presses the selected button, while a tap
 * inside a button's box presses that button at any time. The result is the index of the pressed
 * button, or -1. TRCButton tints a white pixel rectangle and its uppercase label to show whether
 * it is selected.
 */
using System;
using System.Collections.Generic;
using SEngine.Buttons;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine.Input;

namespace TRC_Helper
{
    namespace MessageRenderer
    {
        namespace Buttons
        {
            public class ButtonManager
            {
                /// <summary>
                /// Null until the first AddButtons; update and draw skip all work while it is null.
                /// </summary>
                internal TRCButton[] buttons;
                /// <summary>
                /// Seconds left before gamepad input is read; every AddButtons sets it to 1.5, and
                /// each update counts it down by DeltaTime.
                /// </summary>
                float ActivationDelay;

                ButtonRepeater buttonrepeater;
                int SelectedIndex;

                public ButtonManager()
                {

                }

                /// <summary>
                /// Replaces any previous buttons, so each message owns a fresh set. The last button
                /// starts selected, and SelectedIndex points at it.
                /// </summary>
                public void AddButtons(List<string> strings)
                {
                    buttons = new TRCButton[strings.Count];
                    
                    for (int i = 0; i < buttons.Length; i++)
                    {
                        buttons[i] = new TRCButton(strings[i]);
                    }
                    ActivationDelay = 1.5f;
                    SelectedIndex = 0;

                    if (buttons.Length != 0)
                    {
                        SelectedIndex = buttons.Length - 1;
                        buttons[SelectedIndex].SetSelected(true, true);
                    }

                    // Each button gets an equal share of 1024 and sits in the middle of it; for
                    // example, two buttons give a spacing of 512 and x positions 256 and 768. With
                    // no buttons the division yields infinity, but the loop below does not run.
                    float ButtonSpacing = 1024f / buttons.Length;
                    for (int i = 0; i < buttons.Length; i++)
                    {
                        buttons[i].vLocation = new Vector2((ButtonSpacing * 0.5f) + (ButtonSpacing * i), 600f);
                    }
                }

                /// <summary>
                /// Returns > -1 if a button is pressed
                /// </summary>
                public int UpdateTRCButton(float DeltaTime)
                {
                    DirectionPressed directionPressed;
                    int ButtonPressed = -1;

                    if (buttons != null)
                    {
                        // No gamepad input is read during the delay. The countdown step uses the
                        // whole update, so gamepad reading starts on the update after the delay
                        // reaches zero or below.
                        if (ActivationDelay > 0)
                        {
                            ActivationDelay -= DeltaTime;
                        }
                        else
                        {
                            bool LeftHeld = false;
                            bool RightHeld = false;
                            bool Action1 = false;
                            // The else-if chain takes one input per pad, in the order left, right,
                            // action, so a pad holding left while pressing A adds no action.
                            // Results from different pads are combined.
                            for (int i = 0; i < GenericInput.GamePadStates.Length; i++)
                            {
                                if (GenericInput.GamePadStates[i].IsConnected)
                                {
                                  
                                    if (GenericInput.GamePadStates[i].IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.DPadLeft) || GenericInput.GamePadStates[i].ThumbSticks.Left.X < -0.5f)
                                    {
                                        LeftHeld = true;
                                    }
                                    else if (GenericInput.GamePadStates[i].IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.DPadRight) || GenericInput.GamePadStates[i].ThumbSticks.Left.X > 0.5f)
                                    {
                                        RightHeld = true;
                                    }
                                    else if (GenericInput.GamePadStates[i].IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.A) || GenericInput.GamePadStates[i].IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.B))
                                    {
                                        Action1 = true;
                                    }
                                }
                            }


                            // The selection moves only when there are at least two buttons and
                            // UpdateMenuRepeats reports a step; any direction other than Right
                            // moves left. The index stops at either end instead of wrapping.
                            if ((buttons.Length > 1) && buttonrepeater.UpdateMenuRepeats(DeltaTime, out directionPressed, false, false, LeftHeld, RightHeld))
                            {
                                if (directionPressed == DirectionPressed.Right)
                                {
                                    if (SelectedIndex < (buttons.Length - 1))
                                    {
                                        buttons[SelectedIndex].SetSelected(false);
                                        SelectedIndex++;
                                        buttons[SelectedIndex].SetSelected(true);
                                    }
                                }
                                else
                                {
                                    if (SelectedIndex > 0)
                                    {
                                        buttons[SelectedIndex].SetSelected(false);
                                        SelectedIndex--;
                                        buttons[SelectedIndex].SetSelected(true);
                                    }
                                }
                            }

                            // Checked on every update while the button is held, so holding A or B
                            // reports the selected index on each update.
                            if (Action1)
                            {
                                ButtonPressed = SelectedIndex;
                            }
                        }
                    }


                    // Touch runs even during the activation delay. A gamepad press keeps priority
                    // over a tap, and among tapped buttons the lowest index wins.
                    if (buttons != null)
                    {
                        for (int i = 0; i < buttons.Length; i++)
                        {
                            if (buttons[i].UpdateTRCButton())
                            {
                                if (ButtonPressed == -1)
                                {
                                    ButtonPressed = i;
                                }
                            }
                        }
                    }

                    return ButtonPressed;
                }

                public void DrawTRCButton(Texture2D SpriteSheet, SpriteBatch spritebatch,SEngine.SpringFont gamefont)
                {
                    if (buttons != null)
                    {
                        for (int i = 0; i < buttons.Length; i++)
                        {
                            buttons[i].DrawTRCButton(SpriteSheet, spritebatch, gamefont);
                        }
                    }
                }
            }
         
            /// <summary>
            /// One on-screen button: a tinted white rectangle sized by vScale, with its label drawn
            /// on top.
            /// </summary>
            class TRCButton : SEngine.GameObject
            {
                SEngine.GameObject TextObject;
                Vector2 vScale;
                string TextToDraw;
                bool Selected;
                public TRCButton(string TextToWrite)
                {
                    TextToDraw = TextToWrite.ToUpper();
                    TextObject = new SEngine.GameObject();
                    TextObject.scale = 2.5f;

                    Selected = false;
                    SetAllColours(.8f, .8f, .8f);

                    // 256 by 70 is both the drawn size and the tap hit box.
                    vScale = new Vector2(256, 70);

                    this.DrawRect = TRC_Main.WhitePixelRectangle;
                    SetDrawOriginToCentre();
                }

                /// <summary>
                /// FOrceState reapplies the colours even when the state is unchanged. A button that
                /// is never selected keeps the 0.8 grey from the constructor until it is first
                /// deselected, after which it shows 0.7.
                /// </summary>
                public void SetSelected(bool _Selected, bool FOrceState = false)
                {
                    if ((Selected != _Selected) || FOrceState)
                    {
                        Selected = _Selected;
                        if (Selected)
                        {
                            this.SetAllColours(.9f, .9f, .9f);
                            TextObject.SetAllColours(0f, 0f, 0f);
                        }
                        else
                        {
                            TextObject.SetAllColours(.2f, .2f, .2f);
                            this.SetAllColours(.7f, .7f, .7f);
                        }
                    }
                }


                public bool UpdateTRCButton()
                {
                    // Only the first tap slot is examined, and an X of 0 or less counts as no tap.
                    if (SEngine.Player.Player.TouchInputRef.MultiTouchTapArray[0].X > 0)
                    {
                        if (SEngine.MathStuff.CheckPointCollision(true, this.vLocation, 1f, vScale.X, vScale.Y, SEngine.Player.Player.TouchInputRef.MultiTouchTapArray[0]))
                        {
                            return true;
                        }
                    }

                    return false;
                }

                public void DrawTRCButton(Texture2D SpriteSheet, SpriteBatch spritebatch,SEngine.SpringFont gamefont)
                {
                    // The label's Y offset is recomputed on each draw from the screen ratio and
                    // added to the button's location.
                    TextObject.vLocation.Y = 6f * SEngine.Sengine.ScreenRationReductionMultiplier.Y;
                    this.Draw(spritebatch, SpriteSheet, Vector2.Zero, vScale);
                    SEngine.TextFunctions.DrawJustifiedText(TextToDraw, TextObject.scale, TextObject.vLocation + vLocation, TextObject.GetColour(), TextObject.fAlpha, gamefont,spritebatch);
                }
            }
        }
    }
}
