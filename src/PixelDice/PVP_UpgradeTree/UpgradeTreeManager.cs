/*
 * Runs the PVP upgrade tree screen: a vertically dragged view holding a trophy dice stack, the
 * tree of upgrade entries and a back button. Each update first turns the frame's drag into a
 * springy offset, then advances the dice stack and the tree, both shifted by that offset plus a
 * horizontal offset supplied by the caller. When the tree reports a change it is rebuilt from the
 * player, so entry states are read again. A back press, by button or hardware back key, resets the
 * back flag, sets the hunting grounds flag and slides the tree's status bar away, and the caller
 * gets true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.PVP_UpgradeTree
{
    class UpgradeTreeManager
    {
        TrophyDiceStacker StackOfTrophyDice;
        UpgradeArrangement UpgradeTree;
        BackOKButton backOKButton;

        bool ReadyToMakeButton;

        /// <summary>
        /// Accumulated scroll position; only Y is changed, and draw reuses the same value so
        /// touches and graphics line up.
        /// </summary>
        Vector2 DragOffset;
        public UpgradeTreeManager(Player localplayer)
        {
            UpgradeTree = new UpgradeArrangement();
            UpgradeTree.SetUpUpgradeArrangment(localplayer);

            StackOfTrophyDice = new TrophyDiceStacker();
            StackOfTrophyDice.SetUpTrophyDiceForStack();

            backOKButton = new BackOKButton(localplayer);

            // Starting at zero means each new manager opens the tree scrolled to the top of its
            // range.
            DragOffset = Vector2.Zero;
        }

        //return true if we pressed Back
        public bool UpdateTreeManager(float DeltaTime, float LerperValue, Vector2[] MultiTouchTapArray, Player localplayer, bool DragActive, Vector2 DragVectorThisFrame, Vector2[] MultiTouchReleaseTapArray, SpriteFont GameFont)
        {
            bool PressedBack = false;

            // SpringDrag returns a change for this frame, added below, rather than a new position;
            // it is given the current offset so it can resist movement near the 0 and 1900-scaled
            // limits.
            float DragAddition = SpringDrag.UpdateSpringyDrag(DragActive, DragVectorThisFrame.Y, 150f, 0, 1900 * Game1.ScreenRatioUpwardsMultiplier.Y, DragOffset.Y, true);
            
            DragOffset.Y += DragAddition;
            

            StackOfTrophyDice.UpdateTrophyDiceStack(DeltaTime);

            Vector2 currentLerperOffset = new Vector2(LerperValue, 0);

            // A true result means the tree changed, so a fresh arrangement is built from the
            // player to re-read every entry's state before the next frame.
            if (UpgradeTree.UpdateArrangement(DeltaTime, MultiTouchTapArray, DragOffset + currentLerperOffset, MultiTouchReleaseTapArray, GameFont, localplayer))
            {
                UpgradeTree = new UpgradeArrangement();
                UpgradeTree.SetUpUpgradeArrangment(localplayer);

                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
            }

            if (backOKButton != null)
            {
                PressedBack = backOKButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                // The hardware back key replaces the button's result only when the hunting grounds
                // flag is off; canPressBackButton then decides whether the press counts.
                if (localplayer.playerinput.BackbuttonPressed && !HuntingGrounds_RoundSelectMode.isAtHuntingGrounds)
                {
                    PressedBack = TestButton.canPressBackButton(backOKButton);
                }

                if (PressedBack)
                {
                    localplayer.playerinput.BackbuttonPressed = false;
                    HuntingGrounds_RoundSelectMode.isAtHuntingGrounds = true;
                }
            }
            
            if (PressedBack)
            {
                localplayer.playerinput.BackbuttonPressed = false;
                HuntingGrounds_RoundSelectMode.isAtHuntingGrounds = true;
                // The status bar is sent off screen only on the frame a back press is accepted.
                UpgradeTree.ministatusbar.LerpOffScreen();
            }

            return PressedBack;
        }
        public void DrawTreeManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, float LerperValue, SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Player localplayer)
        {
            Vector2 currentLerperOffset = new Vector2(LerperValue, 0);
            // The dice stack gets an extra vertical shift of 48 times (ratio minus 1): a ratio of
            // 1 adds 0, a ratio of 1.25 gives -48 + 60 = 12.
            StackOfTrophyDice.DrawTrophyDice(pointspritebatch, SpriteSheet, pointspritebatchtoplayer, DragOffset + new Vector2(currentLerperOffset.X, currentLerperOffset.Y - 48f + 48 * Game1.ScreenRatioUpwardsMultiplier.Y));

            // The tree uses the same DragOffset plus lerp as in update, so tap positions match
            // drawn entries.
            UpgradeTree.DrawArrangement(pointspritebatch, HUDSheet, GameFont, DragOffset + currentLerperOffset, SpriteSheet, currentLerperOffset, localplayer);

            if (backOKButton != null)
            {
                // The back button only gets the lerp offset, so it does not scroll with the drag.
                backOKButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, currentLerperOffset);
            }
        }

        /// <summary>
        /// True when the trophy dice cover the per-tier cost times the current progress of ladder 0
        /// or ladder 1; with cost 10 and ladder 0 at 2, 20 dice are needed. Either check alone sets
        /// the answer, and a ladder at progress 0 makes its cost 0, so any non-negative count
        /// passes.
        /// </summary>
        internal static bool TreeHasNewThingsToBy()
        {
            bool Answer = false;

            //first tier
            if (Player.TrophyDiceCount >= GameBalanceStats.PVP_UpgradeTreeTrophyDiceCostPerTeir * Player.Progress_PVP_Tree_Ladder0)
            {
                Answer = true;
            }

            //2nd tier
            if (Player.TrophyDiceCount >= GameBalanceStats.PVP_UpgradeTreeTrophyDiceCostPerTeir * Player.Progress_PVP_Tree_Ladder1)
            {
                Answer = true;
            }




            return Answer;
        }

        
    }
}
