/*
 * Shows the player's quest rank as a badge icon, a rank title, an optional prestige line and a
 * quest count, all sliding in horizontally. Ranks repeat in a loop of five: the times ranked up
 * modulo 5 selects the icon and title, and each full loop adds one prestige. RankUpOverLay
 * replaces the instance after a rank-up so the display shows the new rank.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization; 

namespace PixelDice.ShopInterirors.QuestsUI
{
    class QuestRank:GameObject
    {
        /// <summary>
        /// Quests needed per rank and ranks per loop. RankUpOverLay and QuestProgessometer use the
        /// literal 100 themselves.
        /// </summary>
        static internal int QuestsPerRank = 100;
        static internal int RanksPerLoop = 5; 

        int NumberOfRanksAchieved;

        public int Prestige;

        LerpHandler_Float lerper;
        string RankString;
        string PrestigeString;
        int MissionsComplete; 

        /// <summary>
        /// Callers pass completed quests as the first argument and the times ranked up as the
        /// second. For example, TimesRank 7 gives ForRank 2 and Prestige 1.
        /// </summary>
        public QuestRank(int _NumberOfRanksAchived, int TimesRank)
        {
            int ForRank = TimesRank % RanksPerLoop;

            NumberOfRanksAchieved = _NumberOfRanksAchived;

            Prestige =(int) Math.Floor((float)TimesRank / 5);

            // Example with 1234 quests: 1234 % 500 gives 234, 1234 - 234 gives 1000, then /100
            // gives 10 and % 5 gives 0.
            MissionsComplete = NumberOfRanksAchieved % (QuestsPerRank * RanksPerLoop);
            NumberOfRanksAchieved = NumberOfRanksAchieved - MissionsComplete;
            NumberOfRanksAchieved = NumberOfRanksAchieved / 100;
            NumberOfRanksAchieved %= RanksPerLoop;

            // ForRank is TimesRank % 5, so for non-negative values it always falls in the 0–4
            // cases of GetRankRect and getRankString.
            DrawRect = GetRankRect(ForRank);
            SetDrawOriginToCentre();
            // Bottom-centre origin, so the icon rests on vLocation whatever its height.
            DrawOrigin.Y = DrawRect.Height;

            lerper = new LerpHandler_Float();
            // Slides in from 1024 units to the right and settles at 0.
            lerper.SetLerp(true, 0,1024 ,3f);

            scale = 8f;

            RankString = getRankString(ForRank, out PrestigeString, Prestige);
        }

        public void UpdateQuestRank(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void Exit()
        {
            // Slides the badge back out to the right.
            lerper.SetLerp(false, 1024, 0, 3f);
        }


        /// <summary>
        /// Rank values outside 0–4 return " ". The prestige text is only set when PrestigeInt is
        /// above 0, otherwise it stays " ".
        /// </summary>
        public string getRankString(int _NumberOfRanksAchieved, out string _Prestige, int PrestigeInt)
        {
            _Prestige = " ";
            string Text = " ";
            switch (_NumberOfRanksAchieved)
            {
                case 0:
                    {
                        Text = Localization.GetText(2415);
                        break;
                    }
                case 1:
                    {
                        Text = Localization.GetText(2416);
                        break;
                    }
                case 2:
                    {
                        Text = Localization.GetText(2417);
                        break;
                    }
                case 3:
                    {
                        Text = Localization.GetText(2418);
                        break;
                    }
                case 4:
                    {
                        Text = Localization.GetText(2419);
                        break;
                    }
            }

            if (PrestigeInt > 0)
            {
                _Prestige = "Prestige " + PrestigeInt;
            }

            return Text;
        }
        /// <summary>
        /// Returns the source rectangle for the rank's icon on the sprite sheet. Any rank outside
        /// 0–4 gets a 1×1 rectangle at the origin.
        /// </summary>
        public Rectangle GetRankRect(int Rank)
        {
            Rectangle Rect = new Rectangle(0, 0, 1, 1);
            switch (Rank)
            {
                case 0:
                    {
                        Rect = new Rectangle(1002, 868, 13, 10);
                        break;
                    }
                case 1:
                    {
                        Rect = new Rectangle(1002, 853, 13, 14);
                        break;
                    }
                case 2:
                    {
                        Rect = new Rectangle(1002, 834, 13, 18);
                        break;
                    }
                case 3:
                    {
                        Rect = new Rectangle(988, 856, 13, 18);
                        break;
                    }
                case 4:
                    {
                        Rect = new Rectangle(989, 845, 11, 10);
                        break;
                    }
            }

            return Rect;
        }

        /// <summary>
        /// Every line shares the lerper's horizontal offset. The lines are stacked at 0, 20, 50 and
        /// 90 below the anchor, with the quest count at the bottom.
        /// </summary>
        public void DrawQuestRank(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset,SpriteFont GameFont)
        {
            TextFunctions.DrawJustifiedText("Quests: " + Player.NumberOfQuestsCompleted, 3, vLocation + Offset + new Vector2(lerper.Value, 90),
                Color.White, 0.7f, GameFont, pointspritebatch, true, true);

            Draw(pointspritebatch, SpriteSheet, vLocation+Offset + new Vector2(lerper.Value, 0), 
                scale, 0, true);

            TextFunctions.DrawJustifiedText(RankString, 3, vLocation + Offset + new Vector2(lerper.Value, 20),
                Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);

            TextFunctions.DrawJustifiedText(PrestigeString, 3, vLocation + Offset + new Vector2(lerper.Value, 50),
                Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
        }
    }
}
