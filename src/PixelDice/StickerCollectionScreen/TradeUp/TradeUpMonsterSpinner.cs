/*
 * One reward slot in the redemption reveal. While spinning, it shows a new random monster of the
 * tier every 0.05 s. A stop either fixes it on a given monster rectangle or rolls a bonus from
 * GameBalancing_StickerSpinBonuses and grants it to the player at once. Drawing then shows the
 * monster, a coin or uncut-dice icon, or the bonus rectangle, with a count or caption underneath
 * whose offset comes from the lerper.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PixelDice.StickerCollectionScreen.TradeUp
{
    class TradeUpMonsterSpinner : GameObject
    {
        LerpHandler_Float lerper;

        public bool IsSpinning;
        float Timer;
        int NumberOfBonusItems;
        bool RewardIsUncutDice;
        bool RewardIsCoins;
        string RewardType;
        bool DrawHUDSheet;
        public TradeUpMonsterSpinner(int Index)
        {
            DrawHUDSheet = false;
            RewardType = " ";
            RewardIsUncutDice = false;
            RewardIsCoins = false;
            NumberOfBonusItems = 0;

            SetAlpha(true, 0.1f, 0.5f, 0.5f);
            IsSpinning = true;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1024, 1024, 3f);

            scale = 6;

            float Height = 400;

            // Spinners 0, 1 and 2 sit at 30%, 50% and 70% of the reference screen width, at height
            // 400. Any other index keeps the default location.
            if (Index == 0) { vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.3f, Height); }
            else if (Index == 1) { vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Height); }
            else if (Index == 2) { vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.7f, Height); }
        }

        public void UpdateTradeUpMonsterSpinner(float DeltaTime, List<int> IDs_ForThieTeir)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            UpdateColours(DeltaTime);

            if (IsSpinning)
            {
                UpdateSpin(DeltaTime, IDs_ForThieTeir);
            }
        }

        public void SetStoppedWithMonster(Rectangle rec)
        {
            lerper.SetLerp(false, 0, 0, 3f);
            IsSpinning = false;
            DrawRect = rec;
            // Shifts the source rectangle one sprite width plus one pixel left of the monster's
            // stored rectangle. UpdateSpin applies the same shift, so spinning and stopped frames
            // match.
            DrawRect.X -= rec.Width + 1;
            SetDrawOriginToCentre();
            SetAlpha(true, 0.1f, 1f, 1f);
            RewardType = SEngine.Localization.Localization.GetText(2015);
        }
        public void StopWithBonus(Player localplayer)
        {
            lerper.SetLerp(false, 0, 0, 3f);
            SetAlpha(true, 0.4f, 0.5f, 1f);
            IsSpinning = false;


            ShopButtonType sbt;
            bool uncutdice;
            bool coins;
            // Returns how many items to grant and, through the out values, which kind. Coins are
            // checked before uncut dice, and the shop type is consulted only when both flags are
            // false.
            NumberOfBonusItems = GameBalancing_StickerSpinBonuses.GetStickerBonus(out sbt, out uncutdice, out coins);
           
            if (NumberOfBonusItems == 0)
            {
                RewardType = SEngine.Localization.Localization.GetText(2016);
            }
            else
            {
                if (coins)
                {
                    RewardType = " ";
                    RewardIsCoins = true;
                    // Rewards are added to the player here, at the moment the spinner stops, not
                    // when it is drawn.
                    localplayer.AddOrRemoveCoins(NumberOfBonusItems);
                }
                else if (uncutdice)
                {
                    RewardIsUncutDice = true;
                    RewardType = " ";
                    UncutDice.AddUncutDice(NumberOfBonusItems, localplayer);
                }
                else
                {
                    if(sbt== ShopButtonType.PheonixUp)
                    {
                        RewardType = " ";
                        Player.ShopItems_PhoenixUpItemsStored += NumberOfBonusItems;
                        DrawRect = PheonixUp.DrawRectangle;
                        DrawHUDSheet = true;
                    }
                }
            }
        }

        void UpdateSpin(float DeltaTime, List<int> IDs_ForThieTeir)
        {
            Timer += DeltaTime;
            // A while loop lets a long frame still advance in whole 0.05 s steps. For example, a
            // DeltaTime of 0.12 picks twice and leaves 0.02 for the next frame; only the last pick
            // is seen.
            while (Timer > 0.05f)
            {
                //set to monster
                Timer -= 0.05f;
                int MonsterType = Game1.Rnd.Next(0, IDs_ForThieTeir.Count());

                DrawRect = MonsterData.monstersdataobjects[IDs_ForThieTeir[MonsterType]].DrawRectangle;
                DrawRect.X -= DrawRect.Width + 1;
                SetDrawOriginToCentre();
            }
        }
            public void DrawMonsterSpinner(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Coins coin,UncutDice uncutdice, SpriteFont GameFont,Texture2D HUDSheet)
        {
            bool drawmonster = true;

            if (!IsSpinning)
            {
                if (RewardIsUncutDice)
                {
                    uncutdice.vLocation = vLocation;
                    uncutdice.scale = 4;
                    uncutdice.DrawUncutDice(pointspritebatch, Vector2.Zero, SpriteSheet,false);
                    // The coin and uncut-dice objects are shared by all spinners, so each spinner
                    // repositions and rescales them just before its own draw.
                    drawmonster = false;
                }
               else if (RewardIsCoins)
                {
                    coin.vLocation = vLocation;
                    coin.scale = 10;
                    coin.SetDrawOriginToCentre();
                    coin.DrawCoins(pointspritebatch, SpriteSheet, true);
                    drawmonster = false;
                }

                // The text sits 150 units below the spinner plus the lerper offset. A non-zero
                // count shows "X n"; otherwise the caption set on stop is shown, such as text 2015
                // for a monster.
                if (NumberOfBonusItems != 0) { TextFunctions.DrawJustifiedText("X " + NumberOfBonusItems, 5, vLocation + new Vector2(0, 30 + 120+lerper.Value), Color.Goldenrod, 1, GameFont, pointspritebatch, true,false); }
                else
                {
                    TextFunctions.DrawJustifiedText(RewardType, 5, vLocation + new Vector2(0, 30 + 120 + lerper.Value), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
                }
            }

            if (drawmonster)
            {
                Draw(pointspritebatch, SpriteSheet);
            }
        }
    }
}
