/*
 * Builds and runs the sticker collection screen. It holds a Width × Height grid of sticker-set
 * frames, indexed by tier then set and laid out in world space, plus a camera, header, back
 * button, and trade-up and info overlays. The constructor fills and sizes the grid, positions it
 * column by column, and derives the camera bounds from it. It then adds the last tower's stickers
 * to the player's counts and saves. Each update runs the reveal, trade-up selection, the trade-up
 * flow, the camera and the back button, and returns true when the screen should close.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.StickerCollectionScreen
{
    class rev_StickerCollectionManager
    {
        /// <summary>
        /// Every cell is created, including sets with no stickers. Sizing, vertical layout and
        /// bounds skip those via StickerSetHasStickers.
        /// </summary>
        rev_StickerSetFrame[,] stickerset_frames;

        /// <summary>
        /// World-unit gaps between stacked sets and between tier columns.
        /// </summary>
        static float verticalPad = 4;
        static float HorizontalPad = 4;

        bool Exiting;
        CameraHandler CameraHandler;

        ScreenHeader screenheader;
        BackButton backbutton;

        SetTradeButton trade_in_Button;

        ScrollingBGParralaxManager parralaxmanager;

        rev_NewStickersController newstickerreval;

        TradeUp.TradeUpController tradeupcontroller;
        Info.InfoController infocontroller;

        public rev_StickerCollectionManager(Player localplayer, ScrollingBackground scrollingbackgroundformenu, SpriteFont GameFont)
        {
            tradeupcontroller = new TradeUp.TradeUpController();
            infocontroller = new Info.InfoController(localplayer, GameFont);

            Game1.VerticulOrigingHeightOffset = 1;
            Game1.ZoomOrigin.Y = Game1.ReferenceScreenRes.Y * 0.5f;

            Exiting = false;
            // Sets the Width and Height used to allocate and walk the grid, so it runs before the
            // grid is built.
            StickerCollectionSizeCheck.SetWidthAndHeightOfStickerCollectionArray();

            CreateAtickerArray_And_Set_Stickers(localplayer);

            // The order matters: sizes feed both layouts, and the boundary reads the locations
            // they produce.
            SetSizes();
            SetUpVerticalStickerSetPositions();
            SetUpHorizontalPositions();
            SetPlayFieldBoundary();

            // CameraHandler.BottomRight here is the static bound set just above, because the field
            // is still unassigned. The ratio maps the boundary width onto the reference width:
            // 1280 / 640 gives 2.
            float BottomRightYRatio = (Game1.ReferenceScreenRes.X) / CameraHandler.BottomRight.X;
            // Start and target share X at half the right bound. Only Z changes, from 0.5 to the
            // fit ratio.
            this.CameraHandler = new CameraHandler(new Vector3(CameraHandler.BottomRight.X * 0.5f, 0, 0.5f), new Vector3(CameraHandler.BottomRight.X * 0.5f, 0, BottomRightYRatio), 3f);

            screenheader = new ScreenHeader(ScreenHeadingMode.Stickers);
            backbutton = new BackButton(localplayer);

            newstickerreval = new rev_NewStickersController();
            // The stickers were built before the counts below change, so they still show the old
            // totals. Each reveal then adds one to its sticker's displayed count.
            newstickerreval.SetUpNewRewardController();

            parralaxmanager = new ScrollingBGParralaxManager();

            if (StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower != null)
            {
                foreach (int stickerid in StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower)
                {
                    // A count of -1 becomes 0 first, so the increment yields 1. A repeated ID adds
                    // once per occurrence.
                    if (localplayer.MonsterStickersCollected[stickerid] == -1)
                    {
                        localplayer.MonsterStickersCollected[stickerid] = 0;
                    }

                    localplayer.MonsterStickersCollected[stickerid]++;
                }
                // Saves once, after every ID has been counted.
                SaveLoad.SaveThisPlayer(localplayer, 0);
            }
        }

        public bool UpdateStickerCollectionManager(float DeltaTime, bool DragActive, Vector2 DragVectorThisFrame, Vector2[] MultiTouchTapArray, ScrollingBackground scrollingbackgroundformenu, Game1 Game1Instance, Vector2[] ReleaseTapArray, SpriteFont GameFont, Player localplayer, Vector2[] MultTouchTouchLocations)
        {
            #region UpdateAnimatedSTickerReveal

            // A sticker raises this flag when its reveal completes. Rerunning setup recounts the
            // remaining IDs and returns the controller to Waiting.
            if (rev_NewStickersController.SetIsReadyForCheck)
            {
                newstickerreval.SetUpNewRewardController();
            }

            #endregion UpdateAnimatedSTickerReveal

            infocontroller.UpdateInfoController(DeltaTime, MultiTouchTapArray, GameFont, Game1Instance);

            #region stickerplacement/clicking
            newstickerreval.UpdateRewardController(MultiTouchTapArray, Game1Instance, stickerset_frames);

            bool TradeHasBeenSelected = false;
            for (int X = 0; X < StickerCollectionSizeCheck.Width; X++)
            {
                for (int Y = 0; Y < StickerCollectionSizeCheck.Height; Y++)
                {
                    // Every frame is updated. Only the first frame that returns true this update
                    // toggles trade-up selection; later ones are ignored.
                    bool IsThereATraumphWiz = stickerset_frames[X, Y].UpdateStickerFrame(DeltaTime, ReleaseTapArray);
                    if (TradeHasBeenSelected == false && IsThereATraumphWiz == true)
                    {
                        TradeHasBeenSelected = true;

                        // Tapping the set that is already selected deselects it and slides the
                        // existing trade button off.
                        if (stickerset_frames[X, Y].SelectedForTradeUp)
                        {
                            if (trade_in_Button != null)
                            {
                                trade_in_Button.LerpOff();
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                            }
                            stickerset_frames[X, Y].SelectedForTradeUp = false;
                        }
                        else
                        {
                            // Choosing a set replaces the trade button and clears every other
                            // selection, so at most one set stays selected. The last tier column
                            // gets the last-tier variant.
                            trade_in_Button = new SetTradeButton(Game1Instance.localplayer, true);
                            if (X == StickerCollectionSizeCheck.Width - 1)
                            {
                                trade_in_Button.SetForLastTeir();
                            }

                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                            for (int Xr = 0; Xr < StickerCollectionSizeCheck.Width; Xr++)
                            {
                                for (int Yr = 0; Yr < StickerCollectionSizeCheck.Height; Yr++)
                                {
                                    stickerset_frames[Xr, Yr].SelectedForTradeUp = false;
                                }
                            }
                            stickerset_frames[X, Y].SelectedForTradeUp = true;
                        }

                    }


                }
            }

            if (trade_in_Button != null)
            {
                if (trade_in_Button.UpdateSingle(MultiTouchTapArray, DeltaTime) == true)
                {
                    // For the last tier, the button opens the complete-set info instead of a
                    // trade-up and clears all selections.
                    if (trade_in_Button.LastTierButton)
                    {
                        Info.InfoController.ForceCompleteSetInfo = true;
                        for (int Xr = 0; Xr < StickerCollectionSizeCheck.Width; Xr++)
                        {
                            for (int Yr = 0; Yr < StickerCollectionSizeCheck.Height; Yr++)
                            {
                                stickerset_frames[Xr, Yr].SelectedForTradeUp = false;
                            }
                        }
                    }
                    else
                    {
                        // Drags are cancelled before the trade-up starts. The back button slides
                        // away until the trade-up controller returns true below.
                        Game1Instance.EmaptyAllInput_CancelDrags();
                        tradeupcontroller.ActvateRedemtion(stickerset_frames, GameFont, localplayer);
                        backbutton.LerpOff();
                    }
                }
            }

            // When the trade-up controller returns true, the back button returns, and a new trade
            // button is made if a set is still selected.
            if (tradeupcontroller.UpdateTradeUpController(DeltaTime, Game1Instance, MultiTouchTapArray, localplayer, GameFont, stickerset_frames) == true)
            {
                backbutton.LerpOn();
                for (int Xr = 0; Xr < StickerCollectionSizeCheck.Width; Xr++)
                {
                    for (int Yr = 0; Yr < StickerCollectionSizeCheck.Height; Yr++)
                    {
                        if (stickerset_frames[Xr, Yr].SelectedForTradeUp)
                        {
                            trade_in_Button = new SetTradeButton(localplayer, true);
                        }
                    }
                }
            }

            #endregion stickerplacement/clicking

            this.CameraHandler.UpdateCameraHandler(DeltaTime, DragActive, DragVectorThisFrame, ReleaseTapArray, MultTouchTouchLocations);

            #region backbuttonandexit
            bool backBtnPressed = false;

            backBtnPressed = backbutton.Updaterev_BackButton(MultiTouchTapArray, DeltaTime);

            // The platform back input is merged into the same press flag as the on-screen button.
            if (localplayer.playerinput.BackbuttonPressed == true)
            {
                if (backbutton != null)
                {
                    backBtnPressed = true;
                }
                else
                {
                    backBtnPressed = false;
                }
            }

            // Any back press is discarded while the info screen is open.
            if (Info.InfoController.InfoScreenActive == true)
            {
                backBtnPressed = false;
            }
            if (backBtnPressed)
            {
                // The input flag is consumed here, so the same back press is not seen again on a
                // later frame.
                localplayer.playerinput.BackbuttonPressed = false;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
            }
            #endregion backbuttonandexit

            Game1.poisoneffect.UpdatePoisonDeathEffect(DeltaTime);

            parralaxmanager.UpdateParralaxManager(scrollingbackgroundformenu);

            return backBtnPressed;
        }

        public void DrawStickerCollectionmanager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, SpriteBatch pointspritebatchtoplayer)
        {
            #region StickerDraw
            for (int X = 0; X < StickerCollectionSizeCheck.Width; X++)
            {
                for (int Y = 0; Y < StickerCollectionSizeCheck.Height; Y++)
                {
                    stickerset_frames[X, Y].DrawStickerSetFrame(pointspritebatch, SpriteSheet, GameFont, pointspritebatchtoplayer);
                }
            }
            #endregion StickerDraw

            Game1.poisoneffect.DrawPoisonDeathEffect(pointspritebatch, SpriteSheet);
            screenheader.DrawScreenHeader(pointspritebatch, HUDSheet, GameFont, Vector2.Zero);
            backbutton.Drawrev_BackButton(GameFont, pointspritebatchtoplayer, SpriteSheet);
            if (trade_in_Button != null)
            {
                trade_in_Button.DrawTradeInButton(pointspritebatch, SpriteSheet, GameFont);
            }


            // The info and trade-up overlays are drawn last, on the player-space batch.
            infocontroller.DrawInfo(pointspritebatchtoplayer, GameFont,SpriteSheet, HUDSheet);

            tradeupcontroller.DrawTradeUpController(pointspritebatchtoplayer, HUDSheet, GameFont, SpriteSheet);
        }

        #region SetUps
        void CreateAtickerArray_And_Set_Stickers(Player localplayer)
        {
            stickerset_frames = new rev_StickerSetFrame[StickerCollectionSizeCheck.Width, StickerCollectionSizeCheck.Height];

            for (int X = 0; X < StickerCollectionSizeCheck.Width; X++)
            {
                for (int Y = 0; Y < StickerCollectionSizeCheck.Height; Y++)
                {
                    stickerset_frames[X, Y] = new rev_StickerSetFrame(X, Y, localplayer);
                }
            }

            // Only entries below FirstEvolvedMonster with a tier of 0 or more are placed, each
            // into the frame at its [tier, set]. Null entries are skipped.
            for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++ )
            {
                if (MonsterData.monstersdataobjects[i] != null)
                {
                    if (i < GameFlags.FirstEvolvedMonster)
                    {
                        if (MonsterData.monstersdataobjects[i].StickerSetteir > -1)
                        {
                            stickerset_frames[MonsterData.monstersdataobjects[i].StickerSetteir, MonsterData.monstersdataobjects[i].StickerSet].SetUpIndividualSticker(i, localplayer);
                        }
                    }
                    
                }
            }

            for (int X = 0; X < StickerCollectionSizeCheck.Width; X++)
            {
                for (int Y = 0; Y < StickerCollectionSizeCheck.Height; Y++)
                {
                    // Completion is checked only after every sticker has been added.
                    stickerset_frames[X, Y].CheckStickerSetComplete();
                }
            }
        }

        void SetSizes()
        {
            for (int X = 0; X < StickerCollectionSizeCheck.Width; X++)
            {
                for (int Y = 0; Y < StickerCollectionSizeCheck.Height; Y++)
                {
                    if (stickerset_frames[X, Y].StickerSetHasStickers)
                    {
                        stickerset_frames[X, Y].SetSize();
                    }
                }
            }
        }

        /// <summary>
        /// Centres each tier's non-empty sets on Y = 0. Take the scaled total height plus gaps,
        /// start at minus half, and place each centre half its height past the running top. With
        /// heights 100 and 60 and a multiplier of 1: the total is 164 and the start is -82. The
        /// centres land at -32 and 52.
        /// </summary>
        void SetUpVerticalStickerSetPositions()
        {
            for (int tier = 0; tier < StickerCollectionSizeCheck.Width; tier++)
            {
                float TotalHeightForTeir = 0;
                int Thing = 0;

                for (int Y = 0; Y < StickerCollectionSizeCheck.Height; Y++)
                {
                    if (stickerset_frames[tier, Y].StickerSetHasStickers)
                    {
                        Thing++;

                        TotalHeightForTeir += stickerset_frames[tier, Y].Size.Y;
                    }
                }

                TotalHeightForTeir *= Game1.ScreenRatioUpwardsMultiplier.Y;

                // A tier with no sets makes Thing 0, so this adds -4, but then no set in that tier
                // is positioned.
                TotalHeightForTeir += verticalPad * (Thing - 1);

                  float TempHeight = TotalHeightForTeir * -0.5f;
                for (int Y = 0; Y < StickerCollectionSizeCheck.Height; Y++)
                {
                    if (stickerset_frames[tier, Y].StickerSetHasStickers)
                    {
                        TempHeight += stickerset_frames[tier, Y].Size.Y * 0.5f * Game1.ScreenRatioUpwardsMultiplier.Y;

                        stickerset_frames[tier, Y].vLocation.Y =  TempHeight;
                        TempHeight += stickerset_frames[tier, Y].Size.Y * 0.5f * Game1.ScreenRatioUpwardsMultiplier.Y;

                        TempHeight += verticalPad;
                    }
                }
            }
        }

        /// <summary>
        /// Lays tiers out left to right. Each column is as wide as its widest frame and every frame
        /// in it gets the column's centre X, with HorizontalPad between columns. Widths 200 then
        /// 150 give centres at 100 and 279.
        /// </summary>
        void SetUpHorizontalPositions()
        {
            float TempHighestWXLocation = 0;

            for (int X = 0; X < StickerCollectionSizeCheck.Width; X++)
            {
                float Width = 0;
                for(int Y = 0; Y < StickerCollectionSizeCheck.Height; Y++)
                {
                    if (stickerset_frames[X, Y].Size.X > Width)
                    {
                        Width = stickerset_frames[X, Y].Size.X;
                    }
                }

                TempHighestWXLocation += Width * 0.5f;

                for (int Y = 0; Y < StickerCollectionSizeCheck.Height; Y++)
                {

                    stickerset_frames[X, Y].vLocation.X = TempHighestWXLocation;
                }

                TempHighestWXLocation += Width * 0.5f;

                TempHighestWXLocation += HorizontalPad;
            }
        }

        /// <summary>
        /// Builds the static camera bounds from the centres of frames that have stickers. Both
        /// bounds start at zero, so the area includes the origin.
        /// </summary>
        void SetPlayFieldBoundary()
        {
            //0 for the tier headers.
            CameraHandler.TopLeft = Vector2.Zero;
            CameraHandler.BottomRight = Vector2.Zero;

            for(int X = 0; X < StickerCollectionSizeCheck.Width; X++)
            {
                for (int Y = 0; Y < StickerCollectionSizeCheck.Height; Y++)
                {
                    if (stickerset_frames[X, Y].StickerSetHasStickers)
                    {
                        if (CameraHandler.TopLeft.X > stickerset_frames[X, Y].vLocation.X)
                        { CameraHandler.TopLeft.X = stickerset_frames[X, Y].vLocation.X; }

                        if (CameraHandler.TopLeft.Y > stickerset_frames[X, Y].vLocation.Y)
                        { CameraHandler.TopLeft.Y = stickerset_frames[X, Y].vLocation.Y; }

                        // The right edge adds half the frame's width, but only when its centre
                        // sets a new maximum. The other edges use centres alone.
                        if (CameraHandler.BottomRight.X < stickerset_frames[X, Y].vLocation.X)
                        { 
                            CameraHandler.BottomRight.X = stickerset_frames[X, Y].vLocation.X;
                            CameraHandler.BottomRight.X += stickerset_frames[X, Y].Size.X * 0.5f;
                        }

                        if (CameraHandler.BottomRight.Y < stickerset_frames[X, Y].vLocation.Y)
                        { CameraHandler.BottomRight.Y = stickerset_frames[X, Y].vLocation.Y; }
                    }
                }
            }

            // Adds a 10-unit margin on every side.
            CameraHandler.BottomRight.X += 10;
            CameraHandler.BottomRight.Y += 10;

            CameraHandler.TopLeft.X -= 10;
            CameraHandler.TopLeft.Y -= 10;
            Console.WriteLine(CameraHandler.BottomRight);
            Console.WriteLine(CameraHandler.TopLeft);
        }

        #endregion
    }
}
