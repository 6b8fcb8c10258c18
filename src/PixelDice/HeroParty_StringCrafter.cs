/*
 * Compresses an ASCII string with GZip into a byte array held in memory, then decompresses those
 * bytes back into a string, both through MemoryStreams. HeroString is an empty holder with one
 * public string field.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Microsoft.Xna.Framework;
using SEngine.Localization;

namespace PixelDice
{
    static class HeroParty_StringCrafter
    {

        struct my_character
        {
            public string name;
            private int age;

            public override string ToString()
            {
                return Localization.GetText(1570) + name;
            }
        }
        


        internal static void CreateHeroFromString()
        {




        }

        internal static void CreateStringFromHero(Hero hero)
        {
            string s_before = "hello world";

            byte[] after;


            // The GZipStream is closed before mso.ToArray is called, so the compressor writes its
            // final block and trailer first. MemoryStream.ToArray still works after the stream has
            // been disposed.
            using (var mso = new MemoryStream())
            {
                using (var gs = new GZipStream(mso, CompressionMode.Compress))
                {
                    byte[] data = Encoding.ASCII.GetBytes(s_before);
                    gs.Write(data, 0, data.Length);
                    gs.Flush();
                }
                after = mso.ToArray();
            }


            // decompress
            string s_after;

            using (var msi = new MemoryStream(after, false))
            using (var msd = new MemoryStream())
            {
                // Decompression reads from a read-only view of the compressed bytes and copies
                // everything into msd before it is decoded.
                using (var gs = new GZipStream(msi, CompressionMode.Decompress))
                {
                    gs.CopyTo(msd);
                }
                s_after = Encoding.ASCII.GetString(msd.ToArray());
            }
        }
    }

    class HeroString
    {
        public string Hero_Party_String;


        public HeroString()
        {


        }
    }
}
