/*
 * Shows the player's uncut dice in a panel made of a framed box, a localized title, the current
 * count and an animated UncutDice sprite. setupUncutDiceVuewer must run first, because it prepares
 * the sprite's glitter pool and creates the frame that drawing uses. Updating only animates the
 * sprite. The count is read from the local player on every draw, so it needs no refresh call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;


namespace PixelDice
{
    class UncutDice_Viewer
    {
        private UncutDice uncutdice = new UncutDice();
        private FF_Frame ff_frame;
        /// <summary>
        /// These three values lift the title, frame and die upward by fixed amounts from their base
        /// Y positions.
        /// </summary>
        int samTitleOffsetY = 6;
        int samFrameOffsetY = 20;
        int samDiceOffsetY = 30;
        public void setupUncutDiceVuewer()
        {
            uncutdice.SetUpUncutDice();
            uncutdice.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.43f, 210 - samDiceOffsetY);
            uncutdice.scale = 3.5f * Game1.ScreenRationReductionMultiplier.Y;

            ff_frame = new FF_Frame(new Vector2(350, 88), new Vector2(Game1.ReferenceScreenRes.X - 440, 185 - samFrameOffsetY), 1);
        }

        public void UpdateUncutDiceViewer(float DeltaTime)
        {
            uncutdice.UpdateUncutDice(DeltaTime);
        }
        public void DrawUncutDiceViewer(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, Game1 Game1Instance)
        {
            ff_frame.DrawFF_Frame(pointspritebatch, HUDSheet, 1f, Offset);
            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(964), 4 * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.6f, 120 - samTitleOffsetY) + Offset, Color.White, 1f, GameFont, pointspritebatch, false, true);

            // A count of zero is drawn in red with its alpha taken from the fast-flashing select
            // colour, so it blinks; any other count is drawn white at full alpha.
            if (Game1Instance.localplayer.UncutDiceCount == 0)
            {
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1392) + Game1Instance.localplayer.UncutDiceCount, 4 * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.75f, 120 - samTitleOffsetY) + Offset, Color.Red, CharacterSelect.FastFlashingForSelect.fRed, GameFont, pointspritebatch, false, false);
            }
            else
            {
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1392) + Game1Instance.localplayer.UncutDiceCount, 4 * SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.75f, 120 - samTitleOffsetY) + Offset, Color.White, 1f, GameFont, pointspritebatch, false, false);
            }

            uncutdice.DrawUncutDice(pointspritebatch, Offset, SpriteSheet);
        }

    }
}
