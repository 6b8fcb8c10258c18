/*
 * Runs the drop-down age picker. Activate sets the shared GenericCoppa.SubCoppaMenu.Active flag
 * and builds the bar frame, the draggable age list and an OK button; update and draw do nothing
 * while that flag is false. Dragging moves CurrentDragOffset through SpringDrag, and a fling
 * carries on after release. The OK button is enabled only once CoppaManager.CurrentAge is above
 * -1, and pressing it clears the flag to close the picker.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice.Coppa.DropDownVersion
{
    class DropDownManager
    {
        public AgeBarFrame barframe;
        AgeDrag agedrag;
        /// <summary>
        /// Vertical scroll of the age list relative to the bar frame; only Y is used.
        /// </summary>
        Vector2 CurrentDragOffset;
        float YMomentum, YMomentumbefore;
        OKButtonForDrag okbutton;
        bool Exiting;

        public DropDownManager()
        {
            YMomentumbefore = 0;
            YMomentum = 0;
        }
        /// <summary>
        /// Must run before the update and draw methods. It also resets momentum and the exit state,
        /// so the picker can be opened again.
        /// </summary>
        public void Activate(Player localplayer)
        {
            GenericCoppa.SubCoppaMenu.Active = true;
            barframe = new AgeBarFrame();
            agedrag = new AgeDrag();
            YMomentumbefore = 0;
            YMomentum = 0;

            okbutton = new OKButtonForDrag(localplayer);
            Exiting = false;

        }
        public void UpdateDropDownManager(ref Vector2[] MultiTouchTapArray, float DeltaTime, bool DragActive, Vector2 DragVectorThisFrame, Vector2[] TouchLocations)
        {
            if (GenericCoppa.SubCoppaMenu.Active)
            {
                // While dragging, the last two per-frame drag amounts are kept. After release with
                // no finger down (X below 0), the older one is fed back as this frame's drag so
                // the list keeps moving. A finger resting without dragging stops it.
                if (DragActive)
                {
                    YMomentumbefore = YMomentum;
                    YMomentum = DragVectorThisFrame.Y;
                }
                else
                {
                    if (TouchLocations[0].X >= 0)
                    {
                        YMomentumbefore = 0;
                        YMomentum = 0;

                    }
                    else if (YMomentumbefore != 0)
                    {
                        DragVectorThisFrame.Y = YMomentumbefore;
                    }

                }

                bool Result = okbutton.UpdateOKButtonForDrag(DeltaTime, MultiTouchTapArray);
                if (Result && !Exiting)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    Exiting = true;
                    GenericCoppa.SubCoppaMenu.Active = false;
                }

                if (!Exiting)
                {
                    // UpdateSpringyDrag returns a change that is added to the offset; the
                    // -agedrag.Height and 0 arguments tie its range to the age list's height.
                    CurrentDragOffset.Y +=   SpringDrag.UpdateSpringyDrag(DragActive, DragVectorThisFrame.Y, 100, -agedrag.Height, 0, CurrentDragOffset.Y);

                    barframe.UpdateBarFrame(DeltaTime);

                    agedrag.UpdateAgeDrag(CurrentDragOffset, DeltaTime);
                }
            }
        }
        public void DrawDropDownManager(SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch pointspritebatch)
        {
            if (GenericCoppa.SubCoppaMenu.Active)
            {
                barframe.DrawBarFrame(pointspritebatch, SpriteSheet);

                // The list is drawn 25 pixels left of the bar frame and moved down by the current
                // scroll.
                agedrag.DrawAgeDrag(pointspritebatch, GameFont, Vector2.Zero + new Vector2(barframe.vLocation.X - 25, barframe.vLocation.Y + CurrentDragOffset.Y));

                okbutton.DrawOKButtonForDrag(pointspritebatch, SpriteSheet, GameFont);
            }
        }
    }
    /// <summary>
    /// OK button for the picker. It is green and enabled only while a valid age (CurrentAge above
    /// -1) is chosen; otherwise it is disabled with error colouring.
    /// </summary>
    class OKButtonForDrag
    {
        FramedButton button;
        bool IsActive;
        bool ForceSet;

        public OKButtonForDrag(Player localplayer)
        {

            IsActive = false;
            button = new FramedButton(ButtonResult.OK, new Vector2(850, 590), false, 0, 1, false, 0, true, false, false, true, localplayer);
            float ScaleMultiplier = MonsterPedia.Buttonscale;
            ScaleMultiplier = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
            button.scale = DiceBuilder_FramedButtons.Buttonscales;
            button.DrawRect.Width = 20;
            button.ButtonName = "OK";

            ForceSet = true;

            // With no age chosen, the shared entry text is set to "_".
            if (CoppaManager.CurrentAge == -1)
            {
                EntryBox.MainString = "_";
            }
        }
        public bool UpdateOKButtonForDrag(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            if (CoppaManager.CurrentAge > -1)
            {
                // ForceSet makes the first update apply the colour and enabled state even if
                // IsActive already matches. On later frames they change only when validity flips.
                if (!IsActive || ForceSet)
                {
                    ForceSet = false;
                    IsActive = true;
                    button.SetToGreen();
                    button.enabled = true;
                }
            }
            else
            {
                if (IsActive || ForceSet)
                {
                    ForceSet = false;
                    IsActive = false;
                    button.SetToError();
                    button.enabled = false;
                }
            }

            bool Result = button.UpdateButton(MultiTouchTapArray, DeltaTime);
            return Result;
        }
        public void DrawOKButtonForDrag(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            button.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero);
        }
    }

}
