/*
 * Keeps one static clan member list shared by the whole program. The two overloads append to it,
 * either from raw fields or from a ready member, and DeleteClan empties it. Nothing here checks
 * for duplicate members, and the list keeps members in the order they were added.
 */
using System.Collections.Generic;
using System.Linq;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.MonsterIsland.ClanManager
{
    static class ClanManager
    {
        public static List<MonsterIslandClanMember> clanList = new List<MonsterIslandClanMember>();

        public static void CreateNewClanMemberAndAddToList(string memberName, int memberMonsterID, Vector3 memberMonsterSecondaryColour)
        {
            clanList.Add(new MonsterIslandClanMember(memberName, memberMonsterID, memberMonsterSecondaryColour));
        }

        public static void CreateNewClanMemberAndAddToList(MonsterIslandClanMember newMember)
        {
            clanList.Add(newMember);
        }

        public static void DeleteClan()
        {
            if (clanList.Any())
            {
                clanList.Clear();
            }
        }
    }
}
