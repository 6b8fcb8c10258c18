/*
 * Holds replacement drawing values for a monster: a source rectangle, an attack origin and a weak
 * point, all set by the constructor. The constructor takes the attack origin before the weak
 * point, the reverse of the field order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Monster_Data
{
    class MonsterOverrideInfo
    {
        public Rectangle DrawRect;
        public Vector2 WeakPoint;
        public Vector2 AttackOrigin;

        public MonsterOverrideInfo(Rectangle _DrawRect, Vector2 _AttackOrigin, Vector2 _WeakPoint)
        {
            DrawRect = _DrawRect;
            WeakPoint = _WeakPoint;
            AttackOrigin = _AttackOrigin;
        }
    }
}
