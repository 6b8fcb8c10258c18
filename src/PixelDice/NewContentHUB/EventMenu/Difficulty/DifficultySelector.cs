/*
 * Shows a NORMAL/HARD toggle for event play, made of two text buttons with a reward label under
 * each. The constructor loads the player's last event difficulty. Each update polls only the
 * button for the other difficulty; when it is tapped, the stored stats value changes and the
 * method returns true. Drawing dims the label that is not selected.
 */
using Android.Runtime;
using Microsoft.Xna.Framework;
using PixelDice.GenericUI;

namespace PixelDice.NewContentHUB.EventMenu.Difficulty
{
    class DifficultySelector
    {
        TextButton Hard, Easy;

        public Vector2 vLocation;


        
        /// <summary>
        /// 0 means NORMAL and 1 means HARD; each switch copies the new value to
        /// player.stats.LastDifficultyForEvent.
        /// </summary>
        int Difficulty;
        
        public DifficultySelector(Player player)
        {
            vLocation = new Vector2(768, 150);
            Easy=new TextButton("NORMAL",200);
            Hard=new TextButton("HARD",200);
            Difficulty = player.stats.LastDifficultyForEvent;
            // These are offsets from vLocation, so the reward labels sit near X 868 for HARD and X
            // 668 for NORMAL.
            Hard.vLocation.X = 100;
            Easy.vLocation.X = -100;

            // Any stored value other than 0 is shown as HARD, and the button for the current
            // difficulty gets Deactivate(true).
            if (Difficulty==0)
            {
                Easy.Deactivate(true);
                Hard.Deactivate(false);
            }
            else
            {
                Easy.Deactivate(false);
                Hard.Deactivate(true);
            }
        }

        public bool UpdateDifficultySelector(Player player, Vector2[] MultiTouchTapArray, float DeltaTime)
        {//returns True if game needs to be reset
            // Tapping the button that is already selected does nothing, and at most one switch can
            // happen per call.
            if (Difficulty==1)
            {
                if (Easy.UpdateTextButton(DeltaTime,MultiTouchTapArray,vLocation))
                {
                    Difficulty = 0;
                    player.stats.LastDifficultyForEvent = 0;
                    Easy.Deactivate(true);
                    Hard.Deactivate(false);
                    return true;
                }
            }
            else
            {
                if (Hard.UpdateTextButton(DeltaTime,MultiTouchTapArray,vLocation))
                {
                    Difficulty = 1;
                    player.stats.LastDifficultyForEvent = 1;
                    Easy.Deactivate(false);
                    Hard.Deactivate(true);
                    return true;
                }
            }
            return false;
        }
        public void DrawDifficultySelector()
        {
            Easy.DrawTextButton(vLocation);
            Hard.DrawTextButton(vLocation);

            // With Difficulty 0, the 2x label is drawn at 0.6 and the flip below draws the 1x
            // label at 1.0; otherwise the opacities are reversed.
            float opacity = 1.0f;
            if (Difficulty == 0)
            {
                opacity = 0.6f;
            }
            SEngine.TextFunctions.DrawJustifiedText("2x REWARD", 2, vLocation + Hard.vLocation + new Vector2(0, 40*SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y),
                                                                        Color.White, opacity, AssetContainer.springFont, AssetContainer.pointspritebatch);
            if (opacity<1.0f)
            {
                opacity = 1.0f;
            }
            else
            {
                opacity = 0.6f;
            }
            SEngine.TextFunctions.DrawJustifiedText("1x REWARD", 2, vLocation + Easy.vLocation + new Vector2(0, 40 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y),
                                                                        Color.White, opacity, AssetContainer.springFont, AssetContainer.pointspritebatch);
        }
    }
}
