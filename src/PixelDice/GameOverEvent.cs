/*
 * Shows the game-over screen. SetUpGameOver must be called first: it hides monster health bars,
 * starts the sad music, creates the text lerp, chooses the poison or defeat wording and tint, and
 * starts the backdrop fade. UpdateGameOver advances the fade, the timer and the lerp, and returns
 * true only on the frame a tap is accepted. DrawGameOver paints a tinted backdrop and the centred
 * message, both moved 50 down in a revenge battle.
 */
using SEngine;
using SEngine.Localization;
using PixelDice.PVP_Mode;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice
{
    class GameOverEvent : GameObject
    {
        private float ScreenTimer;

        private bool IsComplete;

        private string GameOverString;

        private LerpHandler_Float lerper;


        public void SetUpGameOver(bool frompoison,
                ref ContentManager MusicMngr)
        {
            Monster.DrawHealthBarsForMonsters = false;

            MusicManager.playsong(SongTitle.SadTune,
                ref MusicMngr, true);

            IsComplete = false;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 500, 2);

            // Only the non-poison defeat plays the Defeated sound. The poison case uses a purple
            // tint (0.3, 0, 0.3), the other a dark red (0.71, 0.1, 0.1).
            if (frompoison)
            {
                GameOverString = Localization.GetText(1562);
                SetAllColours(0.3f, 0, 0.3f);
            }
            else
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.Defeated);
                GameOverString = Localization.GetText(1563);

                SetAllColours(0.71f, 0.1f, 0.1f);
            }

            ScreenTimer = 0;
            SetAlpha(false, 1, 0, 0.6f);
        }

        public bool UpdateGameOver(float DeltaTime,
            Vector2[] MultiTouchTapArray)
        {
            bool completed = false;
            UpdateColours(DeltaTime);
            ScreenTimer += DeltaTime;

            lerper.UpdateLerpHandler(DeltaTime);

            // Taps are ignored for the first half-second and after the first accepted tap, so
            // completion is reported only once.
            if (ScreenTimer > 0.5f && !IsComplete)
            {
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (MultiTouchTapArray[i].X >= 0)
                    {
                        // Each tap is overwritten with (-1000, -1000) so that code reading the
                        // same array later in this frame does not treat it as a tap.
                        MultiTouchTapArray[i] = new Vector2(-1000, -1000);

                        completed = true;
                        IsComplete = true;

                    }
                }
            }




            return completed;
        }

        public void DrawGameOver(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            Vector2 revengeBattleOffset = Vector2.Zero;

            if (PVPBattleRecord_Manager.ThisIsARevengeBattle)
            {
                revengeBattleOffset = new Vector2(0, 50);
            }

            // Draws the white-pixel rectangle from the origin, using the reference screen width
            // and 568 (plus the revenge offset) as its size, in the tint and alpha set during
            // setup.
            Draw(pointspritebatch, SpriteSheet, Vector2.Zero,
                new Vector2(Game1.ReferenceScreenRes.X, 568) +
                   revengeBattleOffset,
                0, true,
                Game1.WhitePixelRect, fAlpha, GetColour());

            // The message x is half the reference width, and its y starts at 100 and moves by the
            // lerp value set up in SetUpGameOver.
            TextFunctions.DrawJustifiedText(GameOverString,
                    8, new Vector2(Game1.ReferenceScreenRes.X * 0.5f,
                    100 + lerper.Value) + revengeBattleOffset,
                    Color.White, 1, GameFont, pointspritebatch, true, true);

         
        }
    }
}
