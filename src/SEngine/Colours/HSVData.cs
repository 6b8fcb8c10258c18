/*
 * Holds one colour's H, S and V as doubles, set together by the constructor and editable
 * afterwards.
 */
using Microsoft.Xna.Framework;

namespace SEngine.Colours
{
    public class HSVData
    {

      public double H, S, V;// for storing & editing HSV values

       public HSVData(double _H, double _S, double _V)
        {
            H = _H;
            S = _S;
            V = _V;
        }

    }

}
