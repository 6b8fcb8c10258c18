/*
 * Shows the sticker collection's info button and opens a fresh InfoScreen over the page when the
 * button is pressed or a complete-set notice is forced. Two static flags are shared with
 * InfoScreen: ForceCompleteSetInfo asks for the complete-set text and is cleared by the new
 * screen, and InfoScreenActive marks the overlay as open. None of the update runs while
 * rev_NewStickersController.StickerRevalActive is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen.Info
{
    class InfoController
    {
        InfoButton infobutton;

        InfoScreen infoscreen;
        internal static bool InfoScreenActive;

        internal static bool ForceCompleteSetInfo;

        public InfoController(Player localplayer, SpriteFont GameFont)
        {
            // Cleared before the first InfoScreen is built below, because that constructor reads
            // this flag to pick its text.
            ForceCompleteSetInfo = false;
            infobutton = new InfoButton(localplayer);
            InfoScreenActive = false;

            infoscreen = new InfoScreen(GameFont);
        }

        public void UpdateInfoController(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Game1 Game1Instance)
        {
            if (!rev_NewStickersController.StickerRevalActive)
            {
                // Parsed as (button pressed && not already open) || forced, so a forced request
                // opens a new screen even while one is showing. The button's own update still runs
                // every frame.
                if (infobutton.UpdateButton(DeltaTime, MultiTouchTapArray) && !InfoScreenActive || ForceCompleteSetInfo)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                    InfoScreenActive = true;
                    infoscreen = new InfoScreen(GameFont);
                }
                if (InfoScreenActive)
                {
                    bool clost = infoscreen.UpdateIncfoScreen(DeltaTime, MultiTouchTapArray, Game1Instance.localplayer);
                    if (clost)
                    {
                        InfoScreenActive = false;
                    }
                    else
                    {
                        // While the overlay stays open, all input is emptied and drags are
                        // cancelled so the page underneath does not react.
                        Game1Instance.EmaptyAllInput_CancelDrags();
                    }
                }
            }
        }
        public void DrawInfo(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D SpriteSheet, Texture2D HUDSheet)
        {
            infobutton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont);
            if (InfoScreenActive)
            {
                infoscreen.DrawInfoScreen(pointspritebatchtoplayer, HUDSheet, GameFont, SpriteSheet);
            }
        }
    }
}
