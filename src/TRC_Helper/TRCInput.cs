using SEngine;

namespace TRC_Helper
{
    /// <summary>
    /// The pad type the player is using, for prompts that follow the current controller.
    /// </summary>
    public class TRCInput
    {
        public static ControllerType controllertype;
    }
}
