/*
 * Wraps one bottom-bar button in a vertical slide driven by a float lerp. The lerp's Value times
 * 512 is added to the draw offset, so at 0 the button sits in place and at 1 it is pushed 512
 * units down. Activate and Deactivate start slides toward 0 and 1. UpdateBottomBarButton must run
 * every frame so the slide advances, and it tests touches only while the button is fully in place.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using SEngine.Text;
using Spring.UI.Localization;
using Spring.UI.Factory;
using Spring.UI.ButtonNew;

namespace Spring.UI.Panel.SubPanel.BottomBarButtons
{
    class BottomBarButton
    {
        newButtonBase button;

        LerpHandler_Float lerper;

        bool IsActive;

        public BottomBarButton(bool active, string buttonString)
        {
            IsActive = active;

            lerper = new LerpHandler_Float();

            // An inactive button starts already parked at the lowered position.
            if (!IsActive)
            {
                lerper.SetLerp(true, 1, 1, 3);
            }

            button = Spring.UI.Factory.ButtonFactory.CreateNewButton(buttonString, Generic.DefaultButtonLength.COUNT, 150f);
        }

        public bool UpdateBottomBarButton(Player player, float DeltaTime, Vector2 Offset)
        {
            button.Update(DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);

            // Touches are ignored during any part of a slide; only an exact Value of 0 lets the
            // button take hover or a press.
            if (lerper.Value == 0)
            {
                if (button.CheckTouch(player, Offset, false, true))
                {
                    button.SetIsMouseOver(true);
                }

                // The first touch check only marks hover; this second check alone decides whether
                // a press is reported to the caller.
                if (button.CheckTouch(player, Offset, true, false))
                {
                    return true;
                }
            }
     
            return false;
        }

        public void Activate()
        {
            // Checking TargetValue keeps repeated calls from restarting a slide that is already
            // heading to 0.
            if (lerper.TargetValue != 0)
            {
                lerper.SetLerp(false, 1, 0, 3, true);
                IsActive = false;
            }
        }

        public void Deactivate()
        {
            if (lerper.TargetValue != 1)
            {
                lerper.SetLerp(false, 0, 1, 3, true);
                IsActive = false;
            }
        }

        public void DrawBottomBarButton(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            button.DrawButtonBase(Offset + new Vector2(0, lerper.Value * 512f), springfont, spritebatch);
        }

        public void SetLocation(Vector2 location)
        {
            button.SetLocation(location);
        }

        public void SetPositionsOnRotate()
        {
            button.SetPositionsOnRotate();
        }
    }
}
