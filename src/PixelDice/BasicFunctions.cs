/*
 * Converts an XNA Color to a 0-to-1 Vector3, and adds BinaryWriter and BinaryReader extension
 * methods. The write and read methods use matching byte layouts, so Vector3 values and int arrays
 * round-trip when read back in the same order they were written.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    internal static class BasicFunctions
    {
        internal static Vector3 ConvertXNAColourToVector3(Color cl)
        {
            // Each byte channel is divided by 255, so R 255 gives 1.0 and R 128 gives about 0.502;
            // alpha is dropped.
            Vector3 vec = new Vector3(cl.R / (float)255, cl.G / (float)255, cl.B / (float)255);

            return vec;
        }

        public static void Write(this System.IO.BinaryWriter writer, Vector3 vector)
        {
            writer.Write(vector.X);
            writer.Write(vector.Y);
            writer.Write(vector.Z);
        }

        public static void Write(this System.IO.BinaryWriter writer, int[] ints)
        {
            // The length is written before the elements, so an empty array is stored as a single
            // zero; Read(ref int[]) relies on this prefix.
            writer.Write(ints.Length);
            for (int i = 0; i < ints.Length; i++)
            {
                writer.Write(ints[i]);
            }
        }

        /// <summary>
        /// These Read overloads fill a caller's existing variable through ref instead of returning
        /// a value; each one consumes exactly the bytes its matching Write produced.
        /// </summary>
        public static void Read(this System.IO.BinaryReader reader, ref int Int)
        {
            Int = reader.ReadInt32();
        }

        public static void Read(this System.IO.BinaryReader reader, ref byte Int)
        {
            Int = reader.ReadByte();
        }

        public static void Read(this System.IO.BinaryReader reader, ref string stringy)
        {
            stringy = reader.ReadString();
        }

        public static void Read(this System.IO.BinaryReader reader, ref Vector3 Vecy_Three_y)
        {
            Vecy_Three_y = new Vector3();
            Vecy_Three_y.X = reader.ReadSingle();
            Vecy_Three_y.Y = reader.ReadSingle();
            Vecy_Three_y.Z = reader.ReadSingle();
        }

        public static void Read(this System.IO.BinaryReader reader, ref int[] IntiArray)
        {
            // The array is sized from the leading count, and the loop then reads exactly that many
            // Int32 values.
            IntiArray = new int[reader.ReadInt32()];
            for (int i = 0; i < IntiArray.Length; i++)
            {
                IntiArray[i] = reader.ReadInt32();
            }
        }
    }
}
