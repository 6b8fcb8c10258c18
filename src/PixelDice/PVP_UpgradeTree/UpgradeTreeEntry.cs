/*
 * Represents one node of the upgrade tree. The constructor maps a column index to an upgrade
 * class, a sprite source rectangle and a screen position. It derives the node's state from the
 * player's ladder progress and trophy dice. Each update tests release taps against the node's
 * bounds, marking it HotSelected on a hit, and animates a coin. Drawing chooses the look from the
 * state and puts a flashing selection highlight both behind and over the node.
 */
namespace PixelDice.PVP_UpgradeTree
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    class UpgradeTreeEntry : GameObject
    {
        /// <summary>
        /// Source rectangles on the HUD sheet for the lock icon and the selection frame, both 24 by
        /// 24 like the entry sprites.
        /// </summary>
        static Rectangle LockRect = new Rectangle(871, 607, 24, 24);
        static Rectangle SelectRect = new Rectangle(871, 582, 24, 24);

        public PVP_UpgradeType upgradetype;
        public PVP_UpgradeTree_Class UpgradeClass;
        public int EntryIndex;

        internal static float sizeofPiece;
        internal static float sizeofSpacer;

        public UpgradeTree_EntryState status;

        Coins coin;

        public bool HotSelected;

        public UpgradeTreeEntry(int _UpgradeClass, int _EntryLevel, Player localplayer)
        {
            HotSelected = false;

            coin = new Coins(-1);
            coin.SetUpStaticCoin();

            // XLoc is the source X on the HUD sheet: each column steps 25 pixels right and each
            // tier 25 pixels down from 132, so column 1 tier 2 reads (921, 182, 24, 24).
            int XLoc = 896;
            float VLoc = 0;
            this.EntryIndex = _EntryLevel;
            scale = 4;

            sizeofPiece = scale * 24f;
            sizeofSpacer = scale * 6f;

            if (_UpgradeClass == 0)
            {
                UpgradeClass = PVP_UpgradeTree_Class.Attack;

                // Ladder progress and trophy counts come from static Player members; localplayer
                // is used only by the monster slot check.
                status = GetState(Player.Progress_PVP_Tree_Ladder0, _EntryLevel, Player.TrophyDiceCount);
            }
            else if (_UpgradeClass == 1)
            {
                UpgradeClass = PVP_UpgradeTree_Class.Investment;
                XLoc = XLoc + 25;
                VLoc = 1;

                status = GetState(Player.Progress_PVP_Tree_Ladder1, _EntryLevel, Player.TrophyDiceCount);
            }
            else if (_UpgradeClass == 2)
            {
                UpgradeClass = PVP_UpgradeTree_Class.MonsterSlot;
                XLoc = XLoc + 50;
                VLoc = 2;

                status = GetState(Player.Progress_PVP_Tree_Ladder2, _EntryLevel, Player.TrophyDiceCount);

                // A true result from the monster slot validator overrides the ladder-derived state
                // with Unlockd.
                if (UpgradeTreeVallidator_MonsterSlots.CheckMonsterSlot_OrApply(_EntryLevel, localplayer, false))
                {
                    status = UpgradeTree_EntryState.Unlockd;
                }
            }
            else if (_UpgradeClass == 3)
            {
                UpgradeClass = PVP_UpgradeTree_Class.Defence;
                XLoc = XLoc + 50 + 25;
                VLoc = 3;

                status = GetState(Player.Progress_PVP_Tree_Ladder3, _EntryLevel, Player.TrophyDiceCount);
            }

            DrawRect = new Rectangle(XLoc, 132 + 25 * _EntryLevel, 24, 24);
            SetDrawOriginToCentre();

            // Nodes are 30 * 4 = 120 pixels apart. Column 2 sits at x 240, and tier 3 sits 360
            // pixels above the origin, scaled by the screen ratio's Y, because Y decreases as
            // tiers rise.
            float ThreeUpgradesAcross = 30 * scale;
            vLocation = new Vector2(VLoc*ThreeUpgradesAcross , (-ThreeUpgradesAcross * this.EntryIndex)* Game1.ScreenRatioUpwardsMultiplier.Y);



            // The coin sits on the node, pushed down by half its 3 * 8 pixel height, which is 12
            // pixels.
            coin.scale = 3;
            coin.vLocation = vLocation;
            coin.vLocation.Y += (coin.scale * 8f) * 0.5f;
            coin.SetDrawOriginToCentre();

            upgradetype = PVP_UpgradeData.GetUpgradeType(UpgradeClass, _EntryLevel);
        }

        UpgradeTree_EntryState GetState(int Progress_PVP_Tree_Ladder, int EntryLevel, int TrophyDice)
        {
            UpgradeTree_EntryState state;

            // A ladder value above EntryLevel means this tier is already bought. Every branch also
            // needs TrophyDice >= EntryLevel times the per-tier cost and at least one trophy die,
            // so dropping to zero relocks even tier 0.
            if (Progress_PVP_Tree_Ladder > EntryLevel)
            {
                //then check the use has enough trophy dice
                if (TrophyDice >= EntryLevel * GameBalanceStats.PVP_UpgradeTreeTrophyDiceCostPerTeir && TrophyDice > 0)//last bit is so that if you go to 0 trophies you loss it again
                {
                    state = UpgradeTree_EntryState.Unlockd;
                }
                else
                {
                    state = UpgradeTree_EntryState.Unlocked_NotEnoughTrophyDice;
                }
            }
            else
            {
                if (TrophyDice >= EntryLevel * GameBalanceStats.PVP_UpgradeTreeTrophyDiceCostPerTeir && TrophyDice > 0)
                {
                    // With progress 2, tier 2 is the next to buy and gets Locked, while tier 3 or
                    // higher gets Locked_PreviousMustBePurchasedFirst.
                    if (EntryLevel >= Progress_PVP_Tree_Ladder + 1)
                    {
                        state = UpgradeTree_EntryState.Locked_PreviousMustBePurchasedFirst;
                    }
                    else
                    {
                        state = UpgradeTree_EntryState.Locked;
                    }
                }
                else
                {
                    state = UpgradeTree_EntryState.Locked_NotEnoughTrophyDice;
                }
            }

            return state;
        }

        public bool UpdateEntry(float DeltaTime, Vector2[] MultiTouchTapArraY, Vector2 Offset, Vector2[] MultiTouchReleaseTapArray)
        {
            bool Backoff = false;

            // Only taps with positive X count. The first hit stops further tests, and HotSelected
            // is only ever set here; clearing it is left to the arrangement.
            for (int q = 0; q < MultiTouchReleaseTapArray.Length; q++)
            {
                if (MultiTouchReleaseTapArray[q].X > 0 && !Backoff)
                {
                    // The bounds are the 24 by 24 source size times scale, centred on the scrolled
                    // position, so hits follow the scroll.
                    Backoff = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, MultiTouchReleaseTapArray[q]);//use standard collision since this can scroll.
                    if (Backoff)
                    {
                        HotSelected = true;
                    }
                }
            }

            coin.UpdateCoinAnimation(DeltaTime);

            return Backoff;
        }

        public void DrawEntry(SpriteBatch PointSpriteBatch, Texture2D HUDSheet, Vector2 Offset, Texture2D SpriteSheet)
        {
            // The highlight is drawn 0.3 larger before the node, so it shows as a frame around the
            // node.
            if (HotSelected)
            {
                Draw(PointSpriteBatch, HUDSheet, this.vLocation + Offset, scale + 0.3f, 0, true, SelectRect, CharacterSelect.FastFlashingForSelect.fRed, GetColour());
            }

            // Locked_NotEnoughTrophyDice shows the lock icon, previous-first is drawn near black,
            // and Locked is dimmed with a coin. Both unlocked states fall through to the plain
            // sprite.
            if (status == UpgradeTree_EntryState.Locked_NotEnoughTrophyDice)
            {
                Draw(PointSpriteBatch, HUDSheet, this.vLocation + Offset, scale, 0, true, LockRect, fAlpha, GetColour());
            }
            else if (status == UpgradeTree_EntryState.Locked_PreviousMustBePurchasedFirst)
            {
                Draw(PointSpriteBatch, HUDSheet, this.vLocation + Offset, scale, 0, true, DrawRect, fAlpha * 1f, new Color(0.04f, 0.04f, 0.04f));
            }
            else if (status == UpgradeTree_EntryState.Locked)
            {
                //In this case we need to show it can be bought
                Draw(PointSpriteBatch, HUDSheet, vLocation + Offset, scale, 0, true, DrawRect, fAlpha * 1f, new Color(0.3f, 0.3f, 0.3f));
                // The coin's vLocation already includes the node position, so only the scroll
                // offset is added.
                coin.DrawCoins(PointSpriteBatch, SpriteSheet, true, Offset);
            }
            else if (status == UpgradeTree_EntryState.Unlocked_NotEnoughTrophyDice)
            {
                Draw(PointSpriteBatch, HUDSheet, this.vLocation + Offset, scale, 0, true);
            }
            else
            {
                Draw(PointSpriteBatch, HUDSheet, this.vLocation + Offset, scale, 0, true);
            }

            if (HotSelected)
            {
                // A second, faint pass at 0.2 alpha tints the node itself while it is selected.
                Draw(PointSpriteBatch, HUDSheet, this.vLocation + Offset, scale + 0.3f, 0, true, SelectRect, CharacterSelect.FastFlashingForSelect.fRed * 0.2f, GetColour());
            }
        }
    }
}
