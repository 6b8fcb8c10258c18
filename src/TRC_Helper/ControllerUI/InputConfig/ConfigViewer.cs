/*
 * Declares OpenControllerConfig, an internal static method with an empty body.
 */
namespace TRC_Helper.ControllerUI.InputConfig
{
   class ConfigViewer
    {

        internal static void OpenControllerConfig()
        {
        }

    }
}
