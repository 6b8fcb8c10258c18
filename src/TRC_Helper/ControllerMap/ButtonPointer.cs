/*
 * Draws a controller-button pointer sprite with a text label beside it. The constructor takes the
 * sprite rectangle from ButtonPointerData.GetPointer, which receives the label position and
 * justification by reference and sets the draw origin through out. DrawButtonPointer then draws
 * the sprite and the entry's Display text, both shifted by the same offset.
 */
using SEngine;
using SEngine.Input.Switch;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace TRC_Helper.ControllerMap
{
    public class ButtonPointer : SEngine.GameObject
    {
        GameObject TextObj;
        TextJustification Justification;

        ControllerDescriptEntry controllerentry;

        public ButtonPointer(ControllerDescriptEntry _controllerentry, SEngine.ControllerType controllertype, float Scale) 
        {
            controllerentry = _controllerentry;
            TextObj = new GameObject();
            scale = Scale;
            DrawRect = ButtonPointerData.GetPointer(controllerentry.controllerbutton, controllertype, ref TextObj.vLocation, ref Justification,out DrawOrigin);
            TextObj.scale = Scale;
            // The label position is scaled to match the sprite; for example (40, 10) at scale 0.5
            // becomes (20, 5).
            TextObj.vLocation *= Scale;
        }

       

        public void DrawButtonPointer(Vector2 Offset, SpriteBatch pointspritebatch, Texture2D ControllerSheet, SpringFont gamefont)
        {
            Draw(pointspritebatch, ControllerSheet, Offset);

            if (Justification == TextJustification.Center)
            {
                SEngine.TextFunctions.DrawJustifiedText(controllerentry.Display, TextObj.scale, TextObj.vLocation + Offset, TextObj.GetColour(), TextObj.fAlpha, gamefont, pointspritebatch, false, true);
            }
            else
            {
                SEngine.TextFunctions.DrawTextWithDropShadow(controllerentry.Display, TextObj.scale, TextObj.vLocation + Offset, TextObj.GetColour(), TextObj.fAlpha, gamefont, pointspritebatch, false, Justification == TextJustification.Right);
            }
            
        }
    }
}
