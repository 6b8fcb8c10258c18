/*
 * Holds one row of a column table and draws it cell by cell, serving both purchase rows (Buy or
 * Learn buttons, coin or uncut-dice icons) and leaderboard rows (rank, skill and score text). One
 * of the two Create methods lays the row out first: column centres from the widths and a row
 * centre from the index. Each frame UpdateTableEntry animates the icon and hit-tests taps on the
 * third column, and UpdateAlpha sets a fade from the row's screen height. DrawTableEntry then
 * draws borders, text, icons and the button, choosing content by entry kind and column index.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class Table_Entry : GameObject
    {

        float[] Positions;
        /// <summary>
        /// Row centre in unscaled units: Index * RowHeight + RowHeight / 2, so row 2 with a height
        /// of 80 sits at 200. Drawing and hit-testing scale it by the screen multiplier;
        /// UpdateAlpha uses it unscaled.
        /// </summary>
        public float VerticalLocation = 0;
        float rowHeight;
        /// <summary>
        /// The caller's array itself, not a copy; XPositions is worked out from it only at
        /// creation, so later edits to the array change box widths but not column centres.
        /// </summary>
        float[] widths;
        float[] XPositions;

        UncutDice uncutdice;

        Coins coin; 


        public TableEntryType entrytype;

        bool UsingUncutDice = false;
        bool UsingCoin = false; 

        /// <summary>
        /// Fade factor set by UpdateAlpha and multiplied into the box and most text alphas; at 0 or
        /// below DrawTableEntry draws nothing for the row.
        /// </summary>
        float OverrideAlpha = 1;

        string DescTop;
        string DescMid;
        string DescBottom;


        /// <summary>
        /// False greys the fill, dims text drawn with the row Alpha to 0.4, and turns the column-2
        /// button red with &gt;&gt;.
        /// </summary>
        public bool CanBuy; 

        public void CreateIAPTableEntry(int Columns, float [] Widths, TableEntryType entry, int Index, float RowHeight, string _DescTop, string _DescMid, string _DescBottom, bool _CanBuy, SpriteFont GameFont)
        {

            DescTop = _DescTop;
            DescMid = _DescMid;
            DescBottom = _DescBottom;

            CanBuy = _CanBuy;

            UsingCoin = false;
            UsingUncutDice = false; 


            VerticalLocation = Index * RowHeight;
            VerticalLocation += (RowHeight * 0.5f);

            rowHeight = RowHeight;

            widths = Widths; 


            XPositions = new float[Widths.Length];


            float TotalWidthToBeDrawn = 0;


            // Each centre is the total width of earlier columns plus half its own: widths {100,
            // 200, 150} give centres {50, 200, 375}.
            for (int i = 0; i < widths.Length; i++)
            {
                XPositions[i] = TotalWidthToBeDrawn + (widths[i] * 0.5f);
                TotalWidthToBeDrawn += widths[i];
            }


            entrytype = entry;


            // Gold levels 1 to 5 get an animated coin icon and pack levels 1 to 6 an uncut die;
            // other kinds get neither, and since both flags were cleared above, a reused entry
            // drops any earlier icon.
            if ((entrytype == TableEntryType.Gold_FromUncutDice_Lvl1) || (entrytype == TableEntryType.Gold_FromUncutDice_Lvl2)
                || (entrytype == TableEntryType.Gold_FromUncutDice_Lvl3) || (entrytype == TableEntryType.Gold_FromUncutDice_Lvl4) || (entrytype == TableEntryType.Gold_FromUncutDice_Lvl5))
            {
                UsingCoin = true;
                coin = new Coins(0);
                coin.SetUpStaticCoin(); 
                coin.scale = 4 * SEngine.Sengine.UltraWideSreenDownardsMultiplier; 
            }

            if (entrytype == TableEntryType.UncutDice_Pack_Lvl1 || entrytype == TableEntryType.UncutDice_Pack_Lvl2 || entrytype == TableEntryType.UncutDice_Pack_Lvl3
                || entrytype == TableEntryType.UncutDice_Pack_Lvl4 || entrytype == TableEntryType.UncutDice_Pack_Lvl5 || entrytype == TableEntryType.UncutDice_Pack_Lvl6)
            {
                UsingUncutDice = true;
                uncutdice = new UncutDice(); 
                uncutdice.SetUpUncutDice();
                uncutdice.scale = SEngine.Sengine.UltraWideSreenDownardsMultiplier * 1.4f;
                
            }


            // Passed by reference, so the stored strings are whatever the check leaves in them for
            // GameFont.
            TextFunctions.CheckCharactersArOK(ref DescTop, GameFont);
            TextFunctions.CheckCharactersArOK(ref DescMid, GameFont);
            TextFunctions.CheckCharactersArOK(ref DescBottom, GameFont);


        }





        /// <summary>
        /// Same layout as CreateIAPTableEntry but with no icon and CanBuy forced false, which greys
        /// the fill of any row DrawBox doesn't recolour later.
        /// </summary>
        public void CreateHighScoreTableEntry(int Columns, float[] Widths, TableEntryType entry, int Index, float RowHeight, string _DescTop, string _DescMid, string _DescBottom, SpriteFont GameFont)
        {
            OverrideAlpha = 1;

            DescTop = _DescTop;
            DescMid = _DescMid;
            DescBottom = _DescBottom;

            CanBuy = false;

            UsingCoin = false;
            UsingUncutDice = false;


            VerticalLocation = Index * RowHeight;
            VerticalLocation += (RowHeight * 0.5f);

            rowHeight = RowHeight;

            widths = Widths;


            XPositions = new float[Widths.Length];


            float TotalWidthToBeDrawn = 0;


            for (int i = 0; i < widths.Length; i++)
            {
                XPositions[i] = TotalWidthToBeDrawn + (widths[i] * 0.5f);
                TotalWidthToBeDrawn += widths[i];
            }


            entrytype = entry;


            TextFunctions.CheckCharactersArOK(ref DescTop, GameFont);
            TextFunctions.CheckCharactersArOK(ref DescMid, GameFont);
            TextFunctions.CheckCharactersArOK(ref DescBottom, GameFont);


        }


        /// <summary>
        /// Returns true when any tap lands in this row's column-2 cell; needs at least three
        /// columns, since it indexes XPositions[2] and widths[2].
        /// </summary>
        public bool UpdateTableEntry(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 TableOrigin)
        {
            bool PressedButton = false; 

            if (UsingUncutDice)
            {
                uncutdice.UpdateUncutDice(DeltaTime);
            }
            else
            if (UsingCoin)
            {
                coin.UpdateCoinAnimation(DeltaTime);
            }


            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                // Slots with X of 0 or less count as empty, not as taps.
                if (MultiTouchTapArray[i].X > 0)
                {
                    // Once one tap hits, the remaining taps aren't tested.
                    if (!PressedButton)
                    {
                        // The hit box is the whole cell of column 2, with VerticalLocation scaled
                        // by the screen multiplier in the same way DrawTableEntry scales it, so the
                        // hit box and the drawn box line up.
                        PressedButton = MathStuff.CheckPointCollision(true, TableOrigin + new Vector2(XPositions[2], VerticalLocation * SEngine.Sengine.UltraWideSreenDownardsMultiplier), 1, widths[2], rowHeight, MultiTouchTapArray[i]);
                        if (PressedButton)
                        {
                            PressedButton = true;
                        }
                    }
                }
            }



            return PressedButton; 


            
        }

        /// <summary>
        /// Fades the row as its screen Y (Origin.Y + VerticalLocation) goes from MinAlphaStart down
        /// to MinAlphaEnd. With start 200 and end 100, Y 150 gives 1 + (150 - 200) / 100 = 0.5;
        /// below 100 it is 0, at 200 or more it is 1.
        /// </summary>
        public void UpdateAlpha(Vector2 Origin, float MinAlphaStart = 0, float MinAlphaEnd = 0)
        {
            if (Origin.Y + VerticalLocation < MinAlphaEnd)
            {
                OverrideAlpha = 0;
            } else
            if (Origin.Y + VerticalLocation < MinAlphaStart)
            {
                // Reached only when MinAlphaEnd <= Y < MinAlphaStart, so the divisor is positive;
                // with equal or reversed limits this branch never runs and the row is either
                // hidden or fully shown.
                OverrideAlpha = 1 + ((Origin.Y + VerticalLocation - MinAlphaStart) / (MinAlphaStart - MinAlphaEnd));
            } else
            {
                OverrideAlpha = 1;
            }

        }





        public void DrawTableEntry(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Origin, SpriteFont GameFont)
        {

            if (OverrideAlpha > 0)
            {

                for (int i = 0; i < XPositions.Length; i++)
                {
                    // Only the vertical offset is scaled, matching the hit box in
                    // UpdateTableEntry.
                    Vector2 BoxLocation = Origin + new Vector2(XPositions[i], (VerticalLocation) * SEngine.Sengine.UltraWideSreenDownardsMultiplier);


                    //draw border


                    DrawBox(pointspritebatch, SpriteSheet, BoxLocation, widths[i], rowHeight, false, false);

                   

                    if (i == 0)
                    {

                        // Column 0 text for leaderboard kinds; the player's own row is goldenrod
                        // and pulses with a shared flash value.
                        if (entrytype == TableEntryType.Leaderboard || entrytype == TableEntryType.LeaderboardSelf || entrytype == TableEntryType.LeaderboardMainHeading || entrytype == TableEntryType.LeaderboardHeading)
                        {
                            Microsoft.Xna.Framework.Color TextColour = Color.White;
                            float FlashingAlpha = 1;
                            if (entrytype == TableEntryType.LeaderboardSelf)
                            {
                                TextColour = Color.Goldenrod;
                                FlashingAlpha = CharacterSelect.FastFlashingLessExtreme.fRed;
                            }


                            SEngine.TextFunctions.DrawJustifiedText(DescTop, 3f, BoxLocation - new Vector2(0, -2), TextColour, OverrideAlpha * FlashingAlpha, GameFont, pointspritebatch);

                        }


                    }


                    // Rank-up rows stack three lines around the box centre with no column check,
                    // so they are drawn in every column's box.
                    if (entrytype == TableEntryType.Leaderboard_RankUp)
                    {
                        SEngine.TextFunctions.DrawJustifiedText(DescTop, 3f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, BoxLocation - new Vector2(0, 25f * SEngine.Sengine.UltraWideSreenUpwardsMultiplier), Color.White, OverrideAlpha, GameFont, pointspritebatch);
                        SEngine.TextFunctions.DrawJustifiedText(DescMid, 3f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, BoxLocation - new Vector2(0, -2), Color.White, OverrideAlpha, GameFont, pointspritebatch);
                        SEngine.TextFunctions.DrawJustifiedText(DescBottom, 3f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, BoxLocation - new Vector2(0, -27f * SEngine.Sengine.UltraWideSreenUpwardsMultiplier), Color.White, OverrideAlpha, GameFont, pointspritebatch);
                    }

                    if (UsingUncutDice)
                    {
                        if (i == 0)
                        {
                            uncutdice.DrawUncutDice(pointspritebatch, BoxLocation, SpriteSheet);
                        }
                    }
                    else
                    if (UsingCoin)
                    {
                        if (i == 0)
                        {
                            // Lowered from the box centre by half the coin's scaled frame height.
                            coin.vLocation = BoxLocation + new Vector2(0, coin.scale * coin.DrawRect.Height * 0.5f);
                            coin.DrawCoins(pointspritebatch, SpriteSheet, true);
                        }
                   
                    }
                    // Row alpha for column 1 and the leaderboard text in column 2: 0.4 when not
                    // buyable, forced to 1 for the heading, replaced by the flash value on the
                    // player's row, then scaled by OverrideAlpha. A plain leaderboard row, built
                    // with CanBuy false, draws at 0.4 times the fade.
                    float Alpha = 1;
                    if (!CanBuy)
                    {
                        Alpha = 0.4f;
                    }

                    if (entrytype == TableEntryType.LeaderboardHeading)
                    {

                        Alpha = 1;
                    }




                    if (entrytype == TableEntryType.LeaderboardSelf)
                    {
                         Alpha = CharacterSelect.FastFlashingLessExtreme.fRed; 
                    }

                    Alpha *= OverrideAlpha;

                    if (i == 1)
                    {
                        Microsoft.Xna.Framework.Color TextColour = Color.White;
                        if (entrytype == TableEntryType.LeaderboardSelf)
                        {
                            TextColour = Color.Goldenrod;
                        }
                        // On the player's row, DescMid shows steadily only when DescBottom equals
                        // the trophy count as text; otherwise DescMid and the localized out-of
                        // text cross-fade, alphas a and 1 - a summing to the row alpha.
                        if (DescBottom == ("" + Player.TrophyDiceCount) || entrytype != TableEntryType.LeaderboardSelf)
                        {
                            SEngine.TextFunctions.DrawJustifiedText(DescMid, 3f, BoxLocation - new Vector2(0, -2), TextColour, Alpha, GameFont, pointspritebatch);
                        }
                        else
                        {
                            SEngine.TextFunctions.DrawJustifiedText(DescMid, 3f, BoxLocation - new Vector2(0, -2), TextColour, Alpha * CharacterSelect.SuperSlowCyclingAlpha.fAlpha, GameFont, pointspritebatch);
                            SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText((int)StringID.outOf), 3f, BoxLocation - new Vector2(0, -2), TextColour, Alpha * (1 - CharacterSelect.SuperSlowCyclingAlpha.fAlpha), GameFont, pointspritebatch);
                          
                        }
                    }

                    // Column 2 holds the score on leaderboard rows, Skill over Score on the
                    // heading, and otherwise the purchase button: green with Buy for uncut-dice
                    // packs or Learn for other buyable rows, red with >> when CanBuy is false.
                    if (i == 2)
                    {

                        if (entrytype == TableEntryType.Leaderboard || entrytype == TableEntryType.LeaderboardSelf || entrytype == TableEntryType.LeaderboardMainHeading)
                        {
                            Microsoft.Xna.Framework.Color TextColour = Color.White;
                            if (entrytype == TableEntryType.LeaderboardSelf)
                            {
                                TextColour = Color.Goldenrod;
                            }

                            SEngine.TextFunctions.DrawJustifiedText(DescBottom, 3f, BoxLocation - new Vector2(0, -2), TextColour , Alpha, GameFont, pointspritebatch);

                        } else
                        if (entrytype == TableEntryType.LeaderboardHeading)
                        {
                            SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText((int)StringID.Skill), 3f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, BoxLocation - new Vector2(0, 10f * SEngine.Sengine.UltraWideSreenUpwardsMultiplier), Color.White, Alpha, GameFont, pointspritebatch);
                            SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText((int)StringID.Score), 3f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, BoxLocation - new Vector2(0, -15f * SEngine.Sengine.UltraWideSreenUpwardsMultiplier), Color.White, Alpha, GameFont, pointspritebatch);
                        }
                        else
                        if (CanBuy)
                        {


                            // The button sits inside the cell, 20 narrower and 30 shorter.
                            DrawBox(pointspritebatch, SpriteSheet, BoxLocation, widths[i] - 20, rowHeight - 30, true, false);


                            if (UsingUncutDice)
                            {
                                SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText((int)StringID.IAP_Buy), 3f, BoxLocation - new Vector2(0, -2), Color.White, CharacterSelect.FastFlashingForSelect.fRed, GameFont, pointspritebatch);
                            }
                            else
                            {
                                SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText((int)StringID.Learn), 3f, BoxLocation - new Vector2(0, -2), Color.White, CharacterSelect.FastFlashingForSelect.fRed, GameFont, pointspritebatch);
                            }
                            
                        } 
                        else
                        {
                            DrawBox(pointspritebatch, SpriteSheet, BoxLocation, widths[i] - 20, rowHeight - 30, true, true);
                            SEngine.TextFunctions.DrawJustifiedText(">>", 3f, BoxLocation - new Vector2(0, -2), Color.White, CharacterSelect.FastFlashingForSelect.fRed, GameFont, pointspritebatch);
                        }
                    }


                }

            }


        }


        /// <summary>
        /// Draws a cell as two rects at one location: a border rect 4 smaller than the given size,
        /// then a fill 8 smaller, so the border colour shows around the fill. The border is light
        /// sky blue for leaderboard, rank-up and heading kinds, goldenrod for the player's row and
        /// purchase rows.
        /// </summary>
        void DrawBox(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Location, float Width, float Height, bool IsButton, bool Error)
        {
            if (entrytype == TableEntryType.Leaderboard || entrytype == TableEntryType.Leaderboard_RankUp || entrytype == TableEntryType.LeaderboardHeading || entrytype == TableEntryType.LeaderboardMainHeading)
            {
                Draw(pointspritebatch, SpriteSheet, Location,
                    new Vector2(Width - 4, Height - 4), 0, true, Game1.WhitePixelRect, OverrideAlpha, Color.LightSkyBlue, new Vector2(0.5f, 0.5f));
            } else
            if (entrytype == TableEntryType.LeaderboardSelf)
            {
                Draw(pointspritebatch, SpriteSheet, Location,
                    new Vector2(Width - 4, Height - 4), 0, true, Game1.WhitePixelRect, OverrideAlpha, Color.Goldenrod, new Vector2(0.5f, 0.5f));
            } else
            {
                Draw(pointspritebatch, SpriteSheet, Location,
                    new Vector2(Width - 4, Height - 4), 0, true, Game1.WhitePixelRect, OverrideAlpha, Color.Goldenrod, new Vector2(0.5f, 0.5f));
            }

            // Fill checks run in order and later ones win: muted blue by default, grey when not
            // buyable, green for a button, red for an error, green for the player's row, dark blue
            // for headings and rank-up rows. So a non-buyable purchase button ends red, while a
            // plain leaderboard row stays grey.
            Microsoft.Xna.Framework.Color Colour = new Microsoft.Xna.Framework.Color(0.3f, 0.3f, 0.5f);
            if (!CanBuy)
            {
                Colour = new Microsoft.Xna.Framework.Color(0.2f, 0.2f, 0.2f);
            }

            if (IsButton)
            {
                Colour = new Microsoft.Xna.Framework.Color(0.1f, 0.4f, 0.1f);
            }
            if (Error)
            {
                Colour = new Microsoft.Xna.Framework.Color(0.5f, 0.1f, 0.1f);
            }
            if (entrytype == TableEntryType.LeaderboardSelf)
            {
                Colour = new Microsoft.Xna.Framework.Color(0.1f, 0.4f, 0.1f);
            }

            if (entrytype == TableEntryType.LeaderboardHeading || entrytype == TableEntryType.Leaderboard_RankUp || entrytype == TableEntryType.LeaderboardMainHeading)
            {
                Colour = new Microsoft.Xna.Framework.Color(0.1f, 0.1f, 0.4f);
            } 

          

            Draw(pointspritebatch, SpriteSheet, Location,
                     new Vector2(Width - 8, Height - 8), 0, true, Game1.WhitePixelRect, OverrideAlpha, Colour, new Vector2(0.5f, 0.5f));
        }












    }
}
