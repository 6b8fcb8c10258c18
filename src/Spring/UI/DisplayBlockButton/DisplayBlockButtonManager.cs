/*
 * A bar of MicroButtons that slides into view below a table. A float lerper sets how far the bar
 * is shown: at value 1 the bar is not drawn, and as the value falls toward 0 the bar is shifted up
 * by its height times (1 - value). LerpOn and LerpOff retarget the lerper, update moves it forward
 * and returns the index of a pressed button, and while the bar is showing, taps below its top edge
 * are cleared from the shared touch input. VScale.Y, the bar height, stays 0 until
 * SetPocitionsOnRotate sets it for the current orientation and passes it to every button.
 */
using System;
using System.Collections.Generic;
using SEngine;

using Spring.UI.Cell;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Spring.Comms;
using Spring.UI.Column;
using Spring.UI.Colour;
using SEngine.Player;
using Spring.UI.Utils;

namespace Spring.UI.DisplayBlockButton
{
    public class DisplayBlockButtonManager : GameObject
    {
        LerpHandler_Float lerper;
        /// <summary>
        /// X holds the bar width from the constructor; Y holds the bar height, set on rotate.
        /// </summary>
        Vector2 VScale;
        List<MicroButton> microbuttons;
        
        public DisplayBlockButtonManager(Vector3 Clr, Rectangle WhitePixelRect, float Width = 1024)
        {
            VScale.X = Width;
            this.DrawRect = WhitePixelRect;
            this.SetAllColours(Clr);
            SetDrawOriginToPoint(DrawOriginPosition.CentreTop);
            lerper = new LerpHandler_Float();
            // The lerper starts at 1, so the bar is hidden and update returns -1 until LerpOn is
            // called.
            lerper.SetLerp(true, 1f, 1f, 3f);
            microbuttons = new List<MicroButton>();
            // Centre X on a 1024 wide layout, paired with the CentreTop draw origin.
            vLocation.X = 512;
        }

        public void AddButton(Vector3 Clr, float XPos, string Text, Vector3 TextClr, Rectangle WhitePixelRect)
        {
            MicroButton mBTN = new MicroButton(Clr, XPos, Text, TextClr, WhitePixelRect);
            microbuttons.Add(mBTN);
        }
        
   
        public void LerpOn()
        {
            // The guard keeps repeated calls from restarting a lerp that is already heading to 0.
            if(lerper.TargetValue != 0f)
            {
                lerper.SetLerp(false, 1, 0f, 3f, true);
            }
        }

        public void LerpOff()
        {
            if (lerper.TargetValue != 1f)
            {
                lerper.SetLerp(false, 0, 1f, 3f, true);
            }
        }

        /// <summary>
        /// Updates the buttons
        /// </summary>
        /// <param name="Offset"> Y OFFSET SHOULD BE THE BOTTOM OF THE TABLE OF THE DISPLAYED CHANGES</param>
        /// <returns> Index of the pressed button = -1 by default</returns>
        public int UpdateDisplayBlockBtnManager(Player player, float DeltaTime, Vector2 Offset)
        {
            // All work is skipped while the bar is hidden and is staying hidden.
            if(lerper.TargetValue != 1 || lerper.Value != 1)
            {
                // With height 100 and value 0.25, Offset.Y moves up 75 and then down 50, putting
                // the button centres 25 above the given table bottom, in the middle of the shifted
                // bar.
                Offset.Y -= VScale.Y * (1f-lerper.Value);
                Offset.Y += VScale.Y * 0.5f;
                int pressed = -1;
                // The lerper moves forward only after the offset is computed, so this frame's hit
                // tests use the previous value.
                lerper.UpdateLerpHandler(DeltaTime);
                for (int i = 0; i < microbuttons.Count; i++)
                {
                    if (microbuttons[i].UpdateMicroButton(DeltaTime, player, Offset))
                    {
                        pressed = i;
                    }
                }

                //Double check we're allowing touch input - block the exclusion rect,
                if(lerper.Value < 1)
                {
                    // Offset.Y goes back to the bar's top. A release tap below that line is
                    // replaced with (-1000, -1000), which affects only handlers that read the tap
                    // after this call.
                    Offset.Y -= VScale.Y * 0.5f;
                    if (player.touchinput.ReleaseTapArray[0].Y > Offset.Y)
                    {
                        player.touchinput.ReleaseTapArray[0] = new Vector2(-1000, -1000);
                    }
                }

                return pressed;
            }
            return -1;
        }

