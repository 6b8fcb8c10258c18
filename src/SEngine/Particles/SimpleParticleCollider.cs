/*
 * Gives the floor height under an X position. Spans stored as (left, right, height) are checked in
 * the order they were added, and the first one containing X supplies its height. Both ends count
 * as inside. If no span matches, BaseWorldHeight is returned.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Particles
{
    public class SimpleParticleCollider
    {
        public float BaseWorldHeight;
        List<Vector3> LeftRightAndHeight;
        public SimpleParticleCollider(float _BaseWorldHeight)
        {
            BaseWorldHeight = _BaseWorldHeight;
            LeftRightAndHeight = new List<Vector3>();
        }

        public void AddCollider(Vector3 _NewCollider)
        {
            LeftRightAndHeight.Add(_NewCollider);
        }

        /// <summary>
        /// Where spans overlap, the one added earliest wins.
        /// </summary>
        public float GetFloorNow(float XLoc)
        {
            for (int i = 0; i < LeftRightAndHeight.Count; i++)
            {
                if (XLoc >= LeftRightAndHeight[i].X && XLoc <= LeftRightAndHeight[i].Y)
                {
                    return LeftRightAndHeight[i].Z;
                }
            }

            return BaseWorldHeight;
        }
    }
}
