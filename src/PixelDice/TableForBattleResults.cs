using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.PVP_Mode;

namespace PixelDice
{
    /// <summary>
    /// The battle records table of the online lobby: the random opponent button at the top, the
    /// column headings, and one row per kept battle record, which scroll. A tap on the random
    /// button asks for a random opponent; a tap on a revenge row's revenge box starts fetching
    /// that opponent and marks the coming battle as that record's revenge, whose stake the
    /// record's dice give.
    /// </summary>
    class TableForBattleResults
    {
        TableEntry_BattleResults heading;
        List<TableEntry_BattleResults> tableentries;
        List<PVPBattleRecord_WithTime> records;
        ScrollBar scrollbar;
        Vector2 TableOrigin;
        bool WaitingForServerToLoadOpponent;

        /// <summary>
        /// The heading row sits 50 above the rows, which start under it.
        /// </summary>
        static float HeadingCentre = 200;

        /// <summary>
        /// A tap array with no tap, for updating the rows' fade without hitting them.
        /// </summary>
        static Vector2[] NoTap = new Vector2[] { new Vector2(-1) };

        public void SetUpNewTable(Player localplayer)
        {
            WaitingForServerToLoadOpponent = false;
            PVPBattleRecord_Manager.ThisIsARevengeBattle = false;

            heading = new TableEntry_BattleResults(0, 0, "", false, 0, Table_NattleResults_HaedingType.MainHeading, false, 0);

            records = PVPBattleRecord_Manager.localbattlerecords;
            if (records == null)
            {
                records = new List<PVPBattleRecord_WithTime>();
            }

            tableentries = new List<TableEntry_BattleResults>();
            for (int i = 0; i < records.Count; i++)
            {
                // A positive count is dice the opponent took, a negative one dice the player won.
                TableEntry_BattleResults entry = new TableEntry_BattleResults(i, records[i].heroIndex, records[i].opponentDisplayName, !records[i].hasLocalHeroLost,
                    records[i].TrophyDiceRemovedFromLocalPlayer, Table_NattleResults_HaedingType.PreviousBattlesNotExpired, records[i].IsNew, records[i].opponentHeroIndex);
                entry.SetBattleRecordInstance(records[i]);
                records[i].UpdateBattleRecordWithTime(localplayer);
                tableentries.Add(entry);
            }

            // The table is 800 wide, centred.
            TableOrigin = new Vector2((Game1.ReferenceScreenRes.X - 800) * 0.5f, HeadingCentre + 50);

            float RowHeight = 75;
            scrollbar = new ScrollBar(new Vector2(TableOrigin.X + 830, TableOrigin.Y), Game1.ReferenceScreenRes.Y - 40, records.Count * RowHeight, records.Count, 20f);
            // Only scrolls when the rows are taller than the space under the heading.
            scrollbar.bActive = records.Count * RowHeight > (Game1.ReferenceScreenRes.Y - 40) - TableOrigin.Y;
        }

        public void UpdateTable(float DeltaTime, Vector2[] MultiTouchTapArray, out bool RequestForRandomOpponent, out bool RequestForSpecificOpponent, Player localplayer)
        {
            RequestForRandomOpponent = false;
            RequestForSpecificOpponent = false;

            if (scrollbar.bActive)
            {
                scrollbar.UpdateScrollBar(DeltaTime, true);
            }

            for (int i = 0; i < records.Count; i++)
            {
                records[i].UpdateBattleRecordWithTime(localplayer);
            }

            Vector2 RowsOffset = TableOrigin + scrollbar.OffsetForInputsAndDrawingOfScrolledObjects;

            // Once an opponent is being fetched the table takes no more taps.
            if (WaitingForServerToLoadOpponent || MultiTouchTapArray[0].X <= 0)
            {
                for (int i = 0; i < tableentries.Count; i++)
                {
                    bool NotUsed, NotUsedEither;
                    tableentries[i].UpdateTableEntry(scrollbar, TableOrigin, NoTap, RowsOffset, out NotUsed, out NotUsedEither);
                }
                return;
            }

            // The random button and the battle icon beside it, 300 and 100 wide, centred.
            if (MathStuff.CheckPointCollision(true, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, TableEntry_BattleResults.RandomEnemyButtonHeight), 1, 400, 100, MultiTouchTapArray[0]))
            {
                PVPBattleRecord_Manager.ThisIsARevengeBattle = false;
                WaitingForServerToLoadOpponent = true;
                RequestForRandomOpponent = true;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                return;
            }

            for (int i = 0; i < tableentries.Count; i++)
            {
                bool touchedRevenge, touchedCountDown;
                tableentries[i].UpdateTableEntry(scrollbar, TableOrigin, MultiTouchTapArray, RowsOffset, out touchedRevenge, out touchedCountDown);

                // A row faded out at the table's edges cannot be tapped.
                if (touchedRevenge && tableentries[i].fAlpha > 0 && !RequestForSpecificOpponent)
                {
                    PVPBattleRecord_Manager.ThisIsARevengeBattle = true;
                    PVPBattleRecord_Manager.IndexOfRevengeBattleRecord = i;
                    PVP_Mode.PVPReults.PVP_Calculator.InitializeRevengeBattle(tableentries[i]);
                    PVP_GameManager.RetrieveSpecificEnemy(records[i].opponentID, records[i].opponentHeroIndex, localplayer);

                    WaitingForServerToLoadOpponent = true;
                    RequestForSpecificOpponent = true;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                }
            }
        }

        public void DrawNewTable(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            Vector2 RowsOffset = TableOrigin + scrollbar.OffsetForInputsAndDrawingOfScrolledObjects + Offset;

            for (int i = 0; i < tableentries.Count; i++)
            {
                if (tableentries[i].fAlpha > 0)
                {
                    tableentries[i].DrawTableEntry(pointspritebatch, SpriteSheet, GameFont, RowsOffset);
                }
            }

            // Drawn after the rows, so a row scrolled up goes under the heading.
            heading.DrawTableHeading(pointspritebatch, SpriteSheet, GameFont, new Vector2(TableOrigin.X, HeadingCentre) + Offset);
            heading.DrawTableBattleRandomOpponent(pointspritebatch, SpriteSheet, GameFont, Offset, WaitingForServerToLoadOpponent);
        }
    }
}
