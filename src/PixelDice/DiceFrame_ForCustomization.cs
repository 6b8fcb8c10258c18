/*
 * Draws a customization-screen frame cut from the HUD sheet, with three localized labels in a row
 * under it, and highlights the label that matches the current CustomizationMode. The constructor
 * sets up rectangle drawing, position and scale, then calls
 * SetUpDiceFrameForCharacterCustomization to pick the source strip and origin. SetDiceFrameHUDClr
 * tints the frame. DrawDiceFrame draws it each frame. The MaskForDiceNumbers object is created and
 * kept inactive here and is never drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
   internal class DiceFrame_ForCustomization : GameObject
   {
       GameObject MaskForDiceNumbers;

        public DiceFrame_ForCustomization()
       {
           DrawtoRectangle = true;

           // Together with DrawOrigin (512,100), which lies at the lower right of the 512x102
           // source strip, this ties that corner of the frame to the reference resolution's far
           // corner.
           vLocation = Game1.ReferenceScreenRes;

           scale = 2;

           MaskForDiceNumbers = new GameObject();
           MaskForDiceNumbers.bActive = false;
           MaskForDiceNumbers.DrawtoRectangle = true;

           SetUpDiceFrameForCharacterCustomization();
       }

        internal void SetUpDiceFrameForCharacterCustomization()
       {
           MaskForDiceNumbers.bActive = false;
           // The frame is the 512x102 strip starting at y 272 of the HUD sheet, drawn at scale 2
           // from the constructor.
           DrawRect = new Rectangle(0, 272, 512, 102);
           DrawOrigin = new Vector2(512, 100);
       }

        /// <summary>
        /// Player defaults to true when it is the player viewing dice, deafults to false WHen it is the battle menu display.
        /// </summary>
        public void SetDiceFrameHUDClr(bool Player, bool SetForMenu)
        {
            if(Player)
            {
                // A full white tint leaves the sheet's own colours.
                SetAllColours(1, 1, 1);
            }
            else
            {
                // Any non-player view gets a dark red tint of (0.6, 0.2, 0.2).
                SetAllColours(0.6f, 0.2f, 0.2f);
            }
        }

        public void DrawDiceFrame(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, SpriteFont gamefont, CustomizationMode customizationmode)
        {
            Draw(pointspritebatch, HUDSheet, vLocation + Offset, new Vector2(scale, scale), 0, true, DrawRect, fAlpha, GetColour());

            float textoffsetx = 4;
            // Only the Y of the label row follows Offset. The X positions 228, 588 and 872 stay
            // fixed, so a horizontal Offset moves the frame but not its labels.
            float textOffsety = 592;


            textOffsety += Offset.Y;


            Color textColour = new Color(1, 1, 1);
            float textalpha = 0.8f;

            // In these three modes every label that is not the active one is dimmed to 0.7 grey.
            // In other modes, labels stay white at 0.8 alpha.
            switch (customizationmode)
            {
                case CustomizationMode.DiceSelect:
                case CustomizationMode.SelectColour:
                case CustomizationMode.SelectItems:
                    textColour = new Color(0.7f, 0.7f, 0.7f);
                    break;
                default:
                    break;
            }




            float Offsetx = 228;

            // The label for the active mode is drawn in the flashing select colour at full alpha
            // even when its feature flag is disabled. A label for an inactive mode is hidden when
            // its flag disables that feature.
            if(customizationmode == CustomizationMode.DiceSelect)
            {
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1253), textoffsetx, new Vector2(Offsetx, textOffsety), CharacterSelect.MidFlashingForSelect.GetColour(), 1, gamefont, pointspritebatch, true, true);
            }
            else if (!Game1.Feature_Customization_DiceCustomizationDisabled)
            {
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1253), textoffsetx, new Vector2(Offsetx, textOffsety), textColour, textalpha, gamefont, pointspritebatch, true, true);
            }


             Offsetx = 588;

            if (customizationmode == CustomizationMode.SelectItems)
            {
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1254), textoffsetx, new Vector2(Offsetx, textOffsety), CharacterSelect.MidFlashingForSelect.GetColour(), 1, gamefont, pointspritebatch, true, true);
            }
            else if (!Game1.Feature_Customization_ItemCustomiation_Disabled)
            {
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1254), textoffsetx, new Vector2(Offsetx, textOffsety), textColour, textalpha, gamefont, pointspritebatch, true, true);
            }
            

            Offsetx = 872;


            if (customizationmode == CustomizationMode.SelectColour)
            {
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1255), textoffsetx, new Vector2(Offsetx, textOffsety), CharacterSelect.MidFlashingForSelect.GetColour(), 1, gamefont, pointspritebatch, true, true);

            }
            else if (!Game1.Feature_Customization_CaptureDiceDisabled)
            {
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1255), textoffsetx, new Vector2(Offsetx, textOffsety), textColour, textalpha, gamefont, pointspritebatch, true, true);

            }
        }
    }
}
