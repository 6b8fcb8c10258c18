/*
 * Holds the sign-in prompt text and draws it as a paragraph set 100 units above the panel's
 * centre. The constructor only picks the text and its casing. The paragraph itself is built in
 * SetPositionsOnRotate, which must run before drawing and again after each rotation;
 * SignInMessageManager does this from its constructor.
 */
using SEngine;
using SEngine.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.Localization;
using Spring.UI.Themes;

namespace Spring.UI.Panel.SubPanel.MustSignInMessage
{
    class NotSignedInMessage 
    {
        public PixelDice.ParagraphTeletext paragraph;
        string MasterText;
        Vector2 Position;

        public NotSignedInMessage(SubPanelState state, bool ServerNotConnected)
        {
            MasterText = TextDB.GetText(StringID.NotSignedIn);

            // Without a server connection, the waiting-for-server text replaces the not-signed-in
            // text.
            if( ServerNotConnected )
            {
                MasterText = TextDB.GetText(StringID.WaitingForServer);
            }

            if (Themes.CurrentTheme.RenderTextInCaps)
            {
                MasterText = MasterText.ToUpper();
            }
        }

        public void DrawNotSignedInMessage( Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch )
        {
            paragraph.DrawParagraphTeletext(springfont, spritebatch, Offset + Position, true);
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            paragraph = new PixelDice.ParagraphTeletext( false );

            float parawidthscale = 210;
            float scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);
            // In landscape the width is 210 multiplied by 3 over the rotation scale. For example,
            // a scale of 1.5 gives a correction of 2 and a width of 420.
            float correctionscale = 3f / scale;
            float width = parawidthscale * correctionscale;

            // Portrait ignores the value above and uses 140 times the portrait reduction
            // multiplier.
            if( !Orientation.IsLandscape )
            {
                width = 140 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }

            paragraph.SetUpParagraph(AssetContainer.Font, MasterText, width, scale,  TextSettings.LineHeightMultiplier);
            paragraph.AutoCompleteParagraph();

            // The paragraph sits 100 units above the panel centre, where SignInMessageManager
            // places its button.
            Position = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelCenterY() - 100f);
            paragraph.linemaker.SetAllColours(ColourData.TextColour);
        }
    }
}
