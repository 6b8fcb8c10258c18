/*
 * Holds a rectangular UI panel: a coloured background frame centred on a given position, plus a
 * header strip with a title and an optional back button. Input is forwarded to the header. Frame
 * and header are drawn in separate calls, each taking the caller's offset. SetPositionsOnRotate
 * rebuilds the frame at a new size and moves the header. The getters turn the centre and size into
 * edges of the content area below the header, which sub-panels use to lay themselves out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Player;
using Spring.UI.GenericUI.Background;
using Spring.UI.Panel.Header;
using Spring.UI.Factory;
namespace Spring.UI.Panel
{
    class PanelBase
    {
        BackgroundFrame frame;
        PanelHeader header;

        /// <summary>
        /// Centre of the panel; the Start and End getters derive edges from it as the centre plus
        /// or minus half the size.
        /// </summary>
        Vector2 vlocation;
        float Width;
        float Height;
        #region Default
        public PanelBase(string headerText, bool hasBackButton, Vector2 position,float width,float height)
        {
            Width = width;
            Height = height;
            vlocation = position;
            frame = FrameFactory.CreateBackgroundFrame(width, height,ColourData.PanelColour);
            frame.SetLocation(vlocation);
            // The header's Y comes only from the header height and the first padding, never from
            // position.Y, so moving the panel vertically does not move the header.
            header = new PanelHeader(headerText, new Vector2(vlocation.X, SpringUI_Info.HeaderPanelHeight*.5f + SpringUI_Main.Paddings[0]), Width, hasBackButton);
        }
        public void SetHeaderText(string headerText)
        {
            header.SetPanelHeaderText(headerText);
        }
        public void SetHeaderBackButtonActive(bool active)
        {
            header.SetBackButtonActive(active);
        }
        /// <summary>
        /// Both closePanel and backButtonPressed are produced by the header; the panel itself keeps
        /// no input state.
        /// </summary>
        public void UpdatePanel(Player player, float DeltaTime, Vector2 offset, out bool closePanel, ref bool backButtonPressed)
        {
            header.UpdatePanelHeader(player, DeltaTime, offset, out closePanel, ref backButtonPressed);
        }
        public void DrawPanelFrame(Vector2 offset, SpriteBatch spritebatch)
        {
            frame.DrawBackgroundFrame(offset, spritebatch);
        }
        public void DrawPanelHeader(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            header.DrawPanelHeader(offset, springfont, spritebatch);
        }


        #endregion
        //Positioning
        public virtual void SetPositionsOnRotate(Vector2 position, float width, float height)
        {
            bool backbuttonactive = header.HasBackButton();
            string txt = header.GetPanelHeaderText();
            Width = width;
            Height = height;
            vlocation = position;
            // The frame is built at a fixed size, so a resize needs a new frame rather than just a
            // new location.
            frame = FrameFactory.CreateBackgroundFrame(width, height, ColourData.PanelColour);
            frame.SetLocation(vlocation);
            // The back-button state read before the rebuild is written back before the header is
            // repositioned to the new width.
            header.SetBackButtonActive(backbuttonactive);
            float yoffset = SpringUI_Info.HeaderPanelHeight * .5f + SpringUI_Main.Paddings[0];
            header.SetPositionsOnRotate(new Vector2(vlocation.X, yoffset), width);
        }
        //getters
        public float GetPanelBorderLeftRightWidth()
        {
            return 0;
        }
        public float GetPanelBorderTopBottomWidth()
        {
            return Height;
        }
        public float GetPanelCenterX()
        {
            return vlocation.X;
        }
        public float GetPanelCenterY()
        {
            return vlocation.Y + header.GetPanelHeight();
        }
        public float GetPanelStartX()
        {
            return vlocation.X - Width * .5f;
        }
        public float GetPanelEndX()
        {
            return vlocation.X + Width * .5f;
        }
        /// <summary>
        /// Content starts below the header: with centre Y 500, Height 600 and header height 80 this
        /// gives 500 - 300 + 80 = 280, while GetPanelEndY gives 500 + 300 = 800.
        /// </summary>
        public float GetPanelStartY()
        {
            return vlocation.Y - Height * .5f + header.GetPanelHeight();
        }
        public float GetPanelEndY()
        {
            return vlocation.Y + Height * .5f;
        }
        public float GetHeaderHeight()
        {
            return header.GetPanelHeight();
        }
        public Vector2 GetPanelPosition()
        {
            return vlocation;
        }
        public Vector2 GetPanelSize()
        {
            return new Vector2(Width, Height);
        }
    }
}
