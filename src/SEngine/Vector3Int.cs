/*
 * A mutable triple of ints with value comparison. It saves and loads through Writer and Reader in
 * X, Y, Z order, with every value under the key "v", so reading depends on that order.
 */
using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// is three int.
    /// </summary>
    public class Vector3Int
    {
        public int X;

        public int Y;

        public int Z;

        /// <summary>
        /// default everything to 0.
        /// </summary>
        public Vector3Int()
        {
            X = 0;
            Y = 0;
            Z = 0;
        }

        /// <summary>
        /// Compares values. The == operator is not defined here, so == compares references.
        /// </summary>
        public bool CompareVec3Int(Vector3Int OtherVec3Int)
        {
            return (OtherVec3Int.X == X && OtherVec3Int.Y == Y && OtherVec3Int.Z == Z);
        }

        public Vector3Int(int _X, int _Y, int _Z)
        {
            X = _X;
            Y = _Y;
            Z = _Z;
        }

        /// <summary>
        /// Each float is truncated toward zero by the int cast.
        /// </summary>
        public Vector3Int(float _X, float _Y, float _Z)
        {
            X = (int)_X;
            Y = (int)_Y;
            Z = (int)_Z;
        }

        public void SaveVector3Int(Writer writer)
        {
            writer.WriteInt("v", X);
            writer.WriteInt("v", Y);
            writer.WriteInt("v", Z);
        }


        /// <summary>
        /// Overwrites this instance in place, reading in the order used by SaveVector3Int.
        /// </summary>
        public void LoadVector3Int(Reader reader)
        {
            reader.ReadInt("v", ref X);
            reader.ReadInt("v", ref Y);
            reader.ReadInt("v", ref Z);
        }
    }
}
