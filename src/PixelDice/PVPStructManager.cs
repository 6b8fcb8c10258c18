/*
 * Keeps a static, size-capped list of opponent entries: the PVP opponent's hero plus each pet
 * monster assigned to its party, all tagged with the opponent's display name and the hero's
 * secondary colour. AddHero stores each entry through one shared static struct. When the list is
 * full it drops the oldest entry, and it moves a matching entry to the end, so the list runs from
 * oldest to most recently seen. After all entries for an opponent are added, a save routine is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using PixelDice.SaveSystem;

namespace PixelDice
{
    class PVPStructManager
    {
        public static List<OpponentData> oppDatas = new List<OpponentData>();
        /// <summary>
        /// When Count reaches this, AddHero removes index 0, the oldest entry, before it adds the
        /// new one.
        /// </summary>
        public static int maxSize = 200;
        public static OpponentData oppData;
        public static bool isHero;
        internal static void AddEntryToSavedPVPEnemies()
        {
            string Name = PVP_GameManager.OpponentDisplayName;
            //this is the HERO TEMPLATE ID
            int ID = PVP_GameManager.PVPOpponentHero.TemplateCharacterArrayIndexID;
            Vector3 colour = PVP_GameManager.PVPOpponentHero.battledata.SecondaryColour;

            isHero = true;
            AddHero(ID, isHero, Name, colour);

            for (int i = 0;
                i < PVP_GameManager.PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length;
                i++)
            {
                // Only slots above -1 are used as indexes into PetMonsters, whose MonsterID is
                // what gets recorded.
                if (PVP_GameManager.PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    ID = PVP_GameManager.PVPOpponentHero.PetMonsters[PVP_GameManager.PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].MonsterID;               
                    isHero = false;

                    AddHero(ID, isHero, Name, colour);
                }
            }
            
            ScrollingWorldSaveSystem.SaveSeenEnemiesStructArrayAndIndex(0);
        }

        /// <summary>
        /// Writes into the shared static oppData first; List.Add stores a copy of the struct, so
        /// reusing oppData later does not change entries already stored.
        /// </summary>
        public static void AddHero(int _ID, bool _isHero, string _name, Vector3 _colour)
        {
            //the only Monsters that will appear here will be the ones currently in someone's party...
            oppData.ID = _ID;
            oppData.isHero = _isHero;
            oppData.name = _name;
            oppData.colour = _colour;

            if (oppDatas.Count >= maxSize)
            {
                oppDatas.RemoveAt(0);
            }
            // Struct equality compares every field, so a match needs the same ID, hero flag, name
            // and colour; the same monster ID under another opponent name is a separate entry.
            if (oppDatas.Contains(oppData) == false)
            {
                if (_isHero == false)
                {
                    oppData.isHero = false;
                }
                oppDatas.Add(oppData);
            }
            else
            {
                //delete the ones that exist, and they are added again at the end.
                oppDatas.RemoveAt(oppDatas.IndexOf(oppData));
                // Since eviction always takes index 0, a re-seen entry moved to the end becomes
                // the last one to be evicted.
                oppDatas.Add(oppData);
            }

        }
    }
}
