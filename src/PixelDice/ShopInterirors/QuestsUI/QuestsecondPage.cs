/*
 * Second quest page, showing the quest entry list and a back button. The back button slides in
 * from the left, and input is only taken once it has fully arrived and no premium pop-up is open.
 * An exit can come from the button, the hardware back flag or a quest-cycle request. If the detail
 * view is open, the exit closes that view instead. The method returns true only when the page
 * itself should be left.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice.ShopInterirors.QuestsUI
{
    class QuestsecondPage
    {
        public PixelDice.Quests.QuestEntryManager questentries;
        BackOKButton backbutton;

        /// <summary>
        /// Horizontal offset of the back button: it goes from -512 to 0 on entry and back to -512
        /// on exit.
        /// </summary>
        LerpHandler_Float BackButtonLerper;

        public QuestsecondPage(SpriteFont GameFont, Player localplayer)
        {

            questentries = new PixelDice.Quests.QuestEntryManager(GameFont, localplayer);
            backbutton = new BackOKButton(localplayer);
            backbutton.BackOKButtonForInteriors(localplayer);

            BackButtonLerper = new LerpHandler_Float();

            BackButtonLerper.SetLerp(true, 0, -512, 2f);

        }

        public bool UpdateQuestSecondPage(float DeltaTime, Vector2[] MultiTouchTapArray, float PageOffset, 
            SpriteFont GameFont, Player localplayer)
        {
            // Entries follow the page offset with a fixed (10, 50) margin, so they slide with the
            // page.
            questentries.UpdateQuestEntryManager(DeltaTime, new Vector2(PageOffset + 10, 50),
           MultiTouchTapArray, GameFont, localplayer, GameFont, false);

            bool ExitTapped = false;
            // Requires an exact 0. The lerper is updated after this check, so input starts on the
            // frame after the button arrives.
            if (BackButtonLerper.Value == 0 && !InGamePremiumPurchase.PremiumPopUpActive)
            {


                ExitTapped = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                if (localplayer.playerinput.BackbuttonPressed == true)
                {
                    ExitTapped = true;
                }
                // The back flag is consumed here so the caller does not see the same press again.
                localplayer.playerinput.BackbuttonPressed = false;



                // A quest-cycle request is treated as an exit and consumed at once so it fires
                // only one time.
                if (PixelDice.Quests.QuestDetail_Manager.CycleQuest)
                {
                    PixelDice.Quests.QuestDetail_Manager.CycleQuest = false;
                    ExitTapped = true;
                }

                if (ExitTapped)
                {
                    //detail manager overlay...
                    if (questentries.LerperToShowDetailView.Value < 0)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        questentries.ExitFromDetailView(GameFont, localplayer);
                        ExitTapped = false;
                    }
                }
            }


            BackButtonLerper.UpdateLerpHandler(DeltaTime);


            return ExitTapped;
        }

        /// <summary>
        /// If a quest was just cycled, the flag is cleared and the back button stays in place.
        /// Otherwise the button slides back to -512.
        /// </summary>
        public void Exit()
        {

            if (QuestPage.SwitchToNewQuestsViewAfterCyclingQuest)
            {
                QuestPage.SwitchToNewQuestsViewAfterCyclingQuest = false;
                return;
            }


            BackButtonLerper.SetLerp(true, -512, 0, 3f);
        }

        public void DrawQuestSecondPage(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, float PageOffset,
            Texture2D SpriteSheet, Player localplayer)
        {
            backbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(BackButtonLerper.Value, 0));
            questentries.DrawQuestEntryManager(GameFont, pointspritebatch, new Vector2(PageOffset + 10, 50),
                HUDSheet, SpriteSheet, localplayer, PageOffset, false);
        }
    }
}
