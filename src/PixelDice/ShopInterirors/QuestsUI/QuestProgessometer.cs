/*
 * Draws and animates the quest progress gauge: a body sprite, a needle and a translucent bar whose
 * height follows lerperfrnewbonus. That value eases toward the fraction of the current hundred
 * quests completed. The constructor also decides whether a rank-up is pending by comparing
 * completed quests with 100 per rank already taken. If one is pending, it owns the RankUpOverLay,
 * whose update result it passes back as its own. ontoscreenlerper slides the gauge in vertically
 * and is also read by QuestFirstPage for its button.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using SEngine;

namespace PixelDice.ShopInterirors.QuestsUI
{
    class QuestProgessometer:GameObject
    {
        /// <summary>
        /// Fraction of the current hundred: 237 completed quests give 37, then 0.37.
        /// </summary>
        float ProgressPercentage;
        /// <summary>
        /// Progress within the current rank, or 100 when a rank-up is pending. It is set in the
        /// constructor.
        /// </summary>
        float OriginalValue;
        /// <summary>
        /// Eases the displayed progress toward ProgressPercentage. The needle, the bar and the
        /// animation speed all read it.
        /// </summary>
        LerpHandler_Float lerperfrnewbonus;

        /// <summary>
        /// Vertical slide of the whole gauge. It is public because QuestFirstPage uses its value as
        /// a horizontal offset for its button.
        /// </summary>
        public LerpHandler_Float ontoscreenlerper;
        QuestPage questpage;

        GameObject MaskBar;
        Rectangle BaseRectangle; 

        float AnimationTimer;
        /// <summary>
        /// Index of the gauge body sprite cell, from 0 to 3. Cells sit side by side, one pixel
        /// apart.
        /// </summary>
        int Frame; 

        GameObject Needle;

        /// <summary>
        /// Needle positions at zero and full progress, in screen units after scaling. Only their Y
        /// parts are used for movement.
        /// </summary>
        Vector2 Bottom, Top;

        GameObject WHitePixelBar;

        public bool DoingRankUp;
        RankUpOverLay rankupoverlay;

        public QuestProgessometer(SpriteFont GameFont, Player localplayer)
        {
            DoingRankUp = false;

            // Each rank already taken accounts for 100 quests.
            int BaseOffset = Player.RankedUpThisManyTimesInQuests * 100;

            ontoscreenlerper = new LerpHandler_Float();
            // The gauge starts 768 units up and settles at 0.
            ontoscreenlerper.SetLerp(true, 0, -768, 2f);

            BaseRectangle = new Rectangle(836, 769, 44, 62); 

            ProgressPercentage = Player.NumberOfQuestsCompleted % 100;
            ProgressPercentage *= 0.01f;
            // Example: with 1 rank taken and 137 quests, BaseOffset is 100 and (137 - 100) % 100
            // gives 37.
            OriginalValue = Math.Max(0, (Player.NumberOfQuestsCompleted -BaseOffset) % 100);


            // A rank-up is pending when at least 100 quests are unclaimed above the ranks already
            // taken. With 1 rank taken, 137 quests leave 37 and no rank-up. With 0 ranks taken,
            // 137 quests leave 137, so a rank-up is pending.
            if (Player.NumberOfQuestsCompleted - BaseOffset >= 100)
            {
                //do rank up animation
                DoingRankUp = true;
                OriginalValue = 100;
                rankupoverlay = new RankUpOverLay(GameFont, localplayer); 
            }

            lerperfrnewbonus = new LerpHandler_Float();
            // Starts the displayed progress at 0 and eases it to ProgressPercentage.
            lerperfrnewbonus.SetLerp(true, ProgressPercentage, 0, 0.3f);

            MaskBar = new GameObject();
            MaskBar.DrawRect = Game1.WhitePixelRect; 

            DrawRect = BaseRectangle;
            SetDrawOriginToCentre();
            // Bottom-centre origin, so the body grows upward from vLocation.
            DrawOrigin.Y = DrawRect.Height;
            vLocation = new Vector2(260, 738);
            scale = 8f * Game1.ScreenRationReductionMultiplier.Y;

            Needle = new GameObject();
            Needle.DrawRect = new Rectangle(1018, 800, 6, 7);
            Needle.SetDrawOriginToCentre();
            // Origin X of 0 anchors the needle at its left edge.
            Needle.DrawOrigin.X = 0;
            Needle.scale = scale;

            Bottom = new Vector2(5, -2);
            Top = new Vector2(5, 36);

            // Bottom and Top are scaled by different screen-ratio multipliers before use.
            Bottom *= scale * Game1.ScreenRatioUpwardsMultiplier.Y;
            Top *= scale * Game1.ScreenRationReductionMultiplier.Y;
            // Zeroing X keeps the needle from moving sideways as progress changes.
            Top.X = 0;



            WHitePixelBar = new GameObject();
            WHitePixelBar.DrawRect = Game1.WhitePixelRect;
            // The bar's origin is changed again below and at the start of each draw.
            WHitePixelBar.DrawOrigin = new Vector2(1, 1);
            WHitePixelBar.SetAllColours(0.7f, 1f, 0.7f);
            WHitePixelBar.SetAlpha(false, 0.5f, 0.5f, 0.5f);
            WHitePixelBar.vLocation = new Vector2(0, Bottom.Y);
            WHitePixelBar.DrawOrigin.Y = 1;

        }

        /// <summary>
        /// Returns the overlay's completion flag, which is false whenever no rank-up is pending.
        /// </summary>
        public bool Updateprogressometer(float DeltaTime, Vector2[] MultiTouchTapArray, ref QuestRank questrank, Player localplayer)
        {
            bool ExitQuestPlusCompleted = false;

            lerperfrnewbonus.UpdateLerpHandler(DeltaTime);

            UpdateAnimation(DeltaTime); 

            ontoscreenlerper.UpdateLerpHandler(DeltaTime);

            // At progress 0 the needle sits at Bottom. At 1 it sits a full Top length higher.
            Needle.vLocation = Bottom - Top * (lerperfrnewbonus.Value);


            if (DoingRankUp)
                ExitQuestPlusCompleted = rankupoverlay.UpdateRankUpOverLay(DeltaTime, MultiTouchTapArray, ref questrank, localplayer);

            return ExitQuestPlusCompleted;

        }

        public void Exit()
        {
            ontoscreenlerper.SetLerp(false, -768, 0, 3f);
        }

        /// <summary>
        /// Chooses the body sprite cell from the displayed progress. The higher the progress, the
        /// faster the cells cycle. Each branch subtracts one period from the timer and zeroes any
        /// remainder over 0.1 s, so a long frame causes one step rather than a burst of catch-up
        /// steps.
        /// </summary>
        void UpdateAnimation(float DeltaTime)
        {
            float Progress = lerperfrnewbonus.Value;

            bool ChangedFrame = false;

            AnimationTimer += DeltaTime; 

            // Full progress: cells 1, 2 and 3 in turn, one every 0.1 s.
            if (Progress == 1)
            {
                if (AnimationTimer > 0.1f)
                {
                    ChangedFrame = true;
                    AnimationTimer -= 0.1f;
                    if (AnimationTimer > 0.1f)//did more than 2 changes, aka super slow processing
                        AnimationTimer = 0;

                    Frame++;
                    if (Frame > 3)
                        Frame = 1;
                }
            }
            else if (Progress > 0.9f)//chance to fall into here, so needs to be a bigger cap as well
            {
                // Entering this band jumps straight to cell 2 so the faster cycle starts at once.
                if (Frame < 2)
                {
                    Frame = 2;
                    ChangedFrame = true;
                }

                if(AnimationTimer  >0.2f)
                {
                    AnimationTimer -= 0.2f;
                    if (AnimationTimer > 0.1f)//did more than 2 changes, aka super slow processing
                        AnimationTimer = 0;

                    Frame++;
                    if (Frame > 3)
                        Frame = 2;
                    ChangedFrame = true;
                }
            }
            else if (Progress >= 0.8f)
            {
                if (AnimationTimer > 0.25f)
                {
                    AnimationTimer -= 0.25f;
                    if (AnimationTimer > 0.1f)//did more than 2 changes, aka super slow processing
                        AnimationTimer = 0;

                    Frame++;
                    if (Frame > 3)
                        Frame = 2;

                    ChangedFrame = true;
                    if (Frame == 1)
                        Frame = 2;
                }
            }else if (Progress >= 0.5f)
            {
                if(AnimationTimer > 0.5f)
                {
                    AnimationTimer -= 0.5f;

                    if (AnimationTimer > 0.1f)//did more than 2 changes, aka super slow processing
                        AnimationTimer = 0;

                    if (Frame == 0)
                        Frame = Game1.Rnd.Next(2, 4);
                    else
                        Frame = 0;
                    ChangedFrame = true;
                }
            }
            else// low progress
            {
                // Below 0.5 the body stays on cell 0. The rectangle is only rebuilt if the cell
                // actually changed.
                if (Frame != 0)
                {
                    Frame = 0;
                    ChangedFrame = true;
                }
            }


            // Each cell is the base width plus one pixel further right: with a width of 44, cell 2
            // starts 90 pixels after the base.
            if (ChangedFrame)
            {
                DrawRect = BaseRectangle;
                DrawRect.X += (BaseRectangle.Width + 1) * Frame;
            }


        }


        public void DrawProgressometer(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset,  Texture2D HUDSheet, SpriteFont GameFont )
        {
            // Resets the bar's horizontal origin on every draw before the bar is drawn.
            WHitePixelBar.DrawOrigin.X = 0.5f;
            //the slightly moving bottom background plate
            Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(0, ontoscreenlerper.Value) + Offset, scale, 0, true);

            //needle
            Needle.Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(0, ontoscreenlerper.Value) + Offset
                + (new Vector2(0, -2)+ new Vector2(4, -41f * lerperfrnewbonus.Value) * scale * Game1.ScreenRatioUpwardsMultiplier.Y), scale, 0, true);

            // The bar's height is 41 sprite pixels scaled by progress, so it grows with the
            // needle. Its alpha is multiplied by a shared flashing value so it pulses.
            WHitePixelBar.DrawCustomColourNonUniform(pointspritebatch, SpriteSheet, 
                (vLocation + WHitePixelBar.vLocation)+ Offset + new Vector2(0, ontoscreenlerper.Value),
           new Vector2(6 * scale, 41 * lerperfrnewbonus.Value * scale * Game1.ScreenRatioUpwardsMultiplier.Y),
                new Color(200, 255, 100), WHitePixelBar.fAlpha*CharacterSelect.FastFlashingLessExtreme.fRed*1, 0, true);



            // The overlay is drawn last, after the gauge, and only while a rank-up is pending.
            if (DoingRankUp)
            {
                rankupoverlay.DrawRankUpOverlay(pointspritebatch, SpriteSheet, HUDSheet, GameFont); 
            }

        }

    }


}
