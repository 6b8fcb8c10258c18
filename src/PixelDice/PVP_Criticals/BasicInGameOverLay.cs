/*
 * Fades a full-screen overlay in and out and slides a vertical value between an off-screen
 * position and zero. Update returns true only after Deactivate has aimed both values at their
 * hidden end points and both have reached them. Only the alpha value is used when drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.PVP_Criticals
{
    class BasicInGameOverlay
    {


        public LerpHandler_Float Alphalerper;
        public LerpHandler_Float VerticalLerper;
        public float OffScreenLocation;
        public void ActivateInGameOverlay()
        {
            Alphalerper = new LerpHandler_Float();
            Alphalerper.SetLerp(true,.85f, 0.0f, 1.0f);
            VerticalLerper = new LerpHandler_Float();
            // Kept in a field so Deactivate and the exit check in Update compare against the same
            // value that Activate started from.
            OffScreenLocation = -768.0f;
            VerticalLerper.SetLerp(true, 0.0f, OffScreenLocation, 2.5f);
        }
        public bool UpdateIngameOverlay(float DeltaTime)
        {
            bool OverlayExited = false;
            Alphalerper.UpdateLerpHandler(DeltaTime);
            VerticalLerper.UpdateLerpHandler(DeltaTime);
            // TargetValue is checked as well as Value, so a lerper that only passes through the
            // hidden value while heading elsewhere does not count as exited.
            if (VerticalLerper.Value == OffScreenLocation && VerticalLerper.TargetValue == OffScreenLocation && Alphalerper.Value == 0.0f && Alphalerper.TargetValue == 0.0f) { OverlayExited = true; }
            return OverlayExited;
        }
        public void DeactivateinGameOverlay()
        {
            Alphalerper.SetLerp(false, 0.0f, 0.0f, 1.0f);
            VerticalLerper.SetLerp(false, OffScreenLocation, 0.0f, 2.5f);
        }
        public void DrawInGameOverLay(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            ScreenFade.ForceDrawFade(pointspritebatch, SpriteSheet, Alphalerper.Value);
        }

    }
}
