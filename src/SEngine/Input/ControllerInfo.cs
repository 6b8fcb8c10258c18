/*
 * Resolves a controller type from a player index or a name, but both methods ignore their argument
 * and return ControllerType.Count.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SEngine.Input
{
    public class ControllerInfo
    {

        public static ControllerType GetControllerType(int playerIndex)
        {



            ControllerType type = ControllerType.Count;
            return type;
        }

        private static ControllerType GetControllerTypeFromString(string name)
        {
            ControllerType type = ControllerType.Count;
            return type; 
        }
    }
}
