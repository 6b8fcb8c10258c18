/*
 * Represents one monster sticker in a set. It takes its sprite rectangle from MonsterData and its
 * count from the player's MonsterStickersCollected, and it owns a frame that displays the count. A
 * negative count draws the outline rectangle, 0 draws the sprite faded, and a positive count draws
 * it normally. BeginNewStickerTransition starts a reveal. UpdateSticker advances the reveal and,
 * on completion, bumps the count and signals the reveal controller.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen
{
    class rev_Sticker : GameObject
    {
        public int MonsterArrayID;
        Rectangle BaseWhiteOutlineRectangle;
        int Index;
        public int CollectedNumber;
        rev_StickerFrame_SingleSticker stickerframe;
        rev_StickerTransitionMoment stickerreveal;
        bool ShowingStickerReveal;

        public rev_Sticker(int STickerID, Player localplayer, int _Index)
        {
            ShowingStickerReveal = false;

            MonsterArrayID = STickerID;
            Index = _Index;
            DrawRect = MonsterData.monstersdataobjects[STickerID].DrawRectangle;

            // The outline sprite sits just left of the monster sprite on the sheet, with a
            // one-pixel gap. A DrawRect at X 200 and width 32 gives X 167.
            BaseWhiteOutlineRectangle = new Rectangle(DrawRect.X - (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height);

            SetDrawOriginToCentre();
            CollectedNumber = localplayer.MonsterStickersCollected[STickerID];
            stickerframe = new rev_StickerFrame_SingleSticker(CollectedNumber);
        }

        public void BeginNewStickerTransition()
        {
            stickerreveal = new rev_StickerTransitionMoment(this);
            ShowingStickerReveal = true;
        }

        public void SetPosition(float XPos, float HighestMonsterHeight)
        {
            vLocation = new Vector2(XPos, 0);

            stickerframe.SetPlacement(HighestMonsterHeight, new Vector2(DrawRect.Width, DrawRect.Height));
        }

        public bool UpdateSticker(float DeltaTime, Vector2 Offset)
        {
            bool StickerRevealIsComplete = false;

            if (stickerreveal != null)
            {
                if (ShowingStickerReveal)
                {
                    if (stickerreveal.Complete == false)
                    {
                        stickerreveal.UpdateNewStickerTransition(DeltaTime, Offset);

                        if (stickerreveal.Complete)
                        {
                            // A negative count is raised to 0 first, so a completed reveal leaves
                            // the count at 1 or more.
                            if (CollectedNumber < 0) { CollectedNumber = 0; }
                            CollectedNumber++;
                            StickerRevealIsComplete = true;
                            ShowingStickerReveal = false;
                            // This flag makes the manager rerun SetUpNewRewardController on its
                            // next update, which moves on to the next queued sticker.
                            rev_NewStickersController.SetIsReadyForCheck = true;
                            Game1.CancelNextTapRelease = false;
                        }


                    }
                }
            }

            stickerframe.UpdateSingleStickerFrame(DeltaTime, CollectedNumber);

            return StickerRevealIsComplete;
        }

        public void DrawSTicker(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, SpriteBatch pointspritebatchtoplayer)
        {
            // Offset is added to vLocation on every draw, so the stored location is relative to
            // what the caller passes.
            stickerframe.DrawStickerFrame_SingleSticker(vLocation + Offset, pointspritebatch, SpriteSheet, GameFont, CollectedNumber);

            //draw sticker itself.
            if(CollectedNumber < 0)
            {
                WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * Game1.ScreenRationReductionMultiplier.Y, 0, true, BaseWhiteOutlineRectangle, 0.5f, Color.White);
            }
            else if (CollectedNumber == 0)
            {
                WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * Game1.ScreenRationReductionMultiplier.Y, 0, true, DrawRect, fAlpha * 0.3f, Color.White);
            }
            else
            {
                WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * Game1.ScreenRationReductionMultiplier.Y, 0, true);
            }

            if (stickerreveal != null)
            {
                if (ShowingStickerReveal)
                {
                    // The reveal is drawn only while it is running, and it uses the player-space
                    // sprite batch.
                    stickerreveal.DrawNewStickerTransition(pointspritebatchtoplayer, SpriteSheet, Offset, GameFont);
                }
            }
        }
    }
}
