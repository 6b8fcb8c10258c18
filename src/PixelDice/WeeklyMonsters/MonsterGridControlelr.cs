using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PixelDice.WeeklyMonsters
{
    /// <summary>
    /// Holds no state or behaviour.
    /// </summary>
    class MonsterGridControlelr
    {
       
        public MonsterGridControlelr()
        {
           
        }

    }//End of class MonsterGridControlelr
}//End of namespace PixelDice.WeeklyMonsters
