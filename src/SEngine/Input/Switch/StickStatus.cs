/*
 * Plain data record for one stick: axis position, controller index, left-side flag and
 * configuration.
 */
using Microsoft.Xna.Framework;

namespace SEngine.Input.Switch
{
    public class StickStatus
    {
        public Vector2 AxisPos;
        public int ControllerIndex;
        public bool IsLeftJoyCon = false;
        public SwitchConfig thisconfig;
    }
}
