/*
 * Keeps a vertical, optionally scrollable list of buttons inside a panel and reports which one was
 * tapped. SetPositionsOnRotate stacks the buttons under a PanelBase's content start. When they
 * overrun the panel height, it turns on scrolling with a drag range equal to the overflow. Each
 * update feeds touch to the drag zone and skips button checks while a drag is in progress. A
 * remembered button index is handed back only on a tap release. Drawing applies the same drag
 * offset and skips buttons lying wholly outside the drag zone.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.DragHandlers;
using Spring.UI.ButtonNew;
using Spring.UI.Factory;
using Spring.UI.Generic;
using Spring.UI.Popup;
namespace Spring.UI.Panel
{
    class PanelButtonsContainer
    {
        SpringDrag_ZoneManager dragHandler;
        bool canScroll;
        /// <summary>
        /// Static, so every container shares this gap; layout also scales it in landscape.
        /// </summary>
        static float ButtonSpacing = 20;
        /// <summary>
        /// Index of the last button touched; it survives across frames, including frames that
        /// return early while dragging, until a release reports it and resets it to -1.
        /// </summary>
        int ButtonPressed = -1;
        List<newButtonBase> ButtonList;
        #region Default

        public PanelButtonsContainer(Vector2 topLeftDragZone, Vector2 dragZone)
        {
            ButtonList = new List<newButtonBase>();
            dragHandler = new SpringDrag_ZoneManager(0, topLeftDragZone, dragZone, true);
        }
        /// <summary>
        /// Buttons are created without a location; SetPositionsOnRotate must run after adding them
        /// to place them and to set the scroll limits.
        /// </summary>
        public void AddButton(string text, float buttonWidth)
        {
            ButtonList.Add(ButtonFactory.CreateNewButton(text, DefaultButtonLength.COUNT, buttonWidth));
        }
        public void RemoveAllButtons()
        {
            ButtonList.Clear();
        }
        public void UpdatePanelButtonsContainer(Player player, float deltaTime, Vector2 offset, out int buttonPressed)
        {
            // canScroll is only set by SetPositionsOnRotate, so before the first layout the drag
            // zone receives no input.
            if (canScroll)
            {
                dragHandler.UpdateSpringDrag_ZoneManager(player.touchinput, 100);
            }
            buttonPressed = -1;
            //if dragging unable to check button press
            if (dragHandler.IsDragging)
            {
                return;
            }
            for (int i = 0; i < ButtonList.Count; i++)
            {
                ButtonList[i].Update(deltaTime);
                // Touches are ignored while any popup is active; the hit test adds the current
                // drag offset so it matches where the button is drawn.
                if (!PopupQueueManager.Singleton.PopupActive() && ButtonList[i].CheckTouch(player, offset + dragHandler.CurrentOffset,false,true))
                {
                    ButtonList[i].SetIsMouseOver(true);
                    ButtonPressed = i;
                }
            }
            //returns the button that was pressed
            if (player.touchinput.ReleaseTapArray[0].X >= 0)
            {
                // A release with no button touched still reports -1, because ButtonPressed is -1
                // in that case.
                buttonPressed = ButtonPressed;
                ButtonPressed = -1;
            }
        }
        public void DrawPanelButtonsContainer(Vector2 offset, SpriteBatch spritebatch)
        {
            for (int i = 0; i < ButtonList.Count; i++)
            {
                Vector2 totaloffset = offset + dragHandler.CurrentOffset;
                // A button is drawn if any part of it overlaps the drag zone vertically: with zone
                // top 100 and height 500, a 60-high button centred at 620 (top 590) is drawn, but
                // one centred at 640 (top 610) is not.
                if (ButtonList[i].Location.Y + totaloffset.Y + ButtonList[i].GetHeight() *.5f > dragHandler.GetTopLeftOfDragZone().Y
                    && ButtonList[i].Location.Y + totaloffset.Y - ButtonList[i].GetHeight() * .5f < dragHandler.GetTopLeftOfDragZone().Y + dragHandler.SizeOfZone.Y)
                {
                    ButtonList[i].DrawButtonBase(totaloffset, AssetContainer.Font, spritebatch);
                }
            }
        }
        #endregion
        //Positionings
        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            // The first button's centre sits three gaps below the content start, which is 60 units
            // with the default gap of 20.
            float yOffset = rootPanel.GetPanelStartY() + ButtonSpacing * 3;
            float totalHeight = 0;
            float minYOffset = 0;
            float maxYOffset = 0;

            for (int i = 0; i < ButtonList.Count; i++)
            {
                ButtonList[i].SetPositionsOnRotate();
                ButtonList[i].SetLocation(new Vector2(rootPanel.GetPanelCenterX(), yOffset));
                float spacing = ButtonSpacing;
                if (Orientation.IsLandscape)
                    spacing *= Sengine.ScreenRatioUpwardsMultiplier.Y;
                // In landscape the gap is multiplied by ScreenRatioUpwardsMultiplier.Y, so the
                // whole stack grows with that ratio.
                yOffset += ButtonList[i].GetHeight() + spacing;
            }
            // The total is measured from the panel start, so the panel offset is excluded.
            totalHeight = yOffset - rootPanel.GetPanelStartY();
            // The zone size is replaced by the panel size before the scroll check uses it.
            dragHandler.SizeOfZone = rootPanel.GetPanelSize();
            if (totalHeight > dragHandler.SizeOfZone.Y)
            {
                // Content may be dragged up by the overflow only: a total of 900 against a zone of
                // 600 gives a minimum offset of -300 and a maximum of 0.
                float DragDistance = totalHeight - dragHandler.SizeOfZone.Y;
                minYOffset = -DragDistance;
                canScroll = true;
            }
            else
            {
                // The content fits, so scrolling is off and both limits stay 0.
                canScroll = false;
            }
            dragHandler.OverWriteMinMax(minYOffset, maxYOffset);
        }
    }
}
