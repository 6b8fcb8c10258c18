/*
 * Passes the save reader and writer straight to PVPBattleRecord_Manager, so the revenge-battle
 * records are read and written in whatever layout that manager uses, at the stream position the
 * caller has reached.
 */
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using PixelDice.PVP_Mode;

namespace PixelDice
{
    class SaveRevengeBattles
    {
        public static float VersionNumberFromSave;
        static string FileName = "RevengeBattles";

        internal static void LoadRevengeBattles(BinaryReader reader)
        {
            PVPBattleRecord_Manager.LoadFromFile(reader);
        }
        internal static void SaveRevengeSystem(BinaryWriter writer)
        {
            PVPBattleRecord_Manager.SaveToFile(writer);

        }
    }
}
