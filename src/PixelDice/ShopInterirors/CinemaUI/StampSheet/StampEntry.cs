/*
 * Builds the cinema stamp card: a 10 by 2 grid of stamp buttons, each tied by its index to a fixed
 * reward. StampSheetManager creates the entries, marking as earned those whose index is below
 * Game1.CinemaStampsCollected. Each frame it polls the entries for taps, stops at the first hit
 * and stores that entry's index in SeletedID. The reward icons are static objects shared by every
 * entry: each entry sets their scale and alpha just before drawing, and only entry 0 advances
 * their animations. GetLootTypeForThisIndex holds the reward table, and GetDescriptionForReward
 * turns it into localized heading or body text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace PixelDice.ShopInterirors.CinemaUI.StampSheet
{
    /// <summary>
    /// One cell of the stamp grid: the stamp background, plus the icon of the reward tied to its
    /// Index.
    /// </summary>
    class StampEntry : GameObject
    {
        /// <summary>
        /// Horizontal offset that centres the grid on the caller's top-middle point. Every
        /// constructor sets only X, so Y stays zero.
        /// </summary>
        static Vector2 Center;
        /// <summary>
        /// Reward icons shared by all entries, so all entries draw the same instances. Only the DNA
        /// and item icons are rebuilt by every constructor, so the last entry built sets their
        /// size.
        /// </summary>
        static PhoenixUp_LootItem phoenix;
        static Coins coin;
        static BuildingMaterial buildingmaterials;
        static DiceShard shard;
        static UncutDice uncutdice;
        static DNALoot DNAloot;
        static DNALoot Itemloot;

        /// <summary>
        /// True when the stamp has been earned. It picks the earned frame and draws the reward icon
        /// at full alpha; otherwise the icon is drawn at 0.4.
        /// </summary>
        bool CanBuy;

        /// <summary>
        /// Cached by SetUpSecondaryObject so drawing does not have to repeat the reward-table
        /// lookup each frame.
        /// </summary>
        LootType loottype;
        /// <summary>
        /// Position in the reward table: the row-major grid index, unless the constructor was given
        /// an explicit one.
        /// </summary>
        public int Index;
        /// <summary>
        /// Size multiplier applied to the stamp and to each shared icon when it is drawn.
        /// </summary>
        float ScaleMult;
        public StampEntry(int XPos, int Ypos, int TotalColumns, int TotalRows,bool _CanBuy, int _index = -1, float _ScaleMult = 1)
        {
            ScaleMult = _ScaleMult;
            CanBuy = _CanBuy;
            DrawRect = new Rectangle(781, 848, 9, 9);
            // The earned-stamp frame sits 10 pixels to the right of the unearned frame on the
            // sheet.
            if (CanBuy == true)
            {
                DrawRect.X += 10;
                CanBuy = true;
            }
            
            SetDrawOriginToCentre();
            // Cells are placed edge to edge. With scale 10 the cell is 90 units wide, so grid
            // (3,1) sits at X 270 and Y 90 times ScreenRatioUpwardsMultiplier.Y.
            scale = 10 * ScaleMult;
            vLocation = new Vector2(XPos * scale * DrawRect.Width, Ypos * (float)DrawRect.Height * scale * Game1.ScreenRatioUpwardsMultiplier.Y);

            // With the default -1, the index is row-major: (3,1) in 10 columns gives 3 + 1 * 10 =
            // 13.
            if (_index == -1)
            {
                Index = XPos + Ypos * TotalColumns;
            }
            else
            {
                Index = _index;
            }
            
            // Must run after Index is set, because it looks up the reward by Index.
            SetUpSecondaryObject();

            // Half the width of a 10-column row of 9-pixel cells, less half a cell. With scale 10
            // this is 450 - 45 = 405, the midpoint between the origins of columns 0 (0) and 9
            // (810).
            Center.X = (scale * 9f * 5f);
            Center.X -= (scale * 9f) * .5f;

            // The shared icons are created only once, by whichever entry is built first.
            if (coin == null)
            {
                coin = new Coins(0);
                coin.SetUpStaticCoin();
            }
            if (buildingmaterials == null)
            {
                buildingmaterials = new BuildingMaterial();
            }
            if (shard == null)
            {
                shard = new DiceShard();
                shard.SetDiceShardType(DiceShardType.normal);
            }
            if (uncutdice == null)
            {
                uncutdice = new UncutDice();
                uncutdice.SetUpUncutDice();
            }
            if (phoenix == null)
            {
                phoenix = new PhoenixUp_LootItem();
                phoenix.SetDrawOriginToCentre();
            }

            DNAloot = new DNALoot(50 *ScaleMult, false);
            Itemloot = new DNALoot(50 * ScaleMult, true);
        }

        /// <summary>
        /// Keeps only the reward type. The amount and shard type from the lookup are not needed for
        /// drawing and are discarded.
        /// </summary>
        void SetUpSecondaryObject()
        {
            
            int Number;
            DiceShardType shardtype;
            loottype = GetLootTypeForThisIndex(Index, out Number, out shardtype);
        }
        /// <summary>
        /// Returns true if any tap hits this cell. A tap that hits is moved far off-screen, so
        /// later entries, which skip negative-X slots, cannot claim it too.
        /// </summary>
        public bool UpdateStampEntry(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 TopMiddlePos)
        {
            bool collected = false;


            UpdateColours(DeltaTime);

            // The shared icons are animated only through entry 0, so they advance once per frame
            // instead of once per entry.
            if (Index == 0)
            {
                coin.UpdateCoinAnimation(DeltaTime);
                // The origin is re-centred and nudged by half a pixel on every update, so the coin
                // icon keeps this origin whatever changed it elsewhere.
                coin.SetDrawOriginToCentre();
                coin.DrawOrigin.Y += 0.5f;
                coin.DrawOrigin.X += 0.5f;
                shard.UpdateDiceShard(DeltaTime);
                uncutdice.UpdateUncutDice(DeltaTime);
                DNAloot.UpdateDNALoot(DeltaTime);
                Itemloot.UpdateDNALoot(DeltaTime);
            }
            

            // This is the same on-screen position DrawStampEntry uses, so hit testing matches what
            // is drawn.
            Vector2 actualpos = vLocation - Center + TopMiddlePos;

            
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (MultiTouchTapArray[i].X >= 0 && collected == false)
                {
                    // The hit test uses the cell's frame size times scale around the centred
                    // position. Once a hit is found, the remaining taps are ignored.
                    collected = MathStuff.CheckPointCollision(true, actualpos, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);

                    if (collected == true)
                    {
                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                    }
                }

            }

            

            return collected;

        }
        /// <summary>
        /// Draws the stamp background, then the reward icon on top. OverrideGridPositionDraw places
        /// the stamp at TopMiddlePos itself instead of its grid cell, and DrawButtonBG can skip the
        /// background so only the icon is drawn.
        /// </summary>
        public void DrawStampEntry(Vector2 TopMiddlePos, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Texture2D HUDSheet,bool OverrideGridPositionDraw = false,bool DrawButtonBG = true)
        {

            // Because the icons are shared, their scale is reset before each draw, so an earlier
            // draw with another ScaleMult cannot leak into this one.
            coin.scale = 5 * ScaleMult;
            buildingmaterials.scale = 3.5f * ScaleMult;
            shard.scale = 5 * ScaleMult;
            uncutdice.scale = 1.7f * ScaleMult;
            Vector2 actualpos = vLocation - Center + TopMiddlePos;
            if (OverrideGridPositionDraw == true)
            {
                actualpos = TopMiddlePos;
            }
            if (DrawButtonBG == true)
            {
                Draw(pointspritebatchtoplayer, SpriteSheet, actualpos, scale, 0, true);
            }
            
            

            float alpha = 1;
            if (CanBuy == false)
            {
                alpha = 0.4f;
            }

            // Gem and trophy reward types draw no icon, only the stamp background.
            switch (loottype)
            {
                case LootType.Coin:

                    coin.fAlpha = alpha;
                    coin.DrawCoins(pointspritebatchtoplayer, SpriteSheet, true, actualpos);
                    break;
                case LootType.BuildingMaterials:
                    buildingmaterials.fAlpha = alpha;
                    buildingmaterials.DrawBuildingMaterial(pointspritebatchtoplayer, SpriteSheet, actualpos);
                    break;
                case LootType.DiceShard:
                    shard.fAlpha = alpha;
                    shard.DrawDiceShard(pointspritebatchtoplayer, SpriteSheet, false, actualpos);
                    break;
                case LootType.UncutDice:
                    uncutdice.fAlpha = alpha;
                    uncutdice.DrawUncutDice(pointspritebatchtoplayer, actualpos, SpriteSheet, false);
                    break;
                case LootType.PhoenixUp:
                    phoenix.fAlpha = alpha;
                    phoenix.Draw(pointspritebatchtoplayer, SpriteSheet, actualpos, 4 * ScaleMult, 0, true);
                    break;
                case LootType.DNA:
                    DNAloot.DrawDNALootDrop(pointspritebatchtoplayer, SpriteSheet, actualpos, alpha, SpriteSheet);
                    break;
                case LootType.Item:
                    Itemloot.DrawDNALootDrop(pointspritebatchtoplayer, SpriteSheet, actualpos, alpha, SpriteSheet);
                    break;
                case LootType.Purple_Tanzanyte_Gem:
                    break;
                case LootType.Green_Diamond_Gem:
                    break;
                case LootType.TrophyDice:
                    break;
                case LootType.BonusTrophyDice:
                    break;


            }

        }


        /// <summary>
        /// Builds reward text for a stamp. A heading is just the localized amount text. Body text
        /// wraps that amount in a template that uses the 1-based stamp number (Index + 1), then
        /// adds a collected or still-needed suffix. Reward types with no case here keep the
        /// single-space default.
        /// </summary>
        internal static string GetDescriptionForReward(int Index, bool GetHeading = false)
        {
            int number;
            DiceShardType shardtypeifshard;
            LootType lt = GetLootTypeForThisIndex(Index, out number, out shardtypeifshard);

            string text = " ";

            switch (lt)
            {
                case LootType.Coin:

                    // Entry 0's body text uses its own template, which gets only the amount and
                    // not the stamp number.
                    if (Index == 0)
                    {
                        if (GetHeading == true)
                        {
                            text = string.Format(SEngine.Localization.Localization.GetText(2716),number);
                        }
                        else
                        {
                            string amountText = string.Format(SEngine.Localization.Localization.GetText(2716), number);
                            text = string.Format(SEngine.Localization.Localization.GetText(2706), amountText);
                        }
                    }
                    else
                    {
                        if (GetHeading == true)
                        {
                            text = string.Format(SEngine.Localization.Localization.GetText(2716), number);
                        }
                        else
                        {
                            string amountText = string.Format(SEngine.Localization.Localization.GetText(2716), number);
                            text = string.Format(SEngine.Localization.Localization.GetText(2707),Index + 1, amountText);
                        }
                    }

                    break;

                case LootType.DiceShard:
                    if (GetHeading == true)
                    {
                        text = string.Format(SEngine.Localization.Localization.GetText(2709), number);
                    }
                    else
                    {
                        string amountText = string.Format(SEngine.Localization.Localization.GetText(2709), number);
                        text = string.Format(SEngine.Localization.Localization.GetText(2707), Index + 1, amountText);
                    }
                    break;
                case LootType.BuildingMaterials:
                    if (number == 1)
                    {
                        if (GetHeading == true)
                        {
                            text = string.Format(SEngine.Localization.Localization.GetText(2708), number);
                        }
                        else
                        {
                            string amountText = string.Format(SEngine.Localization.Localization.GetText(2708), number);
                            text = string.Format(SEngine.Localization.Localization.GetText(2707), Index + 1, amountText);
                        }
                    }
                    else
                    {
                        if (GetHeading == true)
                        {
                            text = string.Format(SEngine.Localization.Localization.GetText(2708), number);
                        }
                        else
                        {
                            string amountText = string.Format(SEngine.Localization.Localization.GetText(2708), number);
                            text = string.Format(SEngine.Localization.Localization.GetText(2707), Index + 1, amountText);
                        }
                    }
                    
                    break;
                case LootType.UncutDice:
                    if (GetHeading == true)
                    {
                        text = string.Format(SEngine.Localization.Localization.GetText(2718), number);
                    }
                    else
                    {
                        string amountText = string.Format(SEngine.Localization.Localization.GetText(2718), number);
                        text = string.Format(SEngine.Localization.Localization.GetText(2707), Index + 1, amountText);
                    }

                    break;
                case LootType.DNA:
                    if (number == 1)
                    {
                        if (GetHeading == true)
                        {
                            text = string.Format(SEngine.Localization.Localization.GetText(2710),number);
                        }
                        else
                        {
                            string amountText = string.Format(SEngine.Localization.Localization.GetText(2710), number);
                            text = string.Format(SEngine.Localization.Localization.GetText(2707), Index + 1, amountText);
                        }
                    }
                    else
                    {
                        if (GetHeading == true)
                        {
                            text = string.Format(SEngine.Localization.Localization.GetText(2710), number);
                        }
                        else
                        {
                            string amountText = string.Format(SEngine.Localization.Localization.GetText(2710), number);
                            text = string.Format(SEngine.Localization.Localization.GetText(2707), Index+1, amountText);
                        }
                    }
                    
                    break;
                case LootType.PhoenixUp:

                    if (number == 1)
                    {
                        if (GetHeading == true)
                        {
                            text = string.Format(SEngine.Localization.Localization.GetText(2717), number);
                        }
                        else
                        {
                            string amountText = string.Format(SEngine.Localization.Localization.GetText(2717), number);
                            text = string.Format(SEngine.Localization.Localization.GetText(2707), Index + 1, amountText);
                        }
                    }
                    else
                    {
                        if (GetHeading == true)
                        {
                            text = string.Format(SEngine.Localization.Localization.GetText(2717), number);
                        }
                        else
                        {
                            string amountText = string.Format(SEngine.Localization.Localization.GetText(2717), number);
                            text = string.Format(SEngine.Localization.Localization.GetText(2707), Index + 1, amountText);
                        }
                    }

                    break;

                case LootType.Item:
                    // Item rewards sit at indices 5, 12 and 17, so each band below covers exactly
                    // one of them. From index 8 up, the heading uses another amount text plus an
                    // extra line, and index 17 also adds that line to the body.
                    if (Index < 8)
                    {
                        if (GetHeading == true)
                        {
                            text = string.Format(SEngine.Localization.Localization.GetText(2711), number);
                        }
                        else
                        {
                            string amountText = string.Format(SEngine.Localization.Localization.GetText(2711), number);
                            text = string.Format(SEngine.Localization.Localization.GetText(2707), Index + 1, amountText);
                        }
                    }
                    else if (Index < 15)
                    {
                        if (GetHeading == true)
                        {
                            text = string.Format(SEngine.Localization.Localization.GetText(2719), number) + SEngine.Localization.Localization.GetText(2712);
                        }
                        else
                        {
                            string amountText = string.Format(SEngine.Localization.Localization.GetText(2711), number);
                            text = string.Format(SEngine.Localization.Localization.GetText(2707), Index + 1, amountText);
                        }
                    }
                    else
                    {
                        if (GetHeading == true)
                        {
                            text = string.Format(SEngine.Localization.Localization.GetText(2719), number) + SEngine.Localization.Localization.GetText(2713);
                        }
                        else
                        {
                            string amountText = string.Format(SEngine.Localization.Localization.GetText(2711), number)+ SEngine.Localization.Localization.GetText(2713);
                            text = string.Format(SEngine.Localization.Localization.GetText(2707), Index + 1, amountText);
                        }
                    }
                    break;
            }
            // The suffix applies only to body text. For example, Index 12 with 9 stamps collected
            // shows stamp 13 with 13 - 9 = 4 stamps still to go.
            if (GetHeading == false)
            {
                if (Game1.CinemaStampsCollected >= Index + 1)
                {
                    text += SEngine.Localization.Localization.GetText(2714);
                }
                else
                {
                    text += string.Format(SEngine.Localization.Localization.GetText(2715), Index + 1, Index + 1 - Game1.CinemaStampsCollected);
                }
            }
            
            return text;
        }
        /// <summary>
        /// The reward table for indices 0 to 19. Defaults are one coin and DiceShardType.Count,
        /// which marks no shard. An index outside the cases falls through to those defaults, and
        /// cases that set no amount award 1 (for example, index 3 gives one building material).
        /// </summary>
        internal static LootType GetLootTypeForThisIndex(int Index, out int NumberToBeAwarded, out DiceShardType shardtypeifshard)
        {
            LootType lt = LootType.Coin;
            NumberToBeAwarded = 1;
            shardtypeifshard = DiceShardType.Count;
            switch (Index)
            {
                case 0:
                    lt = LootType.Coin;
                    NumberToBeAwarded = 25;
                    break;
                case 1:
                    lt = LootType.Coin;
                    NumberToBeAwarded = 75;
                    break;
                case 2:
                    lt = LootType.Coin;
                    NumberToBeAwarded = 175;
                    break;
                case 3:
                    lt = LootType.BuildingMaterials;
                    break;
                case 4:
                    lt = LootType.Coin;
                    NumberToBeAwarded = 300;
                    break;
                case 5:
                    lt = LootType.Item;
                    break;
                case 6:
                    lt = LootType.PhoenixUp;
                    break;
                case 7:
                    lt = LootType.Coin;
                    NumberToBeAwarded = 500;
                    break;
                case 8:
                    lt = LootType.DNA;
                    break;
                case 9:
                    lt = LootType.DiceShard;
                    shardtypeifshard = DiceShardType.normal;
                    break;
                case 10:
                    lt = LootType.BuildingMaterials;
                    NumberToBeAwarded = 3;
                    break;
                case 11:
                    lt = LootType.Coin;
                    NumberToBeAwarded = 750;
                    break;
                case 12:
                    lt = LootType.Item;
                    break;
                case 13:
                    lt = LootType.DNA;
                    NumberToBeAwarded = 2;
                    break;
                case 14:
                    lt = LootType.BuildingMaterials;
                    NumberToBeAwarded = 5;
                    break;
                case 15:
                    lt = LootType.Coin;
                    NumberToBeAwarded = 1000;
                    break;
                case 16:
                    lt = LootType.DNA;
                    NumberToBeAwarded = 3;
                    break;
                case 17:
                    lt = LootType.Item;
                    break;
                case 18:
                    lt = LootType.Coin;
                    NumberToBeAwarded = 1500;
                    break;
                case 19:
                    lt = LootType.UncutDice;
                    NumberToBeAwarded = 1;
                    break;
            }
            return lt;
        }

    }
    /// <summary>
    /// Owns the stamp grid. It builds the entries, routes taps to them and draws them. The array is
    /// indexed [column, row].
    /// </summary>
    class StampSheetManager
    {
        StampEntry[,] stampentries;
        static int Rows = 2;
        static int Columns = 10;
        /// <summary>
        /// Static index of the stamp last tapped. It is reset to -1 whenever a manager is built and
        /// stays at the last hit until another hit replaces it.
        /// </summary>
        internal static int SeletedID;
        public StampSheetManager()
        {
            SeletedID = -1;
            stampentries = new StampEntry[Columns, Rows];
            for (int i = 0; i < Columns; i++)
            {
                for (int j = 0; j < Rows; j++)
                {
                    // An entry counts as earned when the collected count exceeds its row-major
                    // index. For example, 12 collected marks indices 0 to 11, which means all of
                    // row 0 and columns 0 and 1 of row 1.
                    stampentries[i, j] = new StampEntry(i, j, Columns, Rows, Game1.CinemaStampsCollected > i + j * Columns, -1, SEngine.Sengine.ScreenRationReductionMultiplier.Y);
                }
            }
        }
        /// <summary>
        /// Scans column by column. After the first hit, the remaining entries are not updated that
        /// frame, so they get neither colour updates nor tap checks. Entry 0 is always updated,
        /// because it comes first in the scan.
        /// </summary>
        public bool UpdateStampSheet(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 TopMiddle)
        {
            bool CollectedAnything = false;

            for (int i = 0; i < Columns; i++)
            {
                for (int u = 0; u < Rows; u++)
                {
                    if (CollectedAnything == false)
                    {
                        CollectedAnything = stampentries[i, u].UpdateStampEntry(DeltaTime, MultiTouchTapArray, TopMiddle);
                        if (CollectedAnything == true)
                        {
                            SeletedID = stampentries[i, u].Index;
                        }
                    }

                }
            }


            return CollectedAnything;
        }
        /// <summary>
        /// Each entry is drawn at its grid position with its background.
        /// </summary>
        public void DrawStampSheet(Vector2 TopMiddle, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Texture2D HUDSheet)
        {
            for (int i = 0; i < Columns; i++)
            {
                for (int u = 0; u < Rows; u++)
                {

                    stampentries[i, u].DrawStampEntry(TopMiddle, pointspritebatchtoplayer, SpriteSheet, HUDSheet);
                }
            }
        }
    }
    }
