/*
 * Shows one item inside a character's speech bubble and fades it out after a countdown. The item
 * is either a sprite cut from one of two sheets or one or two lines of black text. The constructor
 * picks the mode and switches on only the item whose index is 0. Each frame,
 * UpdateSpeechBubbleContents counts down and starts a fade via SetAlpha when time runs out. It
 * returns true once fAlpha reaches fTargetAlpha, after Deactivate has already reset the item, so
 * the owner can reuse the object. Drawing does nothing while IsOn is false.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Overworld
{
    class CharacterSpeechBubbleContents : GameObject
    {
        string Name;
        string Name2;
        bool IsImageNotText;
        bool UseSpriteSheet;
        bool DrawWithTwoSTrings;
        float DisplayTimer;
        public bool IsOn;
        float TextScale;

        /// <summary>
        /// ImageScale sets both the sprite scale and TextScale. In image mode, objectrectangle is
        /// the source rectangle and the origin is centred; in text mode, only the strings and the
        /// colour are set.
        /// </summary>
        public CharacterSpeechBubbleContents(bool IsImage, Rectangle objectrectangle, string TextToDisplay, string SecondTextToDisplay,bool _UseSpriteSheet, int Index, float ImageScale)
        {
            TextScale = ImageScale;
            DisplayTimer = 0;
            IsImageNotText = IsImage;
            UseSpriteSheet = _UseSpriteSheet;
            if (IsImageNotText) { DrawRect = objectrectangle; SetDrawOriginToCentre(); }
            else
            {
                Name = TextToDisplay;

                // Only an exactly empty second string gives a single line; any other value,
                // including null, turns on two-line drawing.
                if (SecondTextToDisplay != "")
                {
                    Name2 = SecondTextToDisplay;
                    DrawWithTwoSTrings = true;
                }
                SetAllColours(0, 0, 0);
            }
            if (Index == 0) { IsOn = true; }
            else { IsOn = false; }
            scale = ImageScale;

            SetDisplayTimer();
        }
        void SetDisplayTimer() { DisplayTimer = 1.5f; }
      public void Deactivate() { IsOn = false; SetAlpha(true, 0.1f, 0, 1); SetDisplayTimer(); }
        public void ActivateForFade()
        {
            // This adds 0.5 s to the usual 1.5 s, so an item activated this way stays 2 s before
            // its fade starts.
            IsOn = true; SetDisplayTimer(); DisplayTimer += 0.5f;
        }
        public bool UpdateSpeechBubbleContents(float DeltaTime,out bool StartDeactivation)
        {
            bool ReturnToInactivePool = false; StartDeactivation = false;
            if (IsOn)
            {
                DisplayTimer -= DeltaTime;

                UpdateColours(DeltaTime);

                // When the countdown goes negative, a fade starts unless fTargetAlpha is already
                // 0, and StartDeactivation tells the caller a fade began this frame.
                if (DisplayTimer < 0) {
                
                    if (fTargetAlpha != 0) { SetAlpha(true, 0.3f, 1, 0);
                    StartDeactivation = true;
                    }
                    // Once alpha has reached its target, Deactivate switches the item off and
                    // resets the timer to 1.5 s so it is ready for reuse.
                    if (fAlpha == fTargetAlpha) { ReturnToInactivePool = true;
                        Deactivate();
                    }
                }
            }
            return ReturnToInactivePool;
        }

        public void DrawChracterSpeechBubbleContents(Vector2 WorldPositionIncludingOffset, float scalemultipliertodrawat, SpriteBatch pointspritebatchTopLayer,SpriteFont GameFont,Texture2D SpriteSheet,Texture2D OverWorldSheet,float ParentAlpha)
        {
            if (IsOn)
            {
                if (IsImageNotText)
                {vLocation= WorldPositionIncludingOffset+new Vector2(5,-21* Game1.ScreenRatioUpwardsMultiplier.Y);
                    if (UseSpriteSheet) { WorldOffsetDraw(pointspritebatchTopLayer,SpriteSheet, vLocation , scalemultipliertodrawat * scale, 0, true, DrawRect, fAlpha* ParentAlpha, GetColour()); }
                    else { WorldOffsetDraw(pointspritebatchTopLayer, OverWorldSheet, vLocation , scalemultipliertodrawat * scale, 0, true, DrawRect, fAlpha * ParentAlpha, GetColour()); }
                }else
                {
                    // Text is placed in screen space, so the world point is translated first and
                    // then moved 10 px right. It moves up 35 px for one line or 37 px for two,
                    // both scaled by ScreenRatioUpwardsMultiplier.Y. In the two-line case the
                    // lines sit 15 px above and 15 px below that point.
                    Vector2 shiftedforshadow = Game1.TranslateLocationToWorldOffsetandScale(WorldPositionIncludingOffset);
                    shiftedforshadow.X+= 10;
                    if (DrawWithTwoSTrings)
                    {shiftedforshadow.Y -= 37 * Game1.ScreenRatioUpwardsMultiplier.Y;
                        SEngine.TextFunctions.DrawJustifiedText(Name, TextScale, shiftedforshadow - new Vector2(0, 15),GetColour(), fAlpha * ParentAlpha, GameFont, pointspritebatchTopLayer, false);
                        SEngine.TextFunctions.DrawJustifiedText(Name2, TextScale, shiftedforshadow + new Vector2(0, 15),GetColour(), fAlpha * ParentAlpha, GameFont, pointspritebatchTopLayer, false);
                    }else {
                        shiftedforshadow.Y -= 35 * Game1.ScreenRatioUpwardsMultiplier.Y;
                        SEngine.TextFunctions.DrawJustifiedText(Name, TextScale, shiftedforshadow, GetColour(), fAlpha * ParentAlpha, GameFont, pointspritebatchTopLayer, false); }
                }
            }

        }
    }
}
