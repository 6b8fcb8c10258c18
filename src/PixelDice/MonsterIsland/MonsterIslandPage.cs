/*
 * Holds the clan member record and the Monster Island main page. The page seeds the shared clan
 * list with test members and then hands all updating and drawing to its UI manager. Seeding has to
 * come before the UI manager is built, because the clan button list copies the list in its
 * constructor.
 */
using PixelDice.MonsterIsland.ClanManager;
using PixelDice.MonsterIsland.MonsterIslandUI;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.MonsterIsland
{
    /// <summary>
    /// One clan member: a display name, an index into MonsterData.monstersdataobjects for the
    /// member's monster, and a secondary colour.
    /// </summary>
    class MonsterIslandClanMember
    {
        internal string memberName;
        internal int memberMonsterID;
        public float Scale;
        internal Vector3 memberMonsterSecondaryColour;

        public MonsterIslandClanMember(string name, int memMonID, Vector3 memMonSecondaryColour)
        {
            memberName = name;
            memberMonsterID = memMonID;
            memberMonsterSecondaryColour = memMonSecondaryColour;
        }
        public void UpdateMonsterIslandClanMember(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
        }
    }
}
namespace PixelDice.MonsterIsland
{
    class MonsterIslandMainPage
    {

        private MonsterIslandUIManager monsterIslandUIManager; 
        public MonsterIslandMainPage(Player localplayer)
        {
            createTestClan();

            monsterIslandUIManager = new MonsterIslandUIManager(localplayer);

        }

        /// <summary>
        /// Clears the shared list and adds 50 members, "Test User 0" to "Test User 49", each with a
        /// monster ID equal to its index. MonsterData.monstersdataobjects therefore needs at least
        /// 50 entries for a tap on the last member to work.
        /// </summary>
        public void createTestClan()
        {
            ClanManager.ClanManager.DeleteClan();

            for (int i = 0; i < 50; i++)
            {
                ClanManager.ClanManager.CreateNewClanMemberAndAddToList("Test User " + i.ToString(), i, Vector3.Zero );
            }
        }

        /// <summary>
        /// Starts the slide that brings the main buttons on screen.
        /// </summary>
        public void SetUpMonsterIslandMainPage()
        {
            monsterIslandUIManager.BringOnButtons();
        }

        public void UpdateMonsterIslandMainPage(float DeltaTime, Vector2[] MultiTouchTapArray , Vector2[] ReleaseTapArray, ScreenFade screenfade, WorldMap worldmap, Game1 Game1Instance, Player localplayer, PartyPortraits partyportraits, bool DragActive, Vector2 DragVectorThisFrame, bool ScrollerActive)
        {
            // Forwards input to the UI manager, which also handles the return to the world map.
            monsterIslandUIManager.UpdateMonsterIslandUIManager(DeltaTime, MultiTouchTapArray, ReleaseTapArray, screenfade, worldmap, Game1Instance, partyportraits, DragActive, DragVectorThisFrame, localplayer);
       }

        public void DrawMonsterIslandMainPage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset, Player localplayer, MenuState menuState, Vector2 ScrollerOffsetForTransitions, bool DragActive, bool ScrollerActive)
        {
            monsterIslandUIManager.DrawMonsterIslandUI(pointspritebatch, SpriteSheet, HUDSheet, gameFont, offset, menuState, localplayer);
        }
    }
}
