/*
 * Runs a group of attack effects between one origin object and one target object. The constructor
 * refreshes both objects' attack bodies into world coordinates, mirrored when IsOpponnet is set.
 * Effects are added with Add, and Play moves the state from IDLE to ATTACKING. Update then steps
 * every live effect until all of them are dead, and reports completion on the call after that.
 * Draw renders only while the state is ATTACKING.
 */
using System.Collections.Generic;

namespace PixelDice.attack
{
    /// <summary>
    /// Attack sequence of ONE attackUnit
    /// </summary>
    public class AttackSequence
    {
        public enum State
        {
            IDLE,
            ATTACKING,
            ATTACKING_END,
        }

        private List<IAttackEffect> mAttackList;
        private State mAttackState;
        private SmartObject mOrigin;
        private SmartObject mTarget;

        public AttackSequence(SmartObject origin, SmartObject target)
        {
            // Half the draw width is passed as the mirror line for flipped objects.
            var width = origin.DrawRect.Width * 0.5f;
            var width2 = target.DrawRect.Width * 0.5f;

            mOrigin = origin;
            mOrigin.GameAttackBody.UpdateTransform(mOrigin.scale, mOrigin.DrawOrigin, mOrigin.vLocation, width, origin.IsOpponnet);
            mTarget = target;
            mTarget.GameAttackBody.UpdateTransform(mTarget.scale, mTarget.DrawOrigin, mTarget.vLocation, width2, target.IsOpponnet);

            mAttackList = new List<IAttackEffect>();
            mAttackState = State.IDLE;
        }

        public void Add(IAttackEffect atk)
        {
            mAttackList.Add(atk);
        }

        internal void Play()
        {
            // Play acts only from IDLE, so calling it again does not restart a running or finished
            // sequence.
            if (mAttackState == State.IDLE)
            {
                mAttackState = State.ATTACKING;
            }
        }

        internal bool Update(float deltaTime)
        {
            // An empty sequence counts as finished in any state, so the controller removes it on
            // its next Update.
            if (mAttackList.Count == 0)
            {
                return true;
            }

            // IDLE matches no case and returns false, so a sequence that was never played does not
            // finish unless it is empty.
            switch (mAttackState)
            {
                case State.ATTACKING:
                {
                    var deadCount = 0;
                    foreach (var iAttackEffect in mAttackList)
                    {
                        if (!iAttackEffect.IsDead)
                        {
                            // The effect's Update result becomes its IsDead flag, and a dead
                            // effect is never updated again.
                            iAttackEffect.IsDead = iAttackEffect.Update(deltaTime, mOrigin, mTarget);
                        }

                        deadCount += iAttackEffect.IsDead ? 1 : 0;
                    }

                    // This call still returns false. For example, if the last of three effects
                    // dies on frame N, the state becomes ATTACKING_END, and Update returns true
                    // only on frame N+1.
                    if (deadCount >= mAttackList.Count)
                    {
                        mAttackState = State.ATTACKING_END;
                    }

                    break;
                }
                case State.ATTACKING_END:
                    return true;
            }

            return false;
        }

        internal void Draw()
        {
            if (mAttackState != State.ATTACKING)
            {
                return;
            }

            foreach (var iAttackEffect in mAttackList)
            {
                // Effects still waiting out a positive Delay, or already dead, are not drawn.
                if (iAttackEffect.Delay <= 0f && !iAttackEffect.IsDead)
                {
                    iAttackEffect.Draw();
                }
            }
        }
    }
}
