/*
 * Runs the redemption reward reveal after a trade-up. Three spinners cycle through random monsters
 * of the traded tier until tapped, and each stop shows either one of the stickers in
 * StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower or a random bonus. StopSpin
 * stops the spinners strictly in index order and decides what each one gets, so the number of
 * monsters shown equals the number of listed stickers when that count is one to three. Once all
 * three have stopped, the OK button becomes live, and pressing it fades to the sticker viewer
 * set-up state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PixelDice.StickerCollectionScreen.TradeUp
{
    class NewStickerCount_RemoveMonsters
    {
        TradeUpMonsterSpinner[] monstespinners;
        OKButton okbutton;
        int TargetTier;
        List<int> IDs_ForThieTeir;

        /// <summary>
        /// MonstersRevealed also indexes the collected-sticker list, so monsters appear in list
        /// order. SpinsStopped is the index of the next spinner to stop.
        /// </summary>
        int MonstersRevealed;
        int SpinsStopped;

        Coins coin;
        UncutDice uncutdice;
        LerpHandler_Float HorizontalTextLerper;

        bool Exiting;
        
        public NewStickerCount_RemoveMonsters(int _TargetTier, Player localplayer)
        {
            Exiting = false;
            okbutton = new OKButton();
            okbutton.SetUpBackButton(localplayer);

            HorizontalTextLerper = new LerpHandler_Float();
            HorizontalTextLerper.SetLerp(true, 0, -1024, 3);

            coin = new Coins(-1000);
            coin.SetUpStaticCoin();

            uncutdice = new UncutDice();
            uncutdice.SetUpUncutDice();

            monstespinners = new TradeUpMonsterSpinner[3];
            for (int t = 0; t < monstespinners.Length; t++)
            {
                monstespinners[t] = new TradeUpMonsterSpinner(t);
            }
            MonstersRevealed = 0;
            SpinsStopped = 0;

            TargetTier = _TargetTier;

            IDs_ForThieTeir = new List<int>();
            for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++)
            {
                // Candidate IDs for the spinning animation are the non-null monster entries with
                // an index below GameFlags.FirstEvolvedMonster whose StickerSetteir equals the
                // target tier.
                if (MonsterData.monstersdataobjects[i] != null && i < GameFlags.FirstEvolvedMonster && MonsterData.monstersdataobjects[i].StickerSetteir == TargetTier) { IDs_ForThieTeir.Add(i); }
            }
        }
        void RandomUpdate(float DeltaTime, ref float Timer, GameObject Monster)
        {
           
        }
        public void UpddateNewStickers(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, Game1 Game1Instance)
        {
            for (int t = 0; t < monstespinners.Length; t++)
            {
                monstespinners[t].UpdateTradeUpMonsterSpinner(DeltaTime, IDs_ForThieTeir);
            }
            HorizontalTextLerper.UpdateLerpHandler(DeltaTime);
            coin.UpdateCoinAnimation(DeltaTime);
            uncutdice.UpdateUncutDice(DeltaTime);

            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                // Every tap slot is checked, so several taps in one frame can stop several
                // spinners. Each used tap is overwritten with a negative position so later code
                // treats the slot as empty.
                if (MultiTouchTapArray[i].X >= 0 && SpinsStopped < monstespinners.Length)
                {
                    StopSpin(localplayer);
                    MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                }
            }

            if (SpinsStopped >= monstespinners.Length)
            {
                bool backpressed = okbutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);

                if(backpressed && !Exiting)
                {
                    Game1.nextgamestate = GameState.StickerViewerSetUp;
                    Game1.screenfade.BeginFade(true);
                    Exiting = true;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                }
            }

            // Re-applied on every frame after leaving has started.
            if (Exiting) { Game1.CancelNextTapRelease = false; }
        }
        void StopSpin(Player localplayer)
        {
            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
            
            int totalnewstickers = StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower.Count();
            bool SetToShowMonster = false;
            // With three stickers, every spin shows a monster. With two, spin 0 is a coin flip;
            // spin 1 is forced if none has shown yet and is otherwise a coin flip; spin 2 is
            // forced while fewer than two have shown. Exactly two appear. Example: spin 0 shows a
            // monster, spin 1 flips to a bonus, and spin 2 sees 1 < 2 and shows the second.
            if (totalnewstickers == 3) { SetToShowMonster = true; }
            else if (totalnewstickers == 2)
            {
                if (SpinsStopped == 0)
                {
                    if (Game1.Rnd.Next(0,2) == 0)
                    {
                        SetToShowMonster = true;
                    }
                }
                else if (SpinsStopped == 1)
                {
                    if (MonstersRevealed == 0) { SetToShowMonster = true; }
                    else
                    {
                        if (Game1.Rnd.Next(0, 2) == 0)
                        {
                            SetToShowMonster = true;
                        }
                    }
                }
                else if(SpinsStopped == 2)
                {
                    if (MonstersRevealed < 2)
                    {
                        SetToShowMonster = true;
                    }
                }
            }
            else if(totalnewstickers == 1)
            {
                // With one sticker, each of the first two spins has a one-in-three chance while
                // none has shown, and the third spin is forced if none has, so exactly one
                // appears. Any other count gives three bonuses.
                if (MonstersRevealed == 0)
                {
                    if (SpinsStopped < 2)
                    {
                        if (Game1.Rnd.Next(0,3) == 0)
                        {
                            SetToShowMonster = true;
                        }
                    }
                    else
                    {
                        SetToShowMonster = true;
                    }
                }
            }

            if (SetToShowMonster)
            {
                monstespinners[SpinsStopped].SetStoppedWithMonster(MonsterData.monstersdataobjects[StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower[MonstersRevealed]].DrawRectangle);
                SpinsStopped++;
                MonstersRevealed++;
            }
            else
            {
                monstespinners[SpinsStopped].StopWithBonus(localplayer);
                SpinsStopped++;
            }
        }
        public void DrawNewStickers(SpriteBatch pointspritebatch,Texture2D SpriteSheet, SpriteFont GameFont,Texture2D HUDSheet)
        {
            // The single coin and uncut-dice objects are passed to every spinner, which moves them
            // onto itself before drawing.
            TextFunctions.DrawJustifiedText("Redemption Rewards", 7, new Vector2(512 + HorizontalTextLerper.Value, 150), Color.Goldenrod, 1f, GameFont, pointspritebatch,true,true);
            for (int t = 0; t < monstespinners.Length; t++)
            {
                monstespinners[t].DrawMonsterSpinner(pointspritebatch, SpriteSheet, coin, uncutdice, GameFont, HUDSheet);
            }
            okbutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);
        }
    }
}
