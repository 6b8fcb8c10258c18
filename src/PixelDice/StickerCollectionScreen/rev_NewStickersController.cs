/*
 * Runs the camera-led reveal of stickers collected in the last tower, one at a time.
 * SetUpNewRewardController counts the IDs still queued and flags the reveal active. While any
 * remain, UpdateRewardController pops the next ID, pans and zooms the world camera to that
 * sticker's set frame, and then asks the frame to activate the sticker. When that reveal finishes,
 * rev_Sticker raises SetIsReadyForCheck. rev_StickerCollectionManager then calls
 * SetUpNewRewardController again, which recounts and restarts from Waiting.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen
{
    class rev_NewStickersController
    {
        public static bool StickerRevalActive = false;
        int NumberToShow;
        static int ZoomInZ = 6;
        StickerAddState stickeraddstate;
        int CurrentID;
        public static bool SetIsReadyForCheck;

        enum StickerAddState
        {
            Waiting,
            Panning,
            WitingForTransitionToComplete,
            SlammingDown,
            NewSetComplete

        }


        public void SetUpNewRewardController()
        {
            StickerRevalActive = false;
            if (StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower != null)
            {
                NumberToShow = StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower.Count();
                stickeraddstate = StickerAddState.Waiting;
                SetIsReadyForCheck = false;
                if (NumberToShow > 0)
                {
                    StickerRevalActive = true;
                }
                else
                {
                    // With nothing left to show, a camera still targeting the reveal zoom of 6 is
                    // sent back to zoom 2 at its current X and Y.
                    if (Game1.TargetWorldOriginandScale.Z == ZoomInZ)
                    {
                        Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale, new Vector3(Game1.WorldOriginandScale.X, Game1.WorldOriginandScale.Y, 2), 3f);
                    }
                }
            }
            else
            {
                NumberToShow = 0;
            }

        }

        public void UpdateRewardController(Vector2[] MultiTouchTapArray, Game1 Game1Instance, rev_StickerSetFrame[,] stickerset_frames)
        {
            if (NumberToShow > 0)
            {
                if (stickeraddstate == StickerAddState.Waiting)
                {
                    UpdateWaiting(stickerset_frames);
                }

                if (stickeraddstate == StickerAddState.Panning)
                {
                    UpdatePanning(stickerset_frames);
                }

                // Input is cleared every frame while stickers remain to be shown, in every state.
                Game1Instance.EmptyInput_EachFrame();
            }
        }

        void UpdateWaiting(rev_StickerSetFrame[,] stickerset_frames)
        {
            if (StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower.Count > 0)
            {
                CurrentID = StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower[0];
                // The ID is removed as it is taken, so each later setup counts one fewer.
                StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower.RemoveAt(0);
                Vector2 TempTarget = stickerset_frames[MonsterData.monstersdataobjects[CurrentID].StickerSetteir, MonsterData.monstersdataobjects[CurrentID].StickerSet].vLocation;
                Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale, new Vector3(TempTarget.X, TempTarget.Y, ZoomInZ), 3f);
                stickeraddstate = StickerAddState.Panning;

            }
        }

        void UpdatePanning(rev_StickerSetFrame[,] stickerset_frames)
        {
            // Panning ends once the distance between the current and target origin-and-scale
            // vectors drops below 0.8.
            if ((Game1.WorldOriginandScale - Game1.TargetWorldOriginandScale).Length() < 0.8f)
            {
                stickerset_frames[MonsterData.monstersdataobjects[CurrentID].StickerSetteir, MonsterData.monstersdataobjects[CurrentID].StickerSet].ActivateNewSticker(CurrentID);
                stickeraddstate = StickerAddState.WitingForTransitionToComplete;
            }
        }

        public void DrawNewStickersController()
        {

        }

    }
}
