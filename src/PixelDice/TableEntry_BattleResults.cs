/*
 * Represents one row of the battle-results table, either a heading row or a battle entry drawn
 * across five columns. The first instance fills the shared statics (column widths, revenge icon
 * and battle icon rectangle), so at least one entry must be built before DrawTableHeading or
 * DrawTableBattleRandomOpponent runs. Entry rows create scaled sprites for the player's hero and
 * the enemy hero, and they are marked as revenge when the trophy dice lost exceed the threshold.
 * Update fades the row by scrollbar position and hit-tests a tap against columns 3 and 4. The draw
 * methods find each column's centre by walking half-widths, using the same Widths as the hit
 * tests.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.PVP_Mode;

namespace PixelDice
{
    class TableEntry_BattleResults : GameObject
    {
        /// <summary>
        /// MainHeading and OpponentHeading rows hold only a label; every other value is a battle
        /// entry row.
        /// </summary>
        Table_NattleResults_HaedingType heading;

        Hero hero, EnemyHero;
        string CharacterName;

        /// <summary>
        /// Sets each row's vertical spacing and cell height, and caps the hero sprite size in
        /// SetUpHero.
        /// </summary>
        public float RowHeight = 75;
        bool NewEntry;
        /// <summary>
        /// A positive value is dice lost and shows as "-n", a negative value is dice gained and
        /// shows as "+n", and zero shows as a grey "+0".
        /// </summary>
        int TrophyDiceImpact;
        bool Revenge;
        /// <summary>
        /// The outer cell is shrunk by this value and the inner cell by twice it, which leaves a
        /// 2-unit border on each side.
        /// </summary>
        static float EdgeBuffer = 4;

        int VerticalID;

        public PixelDice.PVP_Mode.PVPBattleRecord_WithTime MasterPvPBattleRecord;

        /// <summary>
        /// Shared by all rows and filled once by the first constructor; the sum of the five widths
        /// is 800.
        /// </summary>
        static float[] Widths;
        static GameObject R_RevengeIcon;
        static Rectangle B_BattleRect;
        /// <summary>
        /// Moves two-line text 14 units up and down from a cell centre.
        /// </summary>
        static Vector2 LineOffset = new Vector2(0, 14);
        static float HeadingHeight = 100;
        /// <summary>
        /// The vertical position of the random-opponent button drawn by
        /// DrawTableBattleRandomOpponent.
        /// </summary>
        internal static float RandomEnemyButtonHeight = 80;

        public TableEntry_BattleResults(int ID, int HeroIndex, string HeroName, bool _BattleWon, int DiceLost, Table_NattleResults_HaedingType _heading, bool _NewEntry, int EnemyHeroIndex)
        {
            NewEntry = _NewEntry;

            // The row centre: ID 2 gives 2 * 75 + 37.5 = 187.5.
            vLocation.Y = (ID * RowHeight) + (RowHeight * 0.5f);

            Revenge = false;
            // Only the first instance gets here, so the shared statics are set up once.
            if (R_RevengeIcon == null)
            {
                R_RevengeIcon = new GameObject();
                R_RevengeIcon.DrawRect = new Rectangle(378, 38, 9, 9);
                // Sits directly to the right of the revenge icon with a 1-pixel gap: X = 378 + 9 +
                // 1 = 388, with the same Y and the same 9x9 size.
                B_BattleRect = new Rectangle(R_RevengeIcon.DrawRect.X + R_RevengeIcon.DrawRect.Width + 1, R_RevengeIcon.DrawRect.Y, R_RevengeIcon.DrawRect.Width, R_RevengeIcon.DrawRect.Height);
                R_RevengeIcon.SetDrawOriginToCentre();
                R_RevengeIcon.scale = 4;

                Widths = new float[5];
                Widths[0] = 100;
                Widths[1] = 300;
                Widths[2] = 100;
                Widths[3] = 200;
                Widths[4] = 100;
            }

            VerticalID = ID;
            heading = _heading;

            if (heading == Table_NattleResults_HaedingType.MainHeading)
            {
                // Heading rows create no hero sprites, and DrawTableEntry draws nothing for them,
                // so the null heroes are never touched.
                CharacterName = SEngine.Localization.Localization.GetText(60);
            }
            else if(heading == Table_NattleResults_HaedingType.OpponentHeading)
            {
                CharacterName = SEngine.Localization.Localization.GetText(61);
            }
            else
            {
                CharacterName = HeroName;

                SetUpHero(ref hero, HeroIndex);
               
                SetUpHero(ref EnemyHero, EnemyHeroIndex);

                // Shrinks the heroes further after SetUpHero: a capped scale of 2.9 becomes 2.03.
                hero.scale*=0.7f;
                EnemyHero.scale *= 0.7f;

                EnemyHero.IsOpponnet = true;

                TrophyDiceImpact = DiceLost;
                // Revenge needs dice lost strictly above the threshold; equal to it does not
                // count.
                if (TrophyDiceImpact > PVPBattleRecord_Manager.RevengeBattleThreshold)
                {
                    Revenge = true;
                }
            }

            DrawRect = Game1.WhitePixelRect;
            SetDrawOriginToCentre();
        }

        /// <summary>
        /// Scales the sprite to 80% of the smaller of Widths[0] and RowHeight, which is min(100,
        /// 75) = 75, so 60 / DrawRect.Width, capped at 2.9. A 32-wide sprite gets 1.875 and a
        /// 16-wide sprite gets 3.75, capped to 2.9.
        /// </summary>
        private void SetUpHero(ref Hero heroforcreation, int Index)
        {
            heroforcreation = new Hero(Index);
            heroforcreation.SetDrawOriginToCentre();

            float HeroTallestWidth = Math.Min(Widths[0], RowHeight); 
            heroforcreation.scale = Math.Max((HeroTallestWidth * 0.8f) / heroforcreation.DrawRect.Width, (HeroTallestWidth * 0.8f) / heroforcreation.DrawRect.Width);
            if (heroforcreation.scale > 2.9f)
                heroforcreation.scale = 2.9f;
        }

        /// <summary>
        /// Must be set before drawing any NewEntry or Revenge row, because column 3 reads
        /// TimeUntilExpiryString from this record.
        /// </summary>
        public void SetBattleRecordInstance(PixelDice.PVP_Mode.PVPBattleRecord_WithTime _MasterPvPBattleRecord)
        {
            MasterPvPBattleRecord = _MasterPvPBattleRecord;
        }

        /// <summary>
        /// Sets touchedRevenge and touchedCountDown from the first tap. The row's alpha comes from
        /// its position relative to TableOrigin, but the hit boxes use Offset.
        /// </summary>
        public void UpdateTableEntry(ScrollBar scrollbar, Vector2 TableOrigin, Vector2[] MultiTouchTapArray, Vector2 Offset, out bool touchedRevenge, out bool touchedCountDown)
        {
            touchedRevenge=false;
            touchedCountDown = false;

            fAlpha = scrollbar.GetAlphaFromFadeOutArea(vLocation + TableOrigin, 1, 1);

            // WidthToRevenge = 100 + 300 + 100 + 100 = 600, the centre of column 3. WidthToClaim =
            // 600 + 100 + 50 = 750, the centre of column 4.
            float WidthToRevenge = Widths[0]+ Widths[1]+ Widths[2] + (Widths[3]*0.5f);
            float WidthToClaim = WidthToRevenge + (Widths[3] * 0.5f) +( Widths[4] * 0.5f);

            // A positive X on the first tap slot is taken to mean a tap happened this frame.
            if (MultiTouchTapArray[0].X > 0)
            {
                // The revenge box is centred on column 4 and is 130 wide. The countdown box is
                // centred on column 3 and is 100 wide, the middle half of that 200-wide column.
                // Both are RowHeight tall.
                touchedRevenge = MathStuff.CheckPointCollision(true,  new Vector2(Offset.X + WidthToClaim, vLocation.Y + Offset.Y), 1, Widths[4]+30, RowHeight, MultiTouchTapArray[0]);
                touchedCountDown = MathStuff.CheckPointCollision(true, new Vector2(Offset.X + WidthToRevenge, vLocation.Y + Offset.Y), 1, Widths[4], RowHeight, MultiTouchTapArray[0]);

                //safeguard: ensure that the revenge button can only be touched if it's actually a revenge
                if (touchedRevenge && !Revenge)
                {
                    touchedRevenge = false;
                }

                if (touchedCountDown)
                {
                    touchedCountDown = true;
                }
            }
        }

        /// <summary>
        /// Draws a 300-wide prompt box and a 100-wide icon box side by side. The prompt centre is
        /// shifted left by 50 and the icon box is then placed 200 to its right, so the pair spans
        /// 200 either side of the screen centre.
        /// </summary>
        public void DrawTableBattleRandomOpponent(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, bool WaitingForServerToLoadOpponent)
        {
            float Width = 300;
            float RevengeWidth = 100;
            Vector2 ToLine = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, RandomEnemyButtonHeight);
            ToLine.X -= RevengeWidth * 0.5f;
            Draw(pointspritebatch, SpriteSheet, ToLine, new Vector2(Width - EdgeBuffer, HeadingHeight - EdgeBuffer),  0, true, DrawRect, 1, new Color(150,150,150), DrawOrigin);
            Draw(pointspritebatch, SpriteSheet, ToLine, new Vector2(Width - (EdgeBuffer * 2), HeadingHeight - (EdgeBuffer * 2)), 0, true, DrawRect, 1, new Color(50, 50, 70), DrawOrigin);

            if (WaitingForServerToLoadOpponent)
            {
                // While waiting, the flashing text shows as long as the hero or the trophy dice
                // are still pending; once both are in, the other text shows in white.
                if (PVP_GameManager.RecievingHeroFromServer || PVP_GameManager.WaitingForTrophyDiceDownload || !PVP_GameManager.TrophyDiceDownloaded)
                {
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1577), 3, ToLine, CharacterSelect.MidFlashingForSelect.GetColour(), 1, GameFont, pointspritebatch, true, true);
                }
                else
                {
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1578), 3, ToLine, Color.White, 1, GameFont, pointspritebatch, true, true);
                }
            }
            else
            {
                // The flashing colour's red channel is used as the alpha, so the two-line prompt
                // pulses.
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1579), 3, ToLine - LineOffset, Color.White, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1580), 3, ToLine + LineOffset, Color.White, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
            }
            ToLine.X += Width * 0.5f;
            ToLine.X += RevengeWidth * 0.5f;

            Draw(pointspritebatch, SpriteSheet, ToLine, new Vector2(RevengeWidth - EdgeBuffer, HeadingHeight - EdgeBuffer), 0, true, DrawRect, 1, new Color(150, 150, 150), DrawOrigin);
            Draw(pointspritebatch, SpriteSheet, ToLine, new Vector2(RevengeWidth - (EdgeBuffer * 2), HeadingHeight - (EdgeBuffer * 2)), 0, true, DrawRect, 1, new Color(50, 50, 70), DrawOrigin);
            // Draws the battle rectangle from B_BattleRect, not the revenge icon's own DrawRect.
            R_RevengeIcon.Draw(pointspritebatch, SpriteSheet, ToLine, 5, 0, true, B_BattleRect, 1, CharacterSelect.FastFlashingLessExtreme.GetColour()); 
        }

        /// <summary>
        /// Each pass adds half a width before drawing and half after, so ToLine lands on the column
        /// centres 50, 250, 450, 600 and 750 (plus Offset.X). Columns 2 to 4 use two lines split by
        /// LineOffset.
        /// </summary>
        public void DrawTableHeading(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            float Distance = 0;
            for (int i = 0; i < Widths.Length; i++)
            {
                Distance += Widths[i] * 0.5f;
    
                Vector2 ToLine = new Vector2(Distance+Offset.X, Offset.Y);

                Draw(pointspritebatch, SpriteSheet, ToLine, new Vector2(Widths[i] - EdgeBuffer, HeadingHeight -EdgeBuffer), 0, true, DrawRect, 1, new Color(150, 150, 150), DrawOrigin);
                Draw(pointspritebatch, SpriteSheet, ToLine, new Vector2(Widths[i] - (EdgeBuffer*2), HeadingHeight - (EdgeBuffer * 2)), 0, true, DrawRect, 1, new Color(50,50,70), DrawOrigin);

                if (i == 0)
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1581), 3, ToLine, Color.White, 1, GameFont, pointspritebatch, true, true);
                if (i == 1)
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1582), 3, ToLine, Color.White, 1, GameFont, pointspritebatch, true, true);
                if (i == 2)
                {
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1583), 3, ToLine - LineOffset, Color.White, 1, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1584), 3, ToLine + LineOffset, Color.White, 1, GameFont, pointspritebatch, true, true);
                }
                if (i == 3)
                {
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1585), 3, ToLine - LineOffset, Color.White, 1, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1586), 3, ToLine + LineOffset, Color.White, 1, GameFont, pointspritebatch, true, true);
                }
                if (i == 4)
                {
                    
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1587), 3, ToLine - LineOffset, Color.White, 1, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1367), 3, ToLine + LineOffset, Color.White, 1, GameFont, pointspritebatch, true, true);
                }

                Distance += Widths[i] * 0.5f;
            }
        }

        public void DrawTableEntry(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            // Heading rows draw nothing here; their label is drawn by DrawTableHeading.
            if (heading != Table_NattleResults_HaedingType.MainHeading && heading != Table_NattleResults_HaedingType.OpponentHeading)
            {
                float Distance = 0;
                for (int i = 0; i < Widths.Length; i++)
                {
                    Distance += Widths[i] * 0.5f;

                    // Column centres match the heading's, with rows nudged down 2 units.
                    Vector2 ToLine = Offset + new Vector2(Distance, vLocation.Y + 2);

                    // When the row is not a revenge entry, columns 3 and 4 are drawn at 30% of the
                    // row alpha in black and white. Otherwise every column gets the blue cell.
                    if ((i == 3 && !Revenge) || (i == 4 && !Revenge))
                    {
                        Draw(pointspritebatch, SpriteSheet, ToLine, new Vector2(Widths[i]- EdgeBuffer, RowHeight- EdgeBuffer), 0, true, DrawRect, fAlpha * 0.3f, new Color(1f, 1f, 1f), DrawOrigin);
                        Draw(pointspritebatch, SpriteSheet, ToLine, new Vector2(Widths[i] - EdgeBuffer*2, RowHeight - EdgeBuffer * 2), 0, true, DrawRect, fAlpha * 0.3f, new Color(0, 0, 0), DrawOrigin);

                    }
                    else
                    {
                        Draw(pointspritebatch, SpriteSheet, ToLine, new Vector2(Widths[i] - EdgeBuffer, RowHeight - EdgeBuffer), 0, true, DrawRect, fAlpha, new Color(0, 198, 255), DrawOrigin);
                        Draw(pointspritebatch, SpriteSheet, ToLine, new Vector2(Widths[i] - EdgeBuffer * 2, RowHeight - EdgeBuffer * 2), 0, true, DrawRect, fAlpha, new Color(59, 86, 125), DrawOrigin);
                    }

                    if (i == 0)
                    {
                        // The hero and the enemy hero share column 0, offset 15 units to either
                        // side of its centre.
                        hero.vLocation = ToLine + new Vector2(-15, 0);
                        hero.fAlpha = fAlpha;
                        hero.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false, false);
                        EnemyHero.vLocation = ToLine + new Vector2(15, 0);
                        EnemyHero.fAlpha = fAlpha;
                        EnemyHero.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false, true);
                    }
                    else if (i == 1)
                    {
                        Vector2 StringMeasure = GameFont.MeasureString(CharacterName);

                        // Fits the name into 250 units of the 300-wide column, capped at 3: a
                        // measured width of 125 gives 2, and 50 gives 5, capped to 3.
                        float Scale = 250.0f / StringMeasure.X;

                        if (Scale > 3.0f)
                        {
                            Scale = 3.0f;
                        }

                        TextFunctions.DrawJustifiedText(CharacterName, Scale, ToLine, Color.White, fAlpha, GameFont, pointspritebatch, true, true, CharacterName);
                    }
                    else if (i == 2)
                    {
                        Color TrophyDiceCol = Color.White;
                        string DiceOut = "";
                        string BattleOutcomeText = "";
                        float TextOffset = 0;

                        // Despite its name, this colour is switched to green for a gain below.
                        Color Red = new Color(1, 0.4f, 0.4f);

                        if (TrophyDiceImpact == 0)
                        {
                            TrophyDiceCol = Color.Gray;
                            DiceOut = "+0";
                        }
                        else if (TrophyDiceImpact > 0)
                        {
                            TrophyDiceCol = CharacterSelect.FastFlashingForSelect.GetColour();
                            DiceOut = "-" + TrophyDiceImpact;
                            BattleOutcomeText = SEngine.Localization.Localization.GetText(1588);
                            TextOffset = 15;

                        }
                        else
                        {
                            DiceOut = "+" + (-TrophyDiceImpact);
                            BattleOutcomeText = SEngine.Localization.Localization.GetText(1589);
                            TextOffset = 15;

                            Red = new Color(0.4f, 0.9f, 0.4f);
                        }

                        // The outcome text sits 15 above the centre and the dice count 15 below.
                        // When the impact is zero, the offset stays 0 and the outcome text is
                        // empty, so only "+0" shows, centred.
                        TextFunctions.DrawJustifiedText(BattleOutcomeText, 3, ToLine - new Vector2(0, TextOffset), Red, 1 * fAlpha, GameFont, pointspritebatch, true, true);
                        TextFunctions.DrawJustifiedText(DiceOut, 3, ToLine + new Vector2(0, TextOffset), TrophyDiceCol, 1 * fAlpha, GameFont, pointspritebatch, true, true);
                    }
                    else if (i == 3)
                    {
                        // A new revenge row shows the label and its expiry time on two lines; a
                        // new non-revenge row shows only the label; an old revenge row shows only
                        // the time.
                        if (Revenge && NewEntry)
                        {
                            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1590), 3, ToLine - new Vector2(0, 13), Color.Goldenrod, fAlpha * CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
                            TextFunctions.DrawJustifiedText(MasterPvPBattleRecord.TimeUntilExpiryString, 3, ToLine + new Vector2(0, 13), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true);
                        }
                        else if (NewEntry)
                        {
                            TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1590), 3, ToLine - new Vector2(0,0), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true);
                        }
                        else if (Revenge)
                        {
                            TextFunctions.DrawJustifiedText(MasterPvPBattleRecord.TimeUntilExpiryString, 3, ToLine - new Vector2(0, 0), Color.Goldenrod, fAlpha, GameFont, pointspritebatch, true, true);
                        }

                    }
                    else if (i == 4 && Revenge)
                    {
                        // The revenge icon is drawn only in revenge rows, in the column that the
                        // revenge hit box in UpdateTableEntry covers.
                        R_RevengeIcon.Draw(pointspritebatch, SpriteSheet, ToLine, 5, 0, true, R_RevengeIcon.DrawRect, fAlpha, CharacterSelect.FastFlashingLessExtreme.GetColour());
                    }

                    Distance += Widths[i] * 0.5f;
                }
            }

        }
    }
}
