/*
 * Wraps MainPanelManager with a horizontal slide. A float lerper offsets the draw position by its
 * value times MainPanelWidth, and input reaches the manager only while that value is exactly 0.
 * When WillLerpOn is set, the lerp runs between -1 and 0, so with a width of 250 the panel starts
 * drawn 250 px to the left.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Player;
using Spring.UI.Panel.MainPanel;

namespace Spring.UI
{
    class SocialRenderMainPanel
    {
        public SocialRenderMainPanel(bool WillLerpOn)
        {
            mainPanelManager = new MainPanelManager();
            lerper = new LerpHandler_Float();

            if(WillLerpOn)
            {
                lerper.SetLerp(true, -1, 0, 3);
            }
        }

        public void UpdateSocialRenderMainPanel(Player player, BrasaVel.SocialManagerMain socialmanager, float DeltaTime, Vector2 portraitOffset, out bool exit, ref bool backButtonPressed)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // Input is blocked until the slide has fully settled at 0. The else branch still
            // assigns the out parameter exit.
            if (lerper.Value == 0)
            {
                mainPanelManager.UpdateMainPanelManager(player, socialmanager, DeltaTime, portraitOffset, out exit, ref backButtonPressed);
            }
            else
            {
                exit = false;
            }
        }

        public void DrawSocialRenderMainPanel(SpriteBatch spriteBatch, SpringFont springFont, Vector2 portraitOffset)
        {
            // Example: a value of -0.5 with a width of 250 shifts the panel 125 px left of
            // portraitOffset.
            mainPanelManager.DrawMainPanelManager(portraitOffset + new Vector2(lerper.Value * SpringUI_Info.MainPanelWidth, 0), springFont, spriteBatch);
        }

        public void SetPositionsOnRotate()
        {
            mainPanelManager.SetPositionsOnRotate();
        }

        MainPanelManager mainPanelManager;
        LerpHandler_Float lerper;
    }
}
