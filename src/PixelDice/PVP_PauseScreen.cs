/*
 * Draws the opponent's and the local hero's XP level text on the PVP pause screen, sliding it by a
 * lerped offset. Update advances the lerp only after 0.4 seconds have passed, and reverses it when
 * the pause screen raises its BeginLerp flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice
{
    class PVP_PauseScreen
    {
        LerpHandler_Float lerper;
        float timer;
        public PVP_PauseScreen()
        {
            lerper = new LerpHandler_Float();
            // The offset goes from 0 to 512. Added to the text's y positions of 680 and 720, it
            // moves the two lines from there down to 1192 and 1232.
            lerper.SetLerp(true, 0.0f, 512.0f, 3.0f);
            timer = 0;
        }

        public void UpdatePVP_PauseSCreen(float DeltaTime)
        {
            timer += DeltaTime;

            if (timer > 0.4f)
            {
                lerper.UpdateLerpHandler(DeltaTime);
            }

            // The shared flag is reset as soon as it is read, so one request starts the reverse
            // slide only once.
            if (PauseScreen.BeginLerp)
            {
                PauseScreen.BeginLerp = false;
                LerpOff();
            }
        }

        public void LerpOff()
        {
            lerper.SetLerp(false, 512.0f, 0.0f, 3.0f);
        }

        public void DrawPVP_PauseSCreen(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            // Nothing is drawn while the opponent's level is 0 or less.
            if (PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel > 0)
            {
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText((int)StringID.OpponentXPLevel) + PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel.ToString(), 3.0f, new Vector2(512, 680.0f + lerper.Value), Color.Goldenrod, 1.0f, GameFont, pointspritebatchtoplayer, true, true);
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText((int)StringID.OpponentXPLevelYou) + localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentXPLevel.ToString(), 3.0f, new Vector2(512, 720.0f + lerper.Value), Color.White, 1.0f, GameFont, pointspritebatchtoplayer, true, true);
            }
        }
    }
}
