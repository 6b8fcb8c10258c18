/*
 * Lays out sticker sets on one sheet. Each StickerSet measures its rectangle from its stickers'
 * sizes and fixed paddings. Sets are stored in the static grid arrayOfStickerSets[tier, set],
 * where tiers form columns from left to right and sets stack downward within a tier. After
 * InitStickerArray and AddToSet, three static passes must run in order: getTotalSheetsDimensions
 * measures tiers and the sheet; calculateSetOffsets centres sets; calculateSetPositions places
 * sets, stickers and count labels and builds each trade button. UpdateStickerSet then maps one
 * set's layout to screen space using the world offset and scale Z.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice.StickerCollectionScreen
{
    class StickerSet
    {
        public Player localPlayer;

        public GameObject stickerSetRectObjToDraw;
        public Vector2 stickerSetRectToDrawScale;
        public Vector2 stickerSetRectObjTempScale;
        public StickerFrame stickerBGFrame;

        /// <summary>
        /// Created by getTotalSheetsDimensions. UpdateStickerSet moves it, so that pass must have
        /// run first.
        /// </summary>
        public static GameObject FullStickerSheetRectObjToDraw;

        /// <summary>
        /// A copy of the constructor's array. Null entries are allowed and skipped in measuring and
        /// layout.
        /// </summary>
        public StickerObject[] singleStickerSet;

        /// <summary>
        /// Indexed [tier, set]. InitStickerArray adds one slot per dimension, so its arguments are
        /// the highest indices.
        /// </summary>
        public static StickerSet[,] arrayOfStickerSets;

        public Vector2 ButtonLocationOffset;

        //Render rectangle
        public Rectangle StickerSetRect;

        public static Rectangle FullStickerSheetRect;
        public Vector2 vSheetPosition;
        //Stats
        public int stickerSetRectWidth, stickerSetRectHeight, setScale, tallestStickerScale, tallestStickerHeight, totalWidthOfStickers, totalSetHeight, longestSetWidth, offsetFromLeft, offsetFromTop;
        /// <summary>
        /// Both start at 0. getTotalSheetsDimensions only adds to totalSetsWidth and only raises
        /// tallestSetHeight, so it expects to run once.
        /// </summary>
        public static int totalSetsWidth = 0, tallestSetHeight = 0;
        /// <summary>
        /// One entry per tier, with length highestTier from getTotalSheetsDimensions.
        /// </summary>
        public static int[] tierLongestSetWidth, tierTotalSetHeight;

        public static int stickerXOffset = 1;
        public static int padBetweenSetsHorizontal =8, padBetweenSetsVertical = 8;
        public static int mainSheetPadFromLeft = 8, mainSheetPadFromTop = 8;
        /// <summary>
        /// Vertical paddings in unscaled units. The text band above the stickers adds 6 + 10 + 6 =
        /// 22, and the count band below adds 6 + 14 + 6 = 26.
        /// </summary>
        public int padTextAndFrameTop = 6, textHeight = 10, padTextAndTallestSticker = 6;
        public int padStickerAndFrameBottom = 6, padStickerAndNumber = 14, numberHeight = 6, padTextAndFrameSide = 8;

        public int padBetweenStickers = 20;
        /// <summary>
        /// Inset of the trade button from the frame's top-right corner, multiplied by world scale Z
        /// in UpdateStickerSet.
        /// </summary>
        public float padBtnAndFrameTop = 4f, padBtnAndFrameSide = 4f;


        public Vector2 stringPosition;
        public FramedButton tradeUpBtn;
        /// <summary>
        /// The starting value of vTradeUpBtnOffset is replaced in UpdateStickerSet by half of the
        /// button's scaled size.
        /// </summary>
        public Vector2 vTradeUpBtnPos, vTradeUpBtnOffset;
        public bool drawTradeBtn;
        /// <summary>
        /// Unscaled values recorded by SetUpTradeButton. UpdateStickerSet multiplies these, not the
        /// current scales, so repeated calls do not compound.
        /// </summary>
        public float tradeUpBtnOrigScale, tradeUpBtnTextOrigScale;
        public int tradeUpBtnOrigRectW, tradeUpBtnOrigRectH;

        public string setName = "Set Type";

        public string stringToDraw;

        public Rectangle movingDividerRect;

        public StickerSet(StickerObject[] stickerArray, Player localplayer)
        {
            ButtonLocationOffset = Vector2.Zero;

            stringToDraw = null;

            vTradeUpBtnOffset = new Vector2(26, 8);

            drawTradeBtn = true;
            
            //load info
            localPlayer = localplayer;
            singleStickerSet = new StickerObject[stickerArray.Length];
            stickerSetRectObjToDraw = new GameObject();
            stickerArray.CopyTo(singleStickerSet, 0);
            // The tallest sticker sets the height and the scale recorded with it. The width adds
            // each sticker's width times its truncated scale, plus a gap.
            foreach (StickerObject monster in singleStickerSet)//find the tallest one, add up stats
            {
                if (monster != null)
                {
                    if (monster.DrawRect.Height > tallestStickerHeight)
                    {
                        tallestStickerHeight = monster.DrawRect.Height;
                        tallestStickerScale = (int)(monster.scale);
                    }
                    totalWidthOfStickers += (monster.DrawRect.Width * (int)monster.scale) + padBetweenStickers;
                }
            }
            // Removes the gap after the last sticker. Widths 16 and 20 at scale 2 give (32 + 20) +
            // (40 + 20) − 20 = 92, so the set is 92 + 16 = 108 wide. With no non-null stickers
            // this leaves −20, so the set is −4 wide.
            totalWidthOfStickers -= padBetweenStickers;

            stickerSetRectWidth = totalWidthOfStickers + padTextAndFrameSide * 2;

            // A tallest sticker 24 high at scale 2 gives 48 + 22 + 26 = 96.
            stickerSetRectHeight = (tallestStickerHeight * tallestStickerScale) + (textHeight + padTextAndFrameTop + padTextAndTallestSticker)
                + (padStickerAndFrameBottom + padStickerAndNumber + numberHeight);


            //Create Rect Parameters
            StickerSetRect = new Rectangle(0, 0, stickerSetRectWidth, stickerSetRectHeight);
            // Frame size in screen pixels at the current world scale Z. UpdateStickerSet
            // recomputes it later.
            stickerSetRectToDrawScale = new Vector2(StickerSetRect.Width * Game1.WorldOriginandScale.Z, StickerSetRect.Height * Game1.WorldOriginandScale.Z);

            stickerBGFrame = new StickerFrame(new Vector2(StickerSetRect.X, StickerSetRect.Y), stickerSetRectToDrawScale);

            
            
        }

        public static void AddToSet(StickerSet stickerArray, int tier, int set)
        { 
            // InitStickerArray must have run, and tier and set must be within its bounds.
            arrayOfStickerSets[tier, set] = stickerArray;
        }

        public static void InitStickerArray(int row, int column)
        {
            // Adds one to each dimension so row and column can be used as indices.
            arrayOfStickerSets = new StickerSet[row + 1, column + 1];
        }

        public static void getTotalSheetsDimensions(int highestTier, int highestSet)
        {
            
            // Here highestTier and highestSet are counts: the loops visit tiers 0 to highestTier −
            // 1 and sets 0 to highestSet − 1.
            tierLongestSetWidth = new int[highestTier];
            tierTotalSetHeight = new int[highestTier];
            for (int tier = 0; tier < highestTier; tier++)
            {
                for (int set = 0; set < highestSet; set++)
                {
                    if (arrayOfStickerSets[tier, set] != null)
                    {
                        //find widest set
                        if (arrayOfStickerSets[tier, set].stickerSetRectWidth > tierLongestSetWidth[tier])
                        {
                            tierLongestSetWidth[tier] = arrayOfStickerSets[tier, set].stickerSetRectWidth;
                        }

                        //calc height
                        tierTotalSetHeight[tier] += arrayOfStickerSets[tier, set].stickerSetRectHeight + padBetweenSetsVertical;
                    }
                }
                //calc width of full sheet
                totalSetsWidth += tierLongestSetWidth[tier] + padBetweenSetsHorizontal;

                tierTotalSetHeight[tier] -= padBetweenSetsVertical;
                //calc height of full sheet
                if (tierTotalSetHeight[tier] > tallestSetHeight)
                {
                    tallestSetHeight = tierTotalSetHeight[tier];
                }
            }
            totalSetsWidth -= padBetweenSetsHorizontal;

            FullStickerSheetRect = new Rectangle(0, 0, totalSetsWidth, tallestSetHeight);

            FullStickerSheetRectObjToDraw = new GameObject();
            FullStickerSheetRectObjToDraw.vLocation = new Vector2(FullStickerSheetRect.Location.X, FullStickerSheetRect.Location.Y);
        }

        public static void calculateSetOffsets(int highestTier, int highestSet)
        {
            
            for (int tier = 0; tier < highestTier; tier++)
            {
                for (int set = 0; set < highestSet; set++)
                {
                    //calculate left offset for each set
                    if (arrayOfStickerSets[tier, set] != null)
                    {
                        if (arrayOfStickerSets[tier, set].stickerSetRectWidth < tierLongestSetWidth[tier])//centre sets narrower than the widest in the tier
                        {

                            // Centres the set in its tier column. With the widest set at 200 and
                            // this one at 150, the offset is 25.
                            arrayOfStickerSets[tier, set].offsetFromLeft = (tierLongestSetWidth[tier] - arrayOfStickerSets[tier, set].stickerSetRectWidth) / 2;
                        }
                    }
                }
                if (tierTotalSetHeight[tier] < tallestSetHeight)
                {
                    // Stored only on the tier's first set, which must be non-null. Later sets
                    // stack below their predecessor, so the whole column shifts by this amount.
                    arrayOfStickerSets[tier, 0].offsetFromTop = (tallestSetHeight - tierTotalSetHeight[tier]) / 2;
                }

            }
        }

        public static void calculateSetPositions(int highestTier, int highestSet)
        {
            
            int yAfterPad;
            // Left edge of the current tier's column, moved forward after each tier.
            int tierXOffset = FullStickerSheetRect.X;
            for (int tier = 0; tier < highestTier; tier++)
            {
                for (int set = 0; set < highestSet; set++)
                {
                    if (arrayOfStickerSets[tier, set] != null)
                    {
                        arrayOfStickerSets[tier, set].stringToDraw = arrayOfStickerSets[tier, set].setName;
                        #region Create Right Sheet Position
                        if (tier == 0)
                        {
                            if (set == 0)
                            {
                                // Tier 0's first set sits at the sheet paddings plus its centring
                                // offset, using only the sheet's top padding for y.
                                arrayOfStickerSets[tier, set].vSheetPosition = new Vector2(FullStickerSheetRect.X + (mainSheetPadFromLeft + arrayOfStickerSets[tier, set].offsetFromLeft),
                                                                                FullStickerSheetRect.Y + (mainSheetPadFromTop));
                            }
                            else
                            {
                                // Each later set sits directly below set − 1, at its y plus its
                                // height plus the vertical gap. So sets in a tier must be filled
                                // without gaps from index 0.
                                arrayOfStickerSets[tier, set].vSheetPosition = new Vector2(tierXOffset + (mainSheetPadFromLeft + arrayOfStickerSets[tier, set].offsetFromLeft),
                                                                                 arrayOfStickerSets[tier, set - 1].vSheetPosition.Y + arrayOfStickerSets[tier, set - 1].stickerSetRectHeight + (padBetweenSetsVertical));
                            }
                        }
                        if (tier != 0)
                        {
                            if (set == 0)
                            {
                                // Later tiers use padBetweenSetsHorizontal in place of
                                // mainSheetPadFromLeft, and their first set adds the tier's
                                // vertical centring offset.
                                arrayOfStickerSets[tier, set].vSheetPosition = new Vector2(tierXOffset + (arrayOfStickerSets[tier, set].offsetFromLeft + padBetweenSetsHorizontal),
                                                                                            FullStickerSheetRect.Y + (mainSheetPadFromTop) + arrayOfStickerSets[tier, set].offsetFromTop);
                            }
                            else
                            {
                                arrayOfStickerSets[tier, set].vSheetPosition = new Vector2(tierXOffset + (arrayOfStickerSets[tier, set].offsetFromLeft + padBetweenSetsHorizontal), arrayOfStickerSets[tier, set - 1].vSheetPosition.Y + arrayOfStickerSets[tier, set - 1].stickerSetRectHeight + (padBetweenSetsVertical));
                            }
                        }
                        #endregion

                        //position the sticker widgets
                        for (int stickerNum = 0; stickerNum < arrayOfStickerSets[tier, set].singleStickerSet.Length; stickerNum++)
                        {
                            if (arrayOfStickerSets[tier, set].singleStickerSet[stickerNum] != null)
                            {
                                // Lines up the bottoms of all stickers. From the set's bottom it
                                // subtracts the bottom pad, the count height, the count pad and
                                // the sticker height times 2, matching the scale StickerObject
                                // sets. A set at y 8 and 96 high with a 20-high sticker gives 104
                                // − (6 + 6 + 14 + 40) = 38.
                                yAfterPad = ((int)arrayOfStickerSets[tier, set].vSheetPosition.Y + arrayOfStickerSets[tier, set].stickerSetRectHeight) - (arrayOfStickerSets[tier, set].padStickerAndFrameBottom + arrayOfStickerSets[tier, set].numberHeight + arrayOfStickerSets[tier, set].padStickerAndNumber + (arrayOfStickerSets[tier, set].singleStickerSet[stickerNum].DrawRect.Height * 2));
                                // Searches back past null entries for the previous placed sticker.
                                int prev = stickerNum - 1;
                                while (prev >= 0 && arrayOfStickerSets[tier, set].singleStickerSet[prev] == null) prev--;
                                if (prev < 0)
                                {
                                    // The first placed sticker starts at the frame's side padding.
                                    arrayOfStickerSets[tier, set].singleStickerSet[stickerNum].vLocation = new Vector2(arrayOfStickerSets[tier, set].vSheetPosition.X + arrayOfStickerSets[tier, set].padTextAndFrameSide,
                                        yAfterPad);
                                }
                                else
                                {
                                    // Each sticker is placed after the nearest non-null sticker
                                    // before it.
                                    arrayOfStickerSets[tier, set].singleStickerSet[stickerNum].vLocation = new Vector2(arrayOfStickerSets[tier, set].singleStickerSet[prev].vLocation.X + (arrayOfStickerSets[tier, set].singleStickerSet[prev].DrawRect.Width * 2) + arrayOfStickerSets[tier, set].padBetweenStickers,
                                        yAfterPad);
                                }
                                // Records the laid-out position in vOrigLocation.
                                arrayOfStickerSets[tier, set].singleStickerSet[stickerNum].vOrigLocation = arrayOfStickerSets[tier, set].singleStickerSet[stickerNum].vLocation;
                                // The count label goes at the sticker's x plus its unscaled width
                                // plus stickerXOffset, and below the scaled sticker by
                                // padStickerAndNumber. A 20×20 sticker at (16, 38) gives (37, 92).
                                arrayOfStickerSets[tier, set].singleStickerSet[stickerNum].vNumStickersPosition = new Vector2(arrayOfStickerSets[tier, set].singleStickerSet[stickerNum].vLocation.X + arrayOfStickerSets[tier, set].singleStickerSet[stickerNum].DrawRect.Width + stickerXOffset,
                                    arrayOfStickerSets[tier, set].singleStickerSet[stickerNum].vLocation.Y + arrayOfStickerSets[tier, set].singleStickerSet[stickerNum].DrawRect.Height * 2 + arrayOfStickerSets[tier, set].padStickerAndNumber);
                                arrayOfStickerSets[tier, set].singleStickerSet[stickerNum].vNumStickersOrigPosition = arrayOfStickerSets[tier, set].singleStickerSet[stickerNum].vNumStickersPosition;
                            }
                        }
                        // Every non-null set gets its trade button here, so UpdateStickerSet must
                        // not run before this pass.
                        arrayOfStickerSets[tier, set].SetUpTradeButton(tier, set);
                    }
                }
                //new x offset = previous tier longest set width + it's offset from left + padding, or previous offset + padding * 2 + previous tier
                if (tier == 0)
                {
                    // After tier 0, the next column starts past its widest set and both paddings.
                    // With widest 200 and the sheet at x 0: 0 + 200 + 8 + 8 = 216. Later tiers add
                    // the widest set plus two horizontal gaps.
                    tierXOffset = FullStickerSheetRect.X + tierLongestSetWidth[tier] + mainSheetPadFromLeft + padBetweenSetsHorizontal;
                }
                else
                {
                    tierXOffset = tierXOffset + tierLongestSetWidth[tier] + (padBetweenSetsHorizontal * 2);
                }
            }
        }

        public void SetUpTradeButton(int tier, int set)
        {
            // Works on the grid entry at [tier, set], not on the instance it is called on. The
            // button has a fixed 50×12 rectangle and scale 1 before the original values are
            // recorded.
            arrayOfStickerSets[tier, set].tradeUpBtn = new FramedButton(ButtonResult.ConfirmSwitchMonster, new Vector2(0, 0), false, 1, 1f, false, 0, false, false, false, false, arrayOfStickerSets[tier, set].localPlayer);
            arrayOfStickerSets[tier, set].tradeUpBtn.SetButtonText(false, "Trade Up!", null);
            arrayOfStickerSets[tier, set].tradeUpBtn.scale = 1f;
            arrayOfStickerSets[tier, set].tradeUpBtn.GoldenFlashingText = true;
            arrayOfStickerSets[tier, set].tradeUpBtn.ButtonText.scale = 1f;

            arrayOfStickerSets[tier, set].tradeUpBtn.DrawRect.Width = 50;
            arrayOfStickerSets[tier, set].tradeUpBtn.DrawRect.Height = 12;



            arrayOfStickerSets[tier, set].tradeUpBtnOrigScale = arrayOfStickerSets[tier, set].tradeUpBtn.scale;
            arrayOfStickerSets[tier, set].tradeUpBtnTextOrigScale = arrayOfStickerSets[tier, set].tradeUpBtn.ButtonText.scale;

            arrayOfStickerSets[tier, set].tradeUpBtnOrigRectH = arrayOfStickerSets[tier, set].tradeUpBtn.DrawRect.Height;
            arrayOfStickerSets[tier, set].tradeUpBtnOrigRectW = arrayOfStickerSets[tier, set].tradeUpBtn.DrawRect.Width;
        }

        public static void UpdateStickerSet(int tier, int set)
        {
            
            // Half of the button's size in screen pixels at the current world scale Z.
            arrayOfStickerSets[tier, set].vTradeUpBtnOffset = new Vector2(arrayOfStickerSets[tier, set].tradeUpBtn.DrawRect.Width * Game1.WorldOriginandScale.Z / 2f, arrayOfStickerSets[tier, set].tradeUpBtn.DrawRect.Height * Game1.WorldOriginandScale.Z / 2f);

            // Moves the shared sheet object to screen space on every call.
            FullStickerSheetRectObjToDraw.vLocation = Game1.TranslateLocationToWorldOffsetandScale(new Vector2(FullStickerSheetRect.X, FullStickerSheetRect.Y));

            arrayOfStickerSets[tier, set].stickerSetRectObjToDraw.vLocation = Game1.TranslateLocationToWorldOffsetandScale(arrayOfStickerSets[tier, set].vSheetPosition);
            // The frame's vLocation is set directly here, so calling UpdateStickerFrame afterwards
            // would replace it with the frame's stored target.
            arrayOfStickerSets[tier, set].stickerBGFrame.vLocation = Game1.TranslateLocationToWorldOffsetandScale(arrayOfStickerSets[tier, set].vSheetPosition);
            
            // Recomputed with the current world scale Z, so the frame size follows zoom changes.
            arrayOfStickerSets[tier, set].stickerSetRectToDrawScale = new Vector2(arrayOfStickerSets[tier, set].StickerSetRect.Width * Game1.WorldOriginandScale.Z, arrayOfStickerSets[tier, set].StickerSetRect.Height * Game1.WorldOriginandScale.Z);
            arrayOfStickerSets[tier, set].stickerBGFrame.vFrameScale = arrayOfStickerSets[tier, set].stickerSetRectToDrawScale;
            // The set title sits inside the frame at the side and top paddings.
            arrayOfStickerSets[tier, set].stringPosition = Game1.TranslateLocationToWorldOffsetandScale(new Vector2(arrayOfStickerSets[tier, set].vSheetPosition.X + arrayOfStickerSets[tier, set].padTextAndFrameSide, arrayOfStickerSets[tier, set].vSheetPosition.Y + arrayOfStickerSets[tier, set].padTextAndFrameTop));

            // Right edge minus half the button width and the scaled side inset; top plus half the
            // button height and the scaled top inset. For a set 216 wide on screen at x 100 with Z
            // = 2: 100 + 216 − (50 + 8) = 258.
            arrayOfStickerSets[tier, set].ButtonLocationOffset = new Vector2(arrayOfStickerSets[tier, set].stickerSetRectObjToDraw.vLocation.X + arrayOfStickerSets[tier, set].stickerSetRectToDrawScale.X - (arrayOfStickerSets[tier, set].vTradeUpBtnOffset.X + arrayOfStickerSets[tier, set].padBtnAndFrameSide * Game1.WorldOriginandScale.Z),
                    arrayOfStickerSets[tier, set].stickerSetRectObjToDraw.vLocation.Y + arrayOfStickerSets[tier, set].vTradeUpBtnOffset.Y + (arrayOfStickerSets[tier, set].padBtnAndFrameTop * Game1.WorldOriginandScale.Z));

            // Rescales from the recorded original values so repeated calls keep the correct size.
            arrayOfStickerSets[tier, set].tradeUpBtn.scale = arrayOfStickerSets[tier, set].tradeUpBtnOrigScale * Game1.WorldOriginandScale.Z;
            arrayOfStickerSets[tier, set].tradeUpBtn.ButtonText.scale = arrayOfStickerSets[tier, set].tradeUpBtnTextOrigScale * Game1.WorldOriginandScale.Z;
        }
    }
}