        public void DrawDisplayBlockBtnManager(Vector2 Offset, SpriteBatch SpriteBatch, Texture2D spriteSheet, SpringFont springFont)
        {
            if (lerper.Value < 1)
            {


                Offset.Y -= VScale.Y * (1f - lerper.Value);
                // The bar is drawn 1024 wide, not VScale.X wide.
                Draw(SpriteBatch, spriteSheet, Offset, new Vector2(1024, VScale.Y));
                // Moves down to the bar's vertical middle, where the buttons, drawn from their
                // centre, sit.
                Offset.Y += VScale.Y * 0.5f;

                for (int i = 0; i < microbuttons.Count; i++)
                {
                    microbuttons[i].DrawMicroButton(Offset, SpriteBatch, spriteSheet, springFont);
                }
            }
        }

        public void SetPocitionsOnRotate()
        {
            VScale.Y = 100;
            if (!Orientation.IsLandscape)
            {
                // Landscape uses a height of 100; portrait uses 80 scaled by the engine's portrait
                // multiplier.
                VScale.Y = 80f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }

            
            for (int i = 0; i < microbuttons.Count; i++)
            {
                microbuttons[i].SetPositionsOnRotate(VScale.Y);
            }


        }



    }

    /// <summary>
    /// A single rectangular button with upper-cased text. It reports a press when a release tap
    /// lands inside it, or when a touch that was over it last frame is lifted.
    /// </summary>
    class MicroButton : GameObject
    {

        Vector2 vScale;
        string Text;
        GameObject textobj;
        bool MouseOver;


        public MicroButton(Vector3 Clr, float XPos, string _Text, Vector3 TxtClr, Rectangle WhitePixelRect)
        {
            Text = _Text.ToUpper();
            this.DrawRect = WhitePixelRect;
            SetDrawOriginToCentre();
            SetAllColours(Clr);
            vScale = new Vector2(250, 80f);
            vLocation.X = XPos;
            vLocation.Y = 0;
            textobj = new GameObject();
            textobj.scale = 3;
            textobj.SetAllColours(TxtClr);

            // The highlight adds 0.3 to each colour channel.
            HighlightColour = Clr + new Vector3(0.3f, 0.3f, 0.3f);
        }

        public bool UpdateMicroButton(float DeltaTime, Player player, Vector2 Offset)
        {
            this.UpdateColours(DeltaTime);
            bool PressedButton = false;

            // Requiring X > 0 treats the (-1000, -1000) blanked tap, or any non-positive X, as no
            // tap.
            if (player.touchinput.ReleaseTapArray[0].X > 0 && MathStuff.CheckPointCollision(true, this.vLocation + Offset, 1, vScale.X, vScale.Y, player.touchinput.ReleaseTapArray[0]))
            {
                PressedButton = true;
            }
            TouchOnButton(player, Offset, ref PressedButton);

            return PressedButton;
        }

        Vector2 SelectionScale;
        Vector3 HighlightColour;

        private void TouchOnButton(Player player, Vector2 Offset, ref bool PressedButton)
        {
            // A touch that was over the button last frame and now has a negative X counts as a
            // press. MouseOver is then worked out again from the current touch.
            if(MouseOver && player.touchinput.TouchLocation.X < 0)
            {
                MouseOver = false;
                PressedButton = true;
            }
            MouseOver = false;
            if (player.touchinput.TouchLocation.X > 0 && MathStuff.CheckPointCollision(true, Offset + this.vLocation, 1, vScale.X, vScale.Y, player.touchinput.TouchLocation))
            {
                MouseOver = true;
            }
            
        }

        public void DrawMicroButton(Vector2 Offset, SpriteBatch spriteBatch, Texture2D SpriteSheet, SpringFont springFont)
        {
            if(MouseOver)
            {
                // While hovered, the whole button, its selection frame and its text are raised by
                // 5% of the selection height. The larger SelectionScale rectangle is drawn behind
                // the button.
                Offset.Y -= SelectionScale.Y * 0.05f;
                Draw(spriteBatch, SpriteSheet, Offset, SelectionScale);
                this.SetColours(false, 0.01f, HighlightColour.X, HighlightColour.Y, HighlightColour.Z, fTargetRed, fTargetGreen, fTargetBlue);
            }
            Draw(spriteBatch, SpriteSheet, Offset, vScale);
            TextFunctions.DrawJustifiedText(Text, textobj.scale, vLocation + textobj.vLocation + Offset, textobj.GetColour(), textobj.fAlpha, springFont, spriteBatch, false);
        }

        public void SetPositionsOnRotate(float BTNHeight)
        {
            vScale.Y = BTNHeight;
            // The button is half the bar height, so a 100 bar gives a 50 high button.
            vScale.Y *= 0.5f;
            textobj.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f);
            SelectionScale = vScale;
            // The selection frame is the button size plus a 6 by 6 margin adjusted for rotation.
            SelectionScale += SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(6, 6));
        }
    }

}
