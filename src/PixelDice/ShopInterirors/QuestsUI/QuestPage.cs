/*
 * Switches the quest screen between two pages that slide side by side. FullPageLerper is the first
 * page's horizontal offset. The second page is drawn at that offset plus 1024, so at -1024 the
 * second page sits at 0 and the first page is off to the left. A tap on the first page's button
 * slides to the second page and builds a new one. Leaving the second page slides back, and
 * ShowingFirstPage is restored once the offset is near 0.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice.ShopInterirors.QuestsUI
{
    class QuestPage
    {
        PixelDice.Quests.QuestEntryManager QuestEntries;

        Vector2 Origin;

        QuestFirstPage firstpage;

        QuestsecondPage secondpage;


        /// <summary>
        /// Horizontal offset of the whole page pair: 0 shows the first page and -1024 shows the
        /// second.
        /// </summary>
        public LerpHandler_Float FullPageLerper;

        /// <summary>
        /// False from the moment the second page is requested until the slide back has almost
        /// finished. The second page is updated and drawn only while this is false.
        /// </summary>
        bool ShowingFirstPage;



        /// <summary>
        /// Static flag read and cleared by QuestsecondPage.Exit, which then skips its back-button
        /// slide.
        /// </summary>
        internal static bool SwitchToNewQuestsViewAfterCyclingQuest = false;

        public QuestPage(SpriteFont GameFont, Player localplayer)
        {
            // Builds the quest list only if none exists yet. QuestFirstPage's constructor also
            // calls SetUpQuestList(-1) without this check.
            if (PixelDice.Quests.QuestManager.quests_list == null)
                PixelDice.Quests.QuestManager.SetUpQuestList(-1);

            Origin = new Vector2(50, 200);
            firstpage = new QuestFirstPage(GameFont, localplayer);

            FullPageLerper = new LerpHandler_Float();


            ShowingFirstPage = true;
        }

        public void UpdateQuestPage(float DeltaTime, Vector2[] MultiTouchTapArray,
            SpriteFont GameFont, Player localplayer, out bool RankUpOverLayComplete)
        {
            FullPageLerper.UpdateLerpHandler(DeltaTime);

            // The first page is updated every frame, including while the second page is shown, so
            // it keeps following FullPageLerper.
            bool FirstPageExitTapped = firstpage.UpdateQuestFirstPage(DeltaTime, new Vector2(FullPageLerper.Value, 0)
                , MultiTouchTapArray, localplayer, out RankUpOverLayComplete);

            // The ShowingFirstPage check stops a new second page from being built while one is
            // already shown or sliding back.
            if (FirstPageExitTapped && ShowingFirstPage)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                ShowingFirstPage = false;

                FullPageLerper.SetLerp(true, -1024, 0, 3f);

                // A new second page is created each time it is entered, so its state does not
                // carry over from an earlier visit.
                secondpage = new QuestsecondPage(GameFont, localplayer);
            }

            if (!ShowingFirstPage)
            {
                bool ExitTapped = secondpage.UpdateQuestSecondPage(DeltaTime, MultiTouchTapArray, FullPageLerper.Value + 1024,
                    GameFont, localplayer);

                // The second page clears this flag itself when it handles input, so this check
                // only acts on frames where it did not.
                if (localplayer.playerinput.BackbuttonPressed == true)
                {
                    ExitTapped = true;
                }

                // The back flag is consumed every frame while the second page is active, so a
                // press cannot carry over into a later frame.
                localplayer.playerinput.BackbuttonPressed = false;

                // The TargetValue check makes the exit run once: after the first exit the target
                // is already 0, so further taps during the slide are ignored.
                if (ExitTapped && FullPageLerper.TargetValue != 0)
                {
                    FullPageLerper.SetLerp(false, 0, 0, 3f);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    secondpage.Exit();
                }

                // Switching back waits until the slide is within 5 units of 0, so the second page
                // keeps drawing while it slides out.
                if (FullPageLerper.TargetValue == 0 && Math.Abs(FullPageLerper.Value) < 5f)
                    ShowingFirstPage = true;
            }
        }

       /// <summary>
       /// Forwards only to the first page. The second page's Exit runs only from the back-out path
       /// in UpdateQuestPage.
       /// </summary>
       public void Exit()
        {
            firstpage.Exit();
        }

        public void DrawQuestPage(SpriteFont GameFont, SpriteBatch pointspritebatch,  Texture2D HUDSheet, Texture2D SpriteSheet,
            Player localplayer)
        {
            firstpage.DrawQuestOMeter(pointspritebatch, SpriteSheet, GameFont, HUDSheet,
                 new Vector2(FullPageLerper.Value, 0));

            if (!ShowingFirstPage)
                secondpage.DrawQuestSecondPage(GameFont, pointspritebatch, HUDSheet, FullPageLerper.Value + 1024,
                    SpriteSheet, localplayer);
        }
    }
}
