/*
 * Builds one icon per stored monster in Player.MonsterCatcherMonstersStored and handles paging and
 * single selection among them. Each update lets every icon check the taps: tapping an unselected
 * icon makes it the only hot-selected one, tapping the hot-selected icon clears it, and either
 * case makes the update return true with the chosen index or -1. The page manager's page is copied
 * in when it reports a page turn, and at draw time its scroll value shifts both the icons and the
 * stats panel of the hot-selected monster.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine.Localization;

namespace PixelDice.ShopInterirors.CryoBuilding
{
    class FrozenMonsters
    {
        public MonsterIconInfoContainer[] monstericoncontainer;
        /// <summary>
        /// The page index given to every icon for update and draw; it changes only when the page
        /// manager reports a turn.
        /// </summary>
        public int Page;

        PagaManager pagemanager;

        public FrozenMonsters(Player localplayer,Vector2 LowerOrigin,int SelectedLocalPlayerID)
        {
            
            // One slot per stored monster, but null entries are skipped, leaving null containers
            // that the update and draw loops pass over.
            monstericoncontainer = new MonsterIconInfoContainer[Player.MonsterCatcherMonstersStored.Count];
            for (int i = 0; i < monstericoncontainer.Length; i++)
            {
                if (Player.MonsterCatcherMonstersStored[i] != null)
                {
                    monstericoncontainer[i] = new MonsterIconInfoContainer(i);
                    monstericoncontainer[i].SetUpCryoFrozenMonster(Player.MonsterCatcherMonstersStored[i], i, SelectedLocalPlayerID);
                }
            }

            // The count given to the page manager is the array length, so empty slots still count
            // toward the total.
            pagemanager = new PagaManager(LowerOrigin, localplayer, monstericoncontainer.Length,false);
           
        }
        public bool UpdateFrozenMonsters(int SelectedLocalPlayerID, float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 LowerOrigin, out Vector3 SecondaryColour, out int SelectedIndex)
        {
            bool toReturn = false;
            SecondaryColour = Vector3.Zero;
            SelectedIndex = -1;
            // If more than one icon reports a tap in one frame, the last one handled sets the out
            // values.
            for (int i = 0; i < monstericoncontainer.Length; i++)
            {
                if (monstericoncontainer[i] == null) continue;
                bool Selected = monstericoncontainer[i].UpdateMonsterIconInfoContainer(SelectedLocalPlayerID, DeltaTime, MultiTouchTapArray, LowerOrigin, Page,i);

                if (Selected == true)
                {
                    if (monstericoncontainer[i].monstericon.HotSelected == false)
                    {
                        toReturn = true;
                        // Every other icon is cleared before the new one is marked, so at most one
                        // icon is hot-selected after this branch.
                        for (int j = 0; j < monstericoncontainer.Length; j++)
                        {
                            if (monstericoncontainer[j] != null) monstericoncontainer[j].monstericon.HotSelected = false;
                        }
                        monstericoncontainer[i].monstericon.HotSelected = true;
                        SecondaryColour = monstericoncontainer[i].monstericon.SecondaryColour;

                        SelectedIndex = i;
                    }
                    else
                    {
                        toReturn = true;
                        monstericoncontainer[i].monstericon.HotSelected = false;
                        SelectedIndex = -1;
                    }
                }
            }

            // Paging is handled after selection, so a tap that turns the page takes effect for
            // icons only from the next frame.
            bool PageTurn = pagemanager.UpdatePageManager(DeltaTime, MultiTouchTapArray);
            if (PageTurn == true)
            {
                Page = pagemanager.Page;
            }
            return toReturn;
        }
        public void DrawFrozenMonsters(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont,
                Player localplayer, int SelectedLocalPlayerID, Vector2 Offset,
                Vector2 InfoPainOrigin, bool JustifyInfoPainToRIght, float HorizontallerperForInfo,float HorizontalParentSCroll)
        {
            for (int i = 0; i < monstericoncontainer.Length; i++)
            {
                if (monstericoncontainer[i] == null) continue;
                // Icons are shifted by the page scroll value plus the parent's scroll, so they
                // slide together when either moves.
                monstericoncontainer[i].DrawIconForMonsterContainer(pointspritebatch, SpriteSheet, GameFont, localplayer, SelectedLocalPlayerID, Offset+new Vector2(pagemanager.buttonsScrollLerper.Value+HorizontalParentSCroll,0), Page, i);

                if (monstericoncontainer[i].monstericon.HotSelected)
                {
                    // Only the hot-selected monster draws its stats; its horizontal offset adds
                    // the info slide to the same two scrolls, so the panel moves with the page.
                    monstericoncontainer[i].DrawStats(GameFont, InfoPainOrigin, pointspritebatch, JustifyInfoPainToRIght, HorizontallerperForInfo+ pagemanager.buttonsScrollLerper.Value + HorizontalParentSCroll);
                }
            }

            pagemanager.drawPageManager(pointspritebatch, SpriteSheet, GameFont,HorizontalParentSCroll);
        }
    }
}
