/*
 * Holds one player-versus-player battle result and turns it into a binary layout and back. The
 * writer fixes the field order, and the reader follows that exact sequence. The memory-stream
 * helpers wrap the same pair, so a record written by one side reads back field by field. Before
 * the body is read, a version string is checked, and the whole body can be skipped.
 */
using System;
using System.IO;

namespace PixelDice.PVP_Mode
{
    class PVPBattleRecord
    {
        public string opponentID;
        public string opponentDisplayName;
        public byte opponentHeroIndex;
        public int trophyDiceStolen;
        public byte heroIndex;
        public bool hasLocalHeroLost;
        /// <summary>
        /// Both colour arrays are written raw with no length prefix and read back as exactly three
        /// bytes each, so the layout depends on each array holding three entries, as the
        /// constructor creates them.
        /// </summary>
        public byte[] secondaryColor;
        public byte[] tertiaryColor;
        public byte skin;
        public byte revengeCount;

        public PVPBattleRecord()
        {
            opponentID = "";
            opponentDisplayName = "";
            opponentHeroIndex = 0;
            trophyDiceStolen = 0;
            heroIndex = 0;
            hasLocalHeroLost = false;
            secondaryColor = new byte[3];
            tertiaryColor = new byte[3];
            skin = 0;
            revengeCount = 0;
        }

        public void SaveBattleRecordToFile(BinaryWriter writer)
        {
            writer.Write(opponentID);
            writer.Write(opponentDisplayName);
            writer.Write(opponentHeroIndex);
            writer.Write(trophyDiceStolen);
            writer.Write(heroIndex);
            writer.Write(hasLocalHeroLost);
            writer.Write(secondaryColor);
            writer.Write(tertiaryColor);
            writer.Write(skin);
            writer.Write(revengeCount);
        }

        public void ReadBattleRecordFromFile(BinaryReader reader, string version)
        {
            // The invariant culture makes a dot the decimal separator in every locale; a string
            // that is not a number throws here before any field is read.
            float fVersionNumber = Convert.ToSingle(version, System.Globalization.CultureInfo.InvariantCulture);

            Console.WriteLine("VERSION CHECK: " + Convert.ToSingle(version, System.Globalization.CultureInfo.InvariantCulture));

            // A version up to 0.05 above the local multiplayer number still reads normally. Beyond
            // that, the remote update check runs and the method returns with every field
            // unchanged. For example, with a local 1.0, "1.04" is read and "1.1" is not.
            if (fVersionNumber > (Game1.MultiPlayerVersionNumber + 0.05f))
            {
                version_number_force_update.CheckVersionNumberFromRemoteData(Convert.ToSingle(version, System.Globalization.CultureInfo.InvariantCulture));
                return;
            }

            opponentID = reader.ReadString();
            opponentDisplayName = reader.ReadString();
            opponentHeroIndex = reader.ReadByte();
            trophyDiceStolen = reader.ReadInt32();
            heroIndex = reader.ReadByte();
            hasLocalHeroLost = reader.ReadBoolean();
            secondaryColor = reader.ReadBytes(3);
            tertiaryColor = reader.ReadBytes(3);
            skin = reader.ReadByte();
            revengeCount = reader.ReadByte();
        }

        public MemoryStream ToMemoryStream()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms);
            SaveBattleRecordToFile(writer);
            writer.Flush();
            // The stream is rewound so that a reader given it starts at the first field rather
            // than at the end, where the writer stopped.
            ms.Seek(0, SeekOrigin.Begin);
            return ms;
        }

        public void FromMemoryStream(MemoryStream ms, string version)
        {
            // Reading starts at the stream's current position, so a stream straight from
            // ToMemoryStream needs no seek.
            BinaryReader reader = new BinaryReader(ms);
            ReadBattleRecordFromFile(reader, version);
        }

    }
}
