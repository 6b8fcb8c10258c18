/*
 * One row of the new-slots screen: a line of text, a shortcut button and the hero. The text and
 * scale are set by SetUpString, the alpha is cycled and updated each frame, and the draw places
 * the text and button at the height given by the caller, while the hero draws at its own position.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class NewSlotsUnlockedStringAndPortrait : GameObject
    {
        string TextToDisplay;
        bool DisplayWithCharacter;
        SmartObject characteer;
        public CharacterShortcutToUpgradeButtons upgradebutton;
        /// <summary>
        /// Never assigned here, so the shorter overload passes it as it stands.
        /// </summary>
        static List<int> nullList;
        public void SetUpString(string _string, float _scale, SmartObject hero)
        {
            SetUpString(_string, _scale, hero, nullList);
        }
        public void SetUpString(string _string, float _scale, SmartObject hero, List<int> indexesforthisattribute)
        {
            TextToDisplay = _string;


            DisplayWithCharacter = false;
            SetColoursToXNAColours(false, Color.Goldenrod);
            characteer = hero;
            scale = _scale;
        }

        public void UpdateNewSlotUnlockedViewer(float DeltaTime)
        {
            // Rows set at scale 4, the standard scale the handler uses for unlocked slots, get a
            // different AlphaCycle range than the smaller near-unlock rows.
            if (scale == 4)
            {
                AlphaCycle(0.2f, 1, 0.8f);
            }
            else
            {
                AlphaCycle(0.8f, 1, 0.8f);
            }
            UpdateColours(DeltaTime);
        }

        public void DrawNewSlotUnlcokString(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, float HeightOffset)
        {
            SEngine.TextFunctions.DrawJustifiedText(TextToDisplay, scale, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, HeightOffset), GetColour(), fAlpha, GameFont, pointspritebatch);

            upgradebutton.DrawCharacterShortCutButton(SpriteSheet, pointspritebatch, HeightOffset);

            // The hero is drawn with its own location, not HeightOffset.
            characteer.Draw(pointspritebatch, SpriteSheet);
        }

    }
}
