/*
 * Supplies a region string through one static method that returns a constant.
 */
using System.Globalization; 
namespace Spring.Comms.Core.Region
{
    public class RegionHelper
    {

        public static string GetRegionString()
        {
            CultureInfo ci = CultureInfo.CurrentCulture;
            return "";
        }
    }
}
