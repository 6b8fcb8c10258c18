/*
 * A mutable pair of ints on a reference type, used for grid positions and directions. Operators
 * and Multiply, Divide and Add return new instances, while Copy, OffsetDirection and
 * LoadVector2Int change the instance in place. Saving writes X then Y, and the Reader constructor
 * and LoadVector2Int read back in that same order.
 */
using Microsoft.Xna.Framework;
using SEngine.Buttons;

namespace SEngine
{
    /// <summary>
    /// is two int.
    /// </summary>
    public class Vector2Int
    {
        public int X;

        public int Y;

        /// <summary>
        /// x:0 y:0
        /// </summary>
        public Vector2Int()
        {
            X = 0;
            Y = 0;
        }

        public Vector2Int(int _X, int _Y)
        {
            X = _X;
            Y = _Y;
        }

        /// <summary>
        /// Casting truncates toward zero: 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public Vector2Int(float _X, float _Y)
        {
            X = (int)_X;
            Y = (int)_Y;
        }


        /// <summary>
        /// Gives an independent instance. Plain assignment of a Vector2Int shares one object,
        /// because it is a class.
        /// </summary>
        public Vector2Int(Vector2Int DeepCopyThis)
        {
            X = DeepCopyThis.X;
            Y = DeepCopyThis.Y;
        }

        public void Copy(Vector2Int CopyThs)
        {
            X = CopyThs.X;
            Y = CopyThs.Y;
        }


        static public Vector2Int operator +(Vector2Int v1, Vector2Int v2)
        {
            return new Vector2Int(v1.X + v2.X, v1.Y + v2.Y);
        }


        static public Vector2Int operator -(Vector2Int v1, Vector2Int v2)
        {
            return new Vector2Int(v1.X - v2.X, v1.Y - v2.Y);
        }

        /// <summary>
        /// Multiplies component-wise, not as a dot product: (2,3)*(4,5) is (8,15).
        /// </summary>
        static public Vector2Int operator *(Vector2Int v1, Vector2Int v2)
        {
            return new Vector2Int(v1.X * v2.X, v1.Y * v2.Y);
        }

        static public Vector2Int operator *(Vector2Int v1, int MultiplyByThis)
        {
            return new Vector2Int(v1.X * MultiplyByThis, v1.Y * MultiplyByThis);
        }

        /// <summary>
        /// Compares values. The == operator is not defined here, so == compares references.
        /// </summary>
        public bool CompareMatches(Vector2Int othervector)
        {
            return (othervector.X == X && othervector.Y == Y);
        }

        public Vector2Int Multiply(int MultiplierValue)
        {
            return new Vector2Int(X * MultiplierValue, Y * MultiplierValue);
        }

        /// <summary>
        /// Integer division truncates toward zero: (7,-7) divided by 2 is (3,-3). A divisor of 0
        /// throws DivideByZeroException.
        /// </summary>
        public Vector2Int Divide(int MultiplierValue)
        {
            return new Vector2Int(X / MultiplierValue, Y / MultiplierValue);
        }

        public Vector2Int Add(int _X, int _Y)
        {
            return new Vector2Int(X + _X, Y + _Y);
        }

        public void OffsetDirection(Buttons.DirectionPressed DirectionPressed)
        {
            // Y grows downward, so Up decrements Y. Diagonals move one step on each axis, and any
            // other value leaves the vector unchanged.
            switch (DirectionPressed)
            {
                case DirectionPressed.Up:
                    Y--;
                    break;
                case DirectionPressed.Left:
                    X--;
                    break;
                case DirectionPressed.Down:
                    Y++;
                    break;
                case DirectionPressed.Right:
                    X++;
                    break;
                case DirectionPressed.NorthEast:
                    Y--;
                    X++;
                    break;
                case DirectionPressed.NorthWest:
                    Y--;
                    X--;
                    break;
                case DirectionPressed.SouthEast:
                    Y++;
                    X++;
                    break;
                case DirectionPressed.SouthWest:
                    Y++;
                    X--;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The X difference is checked first, so a target off on both axes gives Left or Right;
        /// from (0,0) to (3,-2) gives Right. Y decides only when X is equal, and the same position
        /// gives None.
        /// </summary>
        public DirectionPressed GetDirectionToThis(Vector2Int target)
        {
            if (target.X > X)
                return DirectionPressed.Right;
            if (target.X < X)
                return DirectionPressed.Left;
            if (target.Y > Y)
                return DirectionPressed.Down;
            if (target.Y < Y)
                return DirectionPressed.Up;

            return DirectionPressed.None;
        }

        public void SaveVector2Int(Writer writer)
        {
            // Both ints are written under empty keys, so only their order tells them apart when
            // read.
            writer.WriteInt("", X);
            writer.WriteInt("", Y);
        }

        /// <summary>
        /// Builds a vector by reading X then Y, matching SaveVector2Int.
        /// </summary>
        public Vector2Int (Reader reader)
        {
            reader.ReadInt("", ref X);
            reader.ReadInt("", ref Y);
        }

        public void LoadVector2Int(Reader reader)
        {
            reader.ReadInt("", ref X);
            reader.ReadInt("", ref Y);
        }
    }
}
