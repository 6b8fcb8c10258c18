/*
 * Runs the PVP upgrade tree screen as a grid of tree entries plus a mini status bar.
 * SetUpUpgradeArrangment must run before the update and draw methods, since it creates the grid
 * and the status bar. Each update passes release taps to the entries in column-then-tier order.
 * The first entry that reports a hit gets a new information tab and becomes the only highlighted
 * entry. The tab's result is returned as a back-off signal. Drawing places every entry relative to
 * the shared static Origin, then draws the open tab and the status bar on top.
 */
namespace PixelDice.PVP_UpgradeTree
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    internal class UpgradeArrangement
    {
        /// <summary>
        /// Static one-shot flag that can be set from anywhere: the next UpdateArrangement clears it
        /// and returns true whatever the tab reported.
        /// </summary>
        internal static bool ForceReset;
        /// <summary>
        /// Indexed [column, tier]; the array has room for four columns, but the loops fill and
        /// visit only the first WidthOfTree columns.
        /// </summary>
        private UpgradeTreeEntry[,] Upgrades;
        private int WidthOfTree;
        private int HeightOfTree;

        /// <summary>
        /// Static base position: every entry's hit test and draw position is its own vLocation
        /// added to Origin + ScrollOffset + the caller's Offset.
        /// </summary>
        internal static Vector2 Origin;
        private Vector2 ScrollOffset;

        /// <summary>
        /// Stays null until an entry is first tapped, so neither update nor draw touches it before
        /// then; each later selection replaces it.
        /// </summary>
        private UpgradeInformationTab upgradetab;
        public MenuStatusBar_MiniStatusBar ministatusbar;

        public void SetUpUpgradeArrangment(Player localplayer)
        {
            // With width 3 the grid gets columns 0 to 2, which the entry constructor maps to
            // Attack, Investment and MonsterSlot, so no Defence entries are built; tiers run 0 to
            // 19.
            WidthOfTree = 3;
            HeightOfTree = 20;

            Upgrades = new UpgradeTreeEntry[4, 20];
            for (int i = 0; i < WidthOfTree; i++)
            {
                for (int j = 0; j < HeightOfTree; j++)
                {
                    Upgrades[i, j] = new UpgradeTreeEntry(i, j, localplayer);
                }
            }

            this.ScrollOffset = new Vector2(0, 0);
            Origin = new Vector2(340, 650);

            ministatusbar = new MenuStatusBar_MiniStatusBar();
            ministatusbar.SetUpNewMiniStatusBar(false, false, false);
        }

        public bool UpdateArrangement(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset, Vector2[] MultiTouchReleaseTapArray, SpriteFont GameFont, Player localplayer)
        {
            bool BackOff = false;

            bool HasFoundInformationTabToUpdate = false;

            ministatusbar.UpdateMenuStatusBar(DeltaTime);

            for (int i = 0; i < WidthOfTree; i++)
            {
                for (int j = 0; j < HeightOfTree; j++)
                {
                    // After one entry reports a hit, the remaining entries skip UpdateEntry for
                    // this frame, so they neither test taps nor advance their coin animation.
                    if (!HasFoundInformationTabToUpdate)
                    {
                        HasFoundInformationTabToUpdate = Upgrades[i, j].UpdateEntry(DeltaTime, MultiTouchTapArray, Origin + ScrollOffset+Offset, MultiTouchReleaseTapArray);
                        if (HasFoundInformationTabToUpdate)
                        {
                            // The tab reads the entry's state and price at this moment; it is
                            // rebuilt on the next selection rather than refreshed.
                            this.upgradetab = new UpgradeInformationTab(Upgrades[i, j], GameFont, localplayer);

                            for (int x = 0; x < WidthOfTree; x++)
                            {
                                for (int y = 0; y < HeightOfTree; y++)
                                {
                                    // Clears HotSelected on every other entry so only the tapped
                                    // entry keeps its selection highlight.
                                    if (Upgrades[i, j] != Upgrades[x, y])//if it's not the thing being updated.
                                    {
                                        Upgrades[x, y].HotSelected = false;
                                    }
                                }
                            }

                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                        }
                    }
                }
            }

            if (upgradetab != null)
            {
                // The tab keeps updating every frame after a selection; it returns true when a
                // purchase goes through.
                BackOff = this.upgradetab.UpdateInformationTab(DeltaTime, MultiTouchReleaseTapArray, localplayer, GameFont);
            }

            if (ForceReset)
            {
                ForceReset = false;
                BackOff = true;
            }

            return BackOff;
        }

        public void DrawArrangement(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, Vector2 Offset, Texture2D SpriteSheet, Vector2 HorizontalOffset, Player localplayer)
        {
            for (int i = 0; i < WidthOfTree; i++)
            {
                for (int j = 0; j < HeightOfTree; j++)
                {
                    Upgrades[i, j].DrawEntry(pointspritebatch, HUDSheet, Origin + ScrollOffset + Offset, SpriteSheet);
                }
            }

            if (this.upgradetab != null)
            {
                this.upgradetab.DrawInformationTab(pointspritebatch, HUDSheet, GameFont, SpriteSheet, HorizontalOffset, localplayer);
            }

            ministatusbar.DrawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont, localplayer);
        }
    }
}
