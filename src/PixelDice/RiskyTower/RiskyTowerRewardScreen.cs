/*
 * The end-of-run screen for the tower. The constructor decides whether to announce a new record
 * and updates the player's stored highest level. The update method waits for a tap, then starts a
 * fade to the next game state, while the mini tower display and the slide-in offset keep updating.
 * The draw method shows completion or record titles and the level reached, all shifted by the lerp
 * value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.RiskyTower
{
    class RiskyTowerRewardScreen
    {
        private bool Exiting;
        MiniTowerProgressRecorder tower;

        LerpHandler_Float lerper; 

        /// <summary>
        /// Decided once in the constructor, before the player's record is overwritten below.
        /// </summary>
        bool NewHighestLevelScoreEarned; 

        public RiskyTowerRewardScreen(Player localplayer)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, -Game1.ReferenceScreenRes.Y, 3f);

            Exiting = false;
            tower = new MiniTowerProgressRecorder();

            NewHighestLevelScoreEarned = false;

            // If the run ended before the last room, the record test uses CurrentRoom - 1. Worked
            // case: room 12 with a record of 10 compares 11 against 10, so the record message
            // shows, and the stored value becomes 13.
            int offset = 0;
            if (Game1.CurrentRoom < Game1.MaximumRoomsOnThisLevel)
            {
                offset = 1;
            }

            if (Game1.CurrentRoom - offset > localplayer.HighestLevelReachedInRiskyTower)
            {
                NewHighestLevelScoreEarned = true;
            }

            // The stored value is CurrentRoom + 1, capped at 51, and only replaces a lower old record.
            if (Game1.CurrentRoom + 1 > localplayer.HighestLevelReachedInRiskyTower)
            {
                localplayer.HighestLevelReachedInRiskyTower = Game1.CurrentRoom + 1;
            }

            if (localplayer.HighestLevelReachedInRiskyTower > 51)
            {
                localplayer.HighestLevelReachedInRiskyTower = 51;
            }
        }

        public void UpdateRiskyTowerRewardsScreen(Vector2[] MultiTouchTapArray, Game1 GameOneInstance, float DeltaTime)
        {
            if (Exiting == false)
            {
                // Only the first slot of the tap array is checked. Setting Exiting makes the state
                // change and fade start only once.
                if (MultiTouchTapArray[0].X >= 0)
                {
                    Exiting = true;
                    Game1.nextgamestate = PixelDice.Pokemans_revealScreen.RevalScreenController.nextgamestatetogto;
                    Game1.screenfade.BeginFade(true);
                }
            }

            // These keep updating after the exit has begun, so the tower display and offset stay
            // in motion during the fade.
            tower.UpdateMiniTowerDisplay(DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawRiskyTowerRewardsScreen(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            int offsettitle = 0;

            float yoffset1 = 0;

            float middlex = 340;

            // When the final room has been reached, two completion lines are drawn and the level
            // line moves down by 100. The level shown is CurrentRoom - 1, so if the maximum were
            // 50 and CurrentRoom were 50, the screen would show 49.
            if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
            {
                offsettitle = 1;

                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1919), 6, new Vector2(middlex, 120 + lerper.Value), Color.Goldenrod, 1f, GameFont, pointspritebatch, false, true);                
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1920), 6, new Vector2(middlex, 190 + lerper.Value), Color.Goldenrod, 1f, GameFont, pointspritebatch, false, true);
             
                yoffset1 = 100;
            }
            else
                if (NewHighestLevelScoreEarned)
            {
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1916), 6, new Vector2(middlex, 120 + lerper.Value), Color.Goldenrod, 1f, GameFont, pointspritebatch, false, true);
            }

            

            // Before the final room, offsettitle stays 0, so CurrentRoom is shown unchanged even
            // though the record test above used CurrentRoom - 1.
            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1917) + (Game1.CurrentRoom - offsettitle), 6, new Vector2(middlex , 200 + lerper.Value + yoffset1), Color.Goldenrod, 1f, GameFont, pointspritebatch, false, true);

            tower.DrawTowerFloors(pointspritebatch, HUDSheet, lerper.Value, SpriteSheet);
        }
    }
}
