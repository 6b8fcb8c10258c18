/*
 * Cycles through four pages of player statistics, fading each out and the next in.
 * UpdateStatsViewer holds a page for just over three seconds, then fades it out, switches
 * StatsMode and fades back in. It does this with the alpha fade inherited from GameObject.
 * DrawStatsPage draws the lines of the current page with that alpha. SetUpStatsViewer restarts the
 * cycle at a random page.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Input.Touch;

using SEngine;
using SEngine.Localization;

using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Media;


namespace PixelDice
{
    class StatsCycler : GameObject
    {
        /// <summary>
        /// Seconds the current page has been shown, reset at each page change.
        /// </summary>
        float StatsTimer;
        /// <summary>
        /// Index of the page DrawStatsPage draws, from 0 to StatPages.
        /// </summary>
        int StatsMode;
        float StatsPageHoldTime = 3;


        int StatPages = 3;//holds how many pages there are, 1 less than there actually is
        public void SetUpStatsViewer()
        {
            // Next's upper bound is exclusive, so the first page is 0, 1 or 2, never the last.
            StatsMode = Game1.Rnd.Next(0, StatPages);
            StatsTimer = 0;
            Fadingfornextpage = false;                
        }
        bool Fadingfornextpage = false;

        float blendTime = 0.3f;
        public void UpdateStatsViewer(float DeltaTime, Lerp_OffsetManager panon = null)
        {
            bool timerActive = true;

            // While a pan is supplied and still moving, nothing updates: not the colours, the
            // timer or the page.
            if (panon != null)
            {
               if (!panon.IsLerpComplete())
               {
                    timerActive = false;
               }
            }

            if (timerActive)
            {

            // UpdateColours advances the fade started by SetAlpha; the page swap below waits for
            // it to bring fAlpha to exactly 0.
            UpdateColours(DeltaTime);
            if (Fadingfornextpage)
            {
                if (fAlpha == 0)
                {
                    Fadingfornextpage = false;
                    // With the text fully faded out, the page advances and a fade back in starts,
                    // so the new page appears through the fade.
                    SetAlpha(true, blendTime, 0, 1);
                    StatsTimer = 0;
                    StatsMode++;

                    //loop through all stats again
                    if(StatsMode> StatPages)
                    {
                        // StatsMode runs 0, 1, 2, 3 and back to 0, so four pages cycle.
                        StatsMode = 0;
                    }
                }

            }
            else
            {
                StatsTimer += DeltaTime;
                // Once more than 3 seconds have passed the fade-out starts; with Fadingfornextpage
                // set, this branch stops adding time until the swap.
                if (StatsTimer > StatsPageHoldTime && !Fadingfornextpage)
                {
                    Fadingfornextpage = true;
                    SetAlpha(true, blendTime, 0, 0);
                }
            }

            }
        }
        public void DrawStatsPage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Player localplayer)
        {
            // Lines start at half the reference width and Y 650, 30 apart, so a three-line page
            // fills 650, 680 and 710; fAlpha makes the text follow the page fade.
            Vector2 StartingPoint = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 650) + Offset;
            Vector2 AddToPoint = new Vector2(0, 30); int count = 0;
            if (StatsMode == 0)
            {
                 SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(953) + Player.LevelsPlayed, 3, StartingPoint + AddToPoint * count, Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false); count++;
                 SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(954) + Player.MonstersSeen, 3, StartingPoint + AddToPoint * count, Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false); count++;
                 SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(955) + Player.MonstersCaught_AllTimeCount, 3, StartingPoint + AddToPoint * count, Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false); count++;
            }
            else if(StatsMode==1)
            {
                // Unlike the other pages, this one reads stats from the localplayer instance
                // rather than static Player fields.
                SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(952) + localplayer.Stat_TotalDiceRolled, 3, StartingPoint + AddToPoint * count, Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false); count++;
                SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(957) + localplayer.Stat_TimesDied, 3, StartingPoint + AddToPoint * count, Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false); count++;
                SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(958) + localplayer.Stat_TotalEnemiesKilled, 3, StartingPoint + AddToPoint * count, Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false); count++;
            }
            else if (StatsMode == 2)
            {
                SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(959) + Player.Stat_UniqueDaysLoggedIn, 3, StartingPoint + AddToPoint * count, Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false); count++;
                SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(960) + Player.Stat_AllTime_MultiplayerGamesWon, 3, StartingPoint + AddToPoint * count, Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false); count++;
                SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(961) + Player.Stat_AllTime_MultiplayerGamesLost, 3, StartingPoint + AddToPoint * count, Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false); count++;

            }
            else if (StatsMode == 3)
            {
                // The last page shows two lines.
                SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(962) + Player.Stat_HighestAttackValue, 3, StartingPoint + AddToPoint * count, Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false); count++;
                SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(963) + Player.UniqueMonstersCaught, 3, StartingPoint + AddToPoint * count, Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false); count++;

            }

        }


    }
}
