/*
 * Holds one FramedButton that confirms a monster choice, which the screen creates, polls, draws
 * and slides away. ActivateNewButton or SetForItemsScreen create it at a given or fixed spot with
 * the same text and lerp speed. UpdateOKButton reports taps. LerpOffForNewButton sends it off
 * screen, and IsOffScreen tells when it has arrived there. IsOffScreen and LerpOffForNewButton use
 * OKButton directly, so a create call must come first.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Localization;
using SEngine.Particles;

namespace PixelDice
{
    public class CharacterSelect_OKButton_NonStatic
    {
        internal FramedButton OKButton;

        public void ActivateNewButton(Player localplayer)
        {
            // The default Y of 100 is scaled by the screen ratio so the button keeps its relative
            // height on taller screens.
            ActivateNewButton(localplayer, new Vector2(120, 100 * Game1.ScreenRatioUpwardsMultiplier.Y));
        }

        public void ActivateNewButton(Player localplayer, Vector2 NewLocation )
        {
            OKButton = new FramedButton(ButtonResult.ConfirmSwitchMonster, NewLocation, false, 1, 1, true, 0, true, false, true, false,localplayer);
            OKButton.SetToAlternateButtonSize(0);
            OKButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1017), "");
            OKButton.LerpSpeedMultiplier = 2;

        }

        bool LerpingOffForNew;
        /// <summary>
        /// True only when the button has finished moving (its location equals its target) and its X
        /// lies outside 0 to the reference width. For example, settled at X -200 gives true, while
        /// still sliding toward -200 gives false.
        /// </summary>
        public bool IsOffScreen()
        {
            bool OffScreen = false;
            if (OKButton.ActiveTargetLocation == OKButton.vLocation)
            {
                if (OKButton.vLocation.X < 0 || OKButton.vLocation.X > Game1.ReferenceScreenRes.X)
                {
                    OffScreen = true;
                }
            }

            return OffScreen;
        }

        public void SetForItemsScreen(Player localplayer)
        {
            // Same button as ActivateNewButton, placed at a fixed spot for the items screen.
            OKButton = new FramedButton(ButtonResult.ConfirmSwitchMonster, new Vector2(930, 50), 
                false, 1, 1, true, 0, true, false, true, false,localplayer);
            OKButton.SetToAlternateButtonSize(0);
            OKButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1017), "");
            OKButton.LerpSpeedMultiplier = 2;
        }



        public void LerpOffForNewButton(bool LerpOffForever)
        {

            if (LerpOffForever == false)
            {
                LerpingOffForNew = true;
            }
           
            OKButton.LerpOffScreen();
        }

        /// <summary>
        /// Returns whether the button reported a tap this frame, and false when no button has been
        /// created.
        /// </summary>
        public bool UpdateOKButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool OkButtonTapped = false;
           
            
            
            if (OKButton != null )
            {
                OkButtonTapped = OKButton.UpdateButton(MultiTouchTapArray, DeltaTime);

                if (OkButtonTapped)
                {
                    return OkButtonTapped;            
                }
            }
            return OkButtonTapped;
        }

        public void DrawOKButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet,
               SpriteFont GameFont, Vector2 Offset)
        {
            if (OKButton != null )
            {
                OKButton.DrawButton(pointspritebatch, SpriteSheet, GameFont,
                    SpriteSheet, pointspritebatch, Offset, Sengine.UltraWideSreenDownardsMultiplier);
            }

        }
    }
}
