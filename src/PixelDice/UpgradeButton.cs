/*
 * Represents an upgrade menu button whose hit area and plain drawing come from DrawRect stretched
 * by VectorScale; the health-purchase kind is drawn through a FramedButton instead. Each frame,
 * updateUpgradeButtons cycles and fades the colour, tests the tap list against the button, and
 * copies position, colour and alpha into the FramedButton. DrawUpgradeButtons then renders the
 * result. The fade methods let a menu dim every button except the chosen one and later bring them
 * back.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice
{
    class UpgradeButton : GameObject
    {
        public UpgradeBtnResult upgradebtnresult;
        /// <summary>
        /// When set, drawing ignores the caller's FadeUpAlpha and uses full strength.
        /// </summary>
        bool SlidesOnDoesntFadeUp;
        /// <summary>
        /// When set, both hit testing and drawing use VerticalOffset in place of Offset.
        /// </summary>
        bool AttchedToVerticalMenuObject;
        /// <summary>
        /// While positive, this counts down on each update and holds off UpdateColours, which
        /// freezes the fade.
        /// </summary>
        public float ClrUpdateDelay;
        public Vector2 VectorScale;

        FramedButton buttonfordrawing;
        public UpgradeButton(Vector2 Location, UpgradeBtnResult upgradebtnrslt, bool slideoninsteadoffade, bool attachedtoverticalmenuelement, Player localplayer)
        {
            AttchedToVerticalMenuObject = attachedtoverticalmenuelement;
            SlidesOnDoesntFadeUp = slideoninsteadoffade;
            upgradebtnresult = upgradebtnrslt;
           
                vLocation = Location;
                DrawRect = Game1.WhitePixelRect;
            
            SetDrawOriginToCentre();
            scale = 1;
            SetAlpha(false, 0f, 1f, 1f);
            // Only the health kind gets a FramedButton; for every other kind buttonfordrawing
            // stays null, so each use of it sits behind the same check.
            if (upgradebtnresult == UpgradeBtnResult.SpendMoneyOnHealth)
            {
                buttonfordrawing = new FramedButton(ButtonResult.Upgrade_BuyHealth, vLocation, false, 3, 0.7f, false, 0, false, false, false, false, localplayer);

            }
        }

        public void FadeOutAllButThis(UpgradeBtnResult btnresult)
        {
            if (upgradebtnresult != btnresult)
            {
                SetAlpha(true,0.2f, 0, 0);
            }
        }
        public void ForceFade()
        {

            SetAlpha(false,0.2f, 0, 1);
            // Holds the fade for 0.25 DeltaTime units through the countdown in
            // updateUpgradeButtons.
            ClrUpdateDelay = 0.25f;
        }
        public void FadeAlphaBackUp()
        {

            SetAlpha(true, 0.2f, 0, 0.5f);

        }
        
        public bool updateUpgradeButtons(float DeltaTime, Vector2 Offset, Vector2[] MultiTouchTapArray, Vector2 VerticalOffset)
        {
            ColourCycle(0.2f, 0.2f, 0.7f, 0.2f, 0.8f, 0.7f, 0.1f);
            
            if (ClrUpdateDelay > 0)
            {
                ClrUpdateDelay -= DeltaTime;
            }
            else
            {
                UpdateColours(DeltaTime);
            }
            bool ActivateButton = false;
            // Taps count only while the button is visible and its target alpha is above zero, so a
            // button fading out cannot be pressed.
            if (fAlpha>0 && fTargetAlpha> 0)
            {
                float TouchDiameterSquared = 1.5f;
                for (int TouchCounter = 0; TouchCounter < MultiTouchTapArray.Length; TouchCounter++)
                {
                    // Entries with X of zero or less are treated as empty slots.
                    if (MultiTouchTapArray[TouchCounter].X > 0)
                    {
                        if (AttchedToVerticalMenuObject == true)
                        {
                            Offset = VerticalOffset;
                        }
                        if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width * VectorScale.X, DrawRect.Height * VectorScale.Y, MultiTouchTapArray[TouchCounter]))
                        {
                            // The matched tap is moved to a far negative point, which the X > 0
                            // test then skips, so other buttons that check the same array
                            // afterwards do not also react to it.
                            MultiTouchTapArray[TouchCounter] = new Vector2(-10000, -10000);
                            ActivateButton = true;
                        }
                    }
                }
            }

            if (upgradebtnresult == UpgradeBtnResult.SpendMoneyOnHealth)
            {
                buttonfordrawing.vLocation = vLocation;
                buttonfordrawing.fRed = CustomizationUpgradeColour.UpgradeColour.fRed;
                buttonfordrawing.fGreen = CustomizationUpgradeColour.UpgradeColour.fGreen;
                buttonfordrawing.fBlue = CustomizationUpgradeColour.UpgradeColour.fBlue;
                buttonfordrawing.fAlpha = fAlpha;
                buttonfordrawing.ButtonText.fAlpha = fAlpha;
            }
            return ActivateButton;
        }
        public void DrawUpgradeButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, float FadeUpAlpha, Vector2 VerticalOffset, GameObject AttackButtonHighLight, Texture2D HUDSheet,Vector2 Customization_VerticalOffset, SpriteFont GameFont)
        {
            if (AttchedToVerticalMenuObject==true)
            {
                Offset = VerticalOffset;
            }
            if (SlidesOnDoesntFadeUp == true)
            {
                FadeUpAlpha = 1;
            }

             if (upgradebtnresult == UpgradeBtnResult.SpendMoneyOnHealth)
            {
                
                   
                buttonfordrawing.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset+new Vector2(0,0),1f);
                
                    
                  
            
            }

            else
            {
                // These kinds draw nothing here. Every other kind first draws a black shadow
                // shifted by (-3, 3) at 30% of the combined alpha, then draws the rect in the
                // shared upgrade colour.
                if (upgradebtnresult == UpgradeBtnResult.none || upgradebtnresult == UpgradeBtnResult.Items|| upgradebtnresult == UpgradeBtnResult.CustomizeAppearence) { }
                else
                {

                    Draw(pointspritebatch, SpriteSheet, vLocation + Offset + new Vector2(-3, +3), VectorScale, 0, true, DrawRect, 0.3f * FadeUpAlpha * fAlpha, Color.Black);
                    Draw(pointspritebatch, SpriteSheet, vLocation + Offset, VectorScale, 0, true, DrawRect, fAlpha * FadeUpAlpha, CustomizationUpgradeColour.UpgradeColour.GetColour());
                }
               
                
            }
        }
    }
}
