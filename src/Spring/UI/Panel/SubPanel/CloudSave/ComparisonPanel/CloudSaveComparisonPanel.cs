/*
 * Shows one side of a two-column save comparison: a frame holding a header, a save description and
 * a single button. The cloud save column sits on the left and the current save column on the
 * right. A float lerp scaled by 768 gives the vertical offset used for hit-testing. The cloud
 * column moves between 1 and 0 and the other between -1 and 0, so the two travel in opposite
 * vertical directions. The owner updates the panel every frame, calls Exit, and then polls
 * ExitDone to learn when the slide-out has ended.
 */
using SEngine.Player;
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Panel.SubPanel.PleaseWait;
using Spring.UI.Localization;
using Spring.UI.Factory;
using Spring.UI.Generic;
using Spring.UI.ButtonNew;
using Spring.UI.ButtonNew.Components;

namespace Spring.UI.Panel.SubPanel.CloudSave.ComparisonPanel
{
    class CloudSaveComparisonPanel: GameObject
    {
        /// <summary>
        /// These are offsets of the button, description and header from the column centre
        /// vLocation; a negative y places a part above the centre.
        /// </summary>
        Vector2 buttonoffset = new Vector2(0, 250);
        Vector2 textOffset = new Vector2(0, -100);

        Vector2 headeroffset = new Vector2(0, -250);

        /// <summary>
        /// These are the fixed column centres for the cloud save and the current save. Both the
        /// constructor and SetPositionsOnRotate read them.
        /// </summary>
        Vector2 locationLeft = new Vector2(256, 384);
        Vector2 locationRight = new Vector2(768, 384);

        bool IsCloudPlayer;

        LerpHandler_Float lerper;

        ComparisonPanelHeader header;

        Vector2 vScale;

        newButtonBase button;

        newFrameBase frame;
        
        CloudDescriptor cloudDescriptor;

        public CloudSaveComparisonPanel(bool isCloudPlayer)
        {            
            frame = new newFrameBase(350f, 600f);
            frame.SetAllColours(ColourData.PopupFrameColour);

            IsCloudPlayer = isCloudPlayer;
            lerper = new LerpHandler_Float();

            if (IsCloudPlayer)
            {
                lerper.SetLerp(true, 1, 0, 3);
                button = ButtonFactory.CreateNewButton(TextDB.GetText(StringID.CloudComparisonUseCloudSave), DefaultButtonLength.MEDIUM);
                vLocation = locationLeft;
            }
            else
            {
                lerper.SetLerp(true, -1, 0, 3);
                button = ButtonFactory.CreateNewButton(TextDB.GetText(StringID.Cancel), DefaultButtonLength.SMALL);
                vLocation = locationRight;
            }

            button.SetLocation(vLocation + buttonoffset);
            
            // The header and the description get the frame width less 25, so their text is laid
            // out narrower than the frame.
            header = new ComparisonPanelHeader(isCloudPlayer, frame.GetWidth() - 25f);
            header.vLocation = vLocation + headeroffset;

            cloudDescriptor = new CloudDescriptor(isCloudPlayer, frame.GetWidth() - 25f);
            cloudDescriptor.vLocation = vLocation + textOffset;
        }

        public void Exit()
        {
            if (IsCloudPlayer)
            {
                lerper.SetLerp(false, 0, 1, 3);
            }
            else
            {
                lerper.SetLerp(false, 0, -1, 3);
            }
        }

        public bool ExitDone()
        {
            // Exit counts as complete only when Value lands exactly on an end value. Either sign
            // is accepted, so one check serves both columns.
            return lerper.Value == -1 || lerper.Value == 1;
        }

        public bool UpdateCloudSaveComparisonPanel(Player player, float deltaTime)
        {
            lerper.UpdateLerpHandler(deltaTime);
            // The offset built here is used only for hit-testing. Drawing uses the offset the
            // caller passes in, so taps line up with what is shown only when the two agree.
            Vector2 offset = new Vector2(0, lerper.Value * 768f);

            header.UpdateComparisonPanelHeader(deltaTime);
            cloudDescriptor.UpdateCloudDescriptor(deltaTime);

            bool newFocus;
            // Only the first entry of the release-tap array is tested. True is returned for the
            // frame on which that entry hits the button.
            if (button.CheckTouch(player.touchinput.ReleaseTapArray[0], offset, out newFocus))
            {
                return true;
            }

            return false;
        }

        public void DrawCloudSaveComparisonPanel(Vector2 offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            // The draw order sets the layering: the frame goes first, then the description, the
            // button and the header on top.
            frame.DrawFrame(offset + vLocation, spritebatch, true);

            cloudDescriptor.DrawCloudDescriptor(offset, springfont, spritebatch);

            button.DrawButtonBase(offset, springfont, spritebatch);
            
            header.DrawComparisonPanelHeader(offset,springfont, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            if (IsCloudPlayer)
            {
                vLocation = locationLeft;
            }
            else
            {
                vLocation = locationRight;
            }

            // The location is recomputed from the fixed column centres first, so the button and
            // header are then placed relative to the current centre.
            button.SetPositionsOnRotate();
            button.SetLocation(vLocation + buttonoffset);
            frame.SetPositionsOnRotate();
            header.SetPositionsOnRotate();
            header.vLocation = vLocation + headeroffset;
        }
    }
}
