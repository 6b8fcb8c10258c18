/*
 * Draws the titled heading bar on top of one category of social icons, using the social login
 * category colour. Its position is set relative to a PanelBase's content start plus a Y offset
 * supplied by the caller.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Spring.UI.Factory;
using Spring.UI.GenericUI;
namespace Spring.UI.Panel.SubPanel.SocialLoginStatus
{
    class SocialLoginCategoryHeader : GameObject
    {
        Heading headerframe;
        /// <summary>
        /// Static and overwritten by every constructor, so all headers report the same height.
        /// </summary>
        static float HeaderHeight;
        float frameBorderPadding = 4;
        public SocialLoginCategoryHeader(string text,float width)
        {
            HeaderHeight = SpringUI_Info.SubHeaderPanelHeight;
            headerframe = FrameFactory.CreateHeading(text, width, HeaderHeight, ColourData.SocialLoginCategoryHeaderColour);
        }
        public void DrawSocialLoginCategoryHeader(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            headerframe.DrawHeading(offset, springfont, spritebatch);
        }
        public float GetHeaderHeight()
        {
            return HeaderHeight;
        }
        public void SetPositionsOnRotate(PanelBase rootPanel,float extraYOffset)
        {
            // Adding half the sub-header height puts the bar's top edge exactly extraYOffset below
            // the panel's content start.
            vLocation = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelStartY() + extraYOffset + SpringUI_Info.SubHeaderPanelHeight * .5f);
            headerframe.SetLocation(vLocation);
            headerframe.SetPositionsOnRotate();
        }
    }
}
