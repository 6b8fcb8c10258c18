/*
 * A text message that moves up and down with a float lerp and fades using the alpha it inherits
 * from GameObject. LerpOnNewMessage brings it in and LerpOffMessage sends it away. Updating and
 * drawing happen only after more than one level of the first area is complete.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice
{
    class LevelSelect_SelectPartyMessage : GameObject
    {
        LerpHandler_Float lerper;

        /// <summary>
        /// Used as the resting value at both ends of the lerp. When lerper.Value is -512, the text
        /// is drawn at y 145 - 512 = -367.
        /// </summary>
        float lerperOffscreenPosition = -512;
        public LevelSelect_SelectPartyMessage()
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(false, lerperOffscreenPosition, lerperOffscreenPosition, 3);
            this.DrawRect = Game1.WhitePixelRect;
            
            this.SetDrawOriginToCentre();
        }

        public void LerpOnNewMessage()
        {
            lerper.SetLerp(true, 0, lerperOffscreenPosition, 2);            
            this.SetAlpha(false, 0.2f, 0, 1);
        }

        public void LerpOffMessage()
        {
            this.SetAlpha(true, 0.2f, 0, 0);
            lerper.SetLerp(false, lerperOffscreenPosition, 0, 3);
        }

        public void Update_SelectPartyMessage(float DeltaTime)
        {
            // When zero or one levels are complete in area index 0, neither the lerp nor the fade
            // moves forward.
            if(Player.CompletedLevelsPerArea[0] > 1)
            {
                this.UpdateColours(DeltaTime);
                lerper.UpdateLerpHandler(DeltaTime);
            }            
        }

        public void Draw_SelectPartyMessage(SpriteBatch pointspriteatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if(Player.CompletedLevelsPerArea[0] > 1)
            {
                // The vertical position is 145 plus the lerped value, and the alpha is scaled by
                // 0.7, so at full fade-in the text is drawn at 0.7.
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1764), 4 * Game1.ScreenRationReductionMultiplier.Y, new Vector2(233, 145 + lerper.Value), Color.White, 0.7f * fAlpha, GameFont, pointspriteatch, true, true);
            }
        }

    }
}
