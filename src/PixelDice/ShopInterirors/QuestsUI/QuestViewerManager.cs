/*
 * Hosts the quest board interior: a text box with a random heading, an exit button, and a
 * QuestPage that handles the quests themselves. UpdateQuestViewer passes the page's rank-up
 * completion out through an out parameter. It returns true on the frame the player leaves, after
 * telling the page to exit. The text box and button follow the page's horizontal lerper plus the
 * static rank-up lerper, so they move with the page.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PixelDice.ShopInterirors.QuestsUI;
namespace PixelDice.ShopInterirors.QuestsUI
{
    class QuestViewerManager
    {
        ShopTextBox shopinfobox;
        public BackOKButton okbutton;
        
        QuestsUI.QuestPage questpage;
        float RankUpOffset;
        
        public QuestViewerManager(SpriteFont GameFont,Player localplayer)
        {
            // This static flag is cleared before the page is built, so a rank-up lock left set
            // elsewhere does not block this viewer.
            QuestsUI.QuestFirstPage.LockedForRankUp = false;
            string inithelptext = QuestInfo.GetQuestHeadingText();
            
            shopinfobox = new ShopTextBox(GameFont, inithelptext, false);
            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);
            RankUpOffset = 0;
            
            questpage = new QuestsUI.QuestPage(GameFont, localplayer);
        }

        public bool UpdateQuestViewer(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, SpriteFont GameFont, Player localplayer,out bool RankUpOverLayComplete)
        {
            // The static rank-up lerper may be null. RankUpOffset then keeps its last value, which
            // is 0 until a lerper exists.
            if (QuestsUI.QuestFirstPage.RankUpLerper != null)
            {
                RankUpOffset = QuestsUI.QuestFirstPage.RankUpLerper.Value;
            }
            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
            questpage.UpdateQuestPage(DeltaTime, MultiTouchTapArray, GameFont, localplayer,out RankUpOverLayComplete);

            bool ReturnValue = okbutton.UpdateBackOKButton(MultiTouchTapArray,DeltaTime);
            if(localplayer.playerinput.BackbuttonPressed)
            {
                ReturnValue = true;
            }
            // Cleared every frame, even when the exit below is blocked, so a blocked back press is
            // lost rather than kept.
            localplayer.playerinput.BackbuttonPressed = false;
            // Leaving is blocked while the page lerper is more than 4 away from 0, for example at
            // -300 mid-slide. An accepted exit is passed on to questpage.Exit.
            if (Exiting || Math.Abs(questpage.FullPageLerper.Value) > 4f)
            {
                ReturnValue = false;
            }
            else if (ReturnValue)
            {
                Exit();
            }

            return ReturnValue;
        }
        public void Exit()
        {
            questpage.Exit();
        }
        public void DrawQuestViewer(SpriteBatch pointspritebatchtoplayer,SpriteFont GameFont,float VerticalOffset,Texture2D HUDSheet,Texture2D SpriteSheet,Player localplayer)
        {
            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(questpage.FullPageLerper.Value+RankUpOffset, VerticalOffset), HUDSheet);
            // The button's x offset also adds VerticalOffset, along with the page and rank-up
            // offsets.
            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(VerticalOffset + questpage.FullPageLerper.Value+RankUpOffset, 0));

            questpage.DrawQuestPage(GameFont, pointspritebatchtoplayer, HUDSheet, SpriteSheet, localplayer);
        }

    }
}
