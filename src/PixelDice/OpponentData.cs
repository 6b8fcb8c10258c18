/*
 * Plain value type grouping an ID, a hero flag, a name and a colour; the constructor sets all four
 * fields.
 */
using Microsoft.Xna.Framework;


namespace PixelDice
{
    public struct OpponentData
    {
        public int ID;
        public bool isHero;
        public string name;

        public OpponentData(int _ID,bool _isHero,string _name, Vector3 _colour)
        {
            ID = _ID;
            isHero = _isHero;
            name = _name;
            colour = _colour;
        }

        public Vector3 colour;
    }
}
