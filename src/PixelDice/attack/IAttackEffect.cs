/*
 * Base class for one effect in an attack sequence. Subclasses implement Update, which returns true
 * once the effect is finished, and Draw. The sequence stores Update's result in IsDead and draws
 * the effect only once Delay is zero or below.
 */
using Microsoft.Xna.Framework;

namespace PixelDice.attack
{
    public abstract class IAttackEffect
    {
        protected SimpleSprite mSpriteObj;
        protected float mDelay;
        internal bool IsDead { get; set; }

        internal IAttackEffect()
        {
            mDelay = 0f;
            IsDead = false;
        }

        internal float Delay { get { return mDelay; } }

        internal void SetObject(SimpleSprite sprite)
        {
            mSpriteObj = sprite;
        }

        internal abstract bool Update(float deltaTime, SmartObject origin, SmartObject target);
        internal abstract void Draw();
    }
}
