/*
 * Builds the quest hub's first page from three parts: the progress gauge, the rank badge and a
 * button that opens the quest list. A pending rank-up is detected while the gauge is constructed.
 * In that case the static RankUpLerper is snapped to -1024, which pushes the button off screen and
 * blocks its input. When the gauge reports that the rank-up overlay has finished, RankUpLerper
 * eases back to 0 and the button returns. The rank badge is passed by ref through the gauge so the
 * overlay can replace it after a rank-up.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice.ShopInterirors.QuestsUI
{
    class QuestFirstPage
    {
        private QuestProgessometer progressometer;
        private QuestRank questrank;

        private GoToQuestsButton gotoquests;

        /// <summary>
        /// Copied from the gauge at construction. It is true when a rank-up is pending.
        /// </summary>
        internal static bool LockedForRankUp;
        /// <summary>
        /// Static, so it is shared by every QuestFirstPage. Its value is the button's vertical draw
        /// offset and also gates the button's input.
        /// </summary>
        internal static LerpHandler_Float RankUpLerper;

        public QuestFirstPage(SpriteFont GameFont, Player localplayer)
        {
            RankUpLerper = new LerpHandler_Float();

            // Must be built before LockedForRankUp is read, because the gauge's constructor
            // decides DoingRankUp.
            progressometer = new QuestProgessometer(GameFont, localplayer);

            LockedForRankUp = progressometer.DoingRankUp;
            if (LockedForRankUp)
            {
                // Snaps the value to -1024 with no animation, so the button starts hidden and
                // cannot be tapped.
                RankUpLerper.SetLerp(true, -1024, -1024, 0f); 
            }

            questrank = new QuestRank(Player.NumberOfQuestsCompleted, Player.RankedUpThisManyTimesInQuests);

            gotoquests = new GoToQuestsButton(localplayer);

            PixelDice.Quests.QuestManager.SetUpQuestList(-1);
        }

        /// <summary>
        /// Returns true when the go-to-quests button is tapped. RankUpOverLayComplete reports the
        /// gauge's overlay result for this frame.
        /// </summary>
        public bool UpdateQuestFirstPage(float DeltaTime, Vector2 Offset, Vector2[] MultiTouchTapArray, Player localplayer,out bool RankUpOverLayComplete)
        {
            RankUpLerper.UpdateLerpHandler(DeltaTime);

            // questrank is passed by ref so a finished rank-up can swap in a new QuestRank built
            // from the updated rank count.
            RankUpOverLayComplete = progressometer.Updateprogressometer(DeltaTime, MultiTouchTapArray, ref questrank, localplayer);

            if (RankUpOverLayComplete)
            {
                // Eases the button back from -1024 to 0 once the overlay is done.
                RankUpLerper.SetLerp(false, 0, 0, 3f);
            }

            questrank.UpdateQuestRank(DeltaTime); 

            bool EnterTapped = false;
            // The button only takes taps once RankUpLerper is within 4 units of 0. For example, it
            // takes no taps at -1024 or at -10.
            if (RankUpLerper.Value> -4)
                EnterTapped = gotoquests.UpdateGoToQuestsButton(DeltaTime, MultiTouchTapArray, Offset);

            return EnterTapped;
        }

        /// <summary>
        /// Starts the exit slide of the gauge, the rank badge and the button. The quest list itself
        /// is not touched.
        /// </summary>
        public void Exit()
        {
            progressometer.Exit();
            questrank.Exit();

            gotoquests.Exit(); 
        }

        public void DrawQuestOMeter(SpriteBatch pointspritebatchtoplayer,Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet,
            Vector2 Offset)
        {
            progressometer.DrawProgressometer(pointspritebatchtoplayer, SpriteSheet, Offset,
                HUDSheet, GameFont);
            
                questrank.DrawQuestRank(pointspritebatchtoplayer, SpriteSheet, new Vector2(450, 450) + Offset, GameFont);

           
               // Horizontal offset comes from the gauge's on-screen lerper and vertical offset
               // from RankUpLerper, so the button moves with both animations.
               gotoquests.DrawGoToQuestsButton(pointspritebatchtoplayer, GameFont, SpriteSheet, Offset + new Vector2(progressometer.ontoscreenlerper.Value,RankUpLerper.Value));

        }

    }

}
