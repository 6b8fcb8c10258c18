/*
 * Decides whether a social type goes on the update list. Only Android does; every other type
 * returns false.
 */
using Spring.Comms;

namespace BrasaVel.Utils
{
    class SocialTypeForPlatformCheck
    {

        internal static bool ShouldThisSocialTypeBeAddedToUpdateList(SocialType socialtype)
        {
			 if (socialtype == SocialType.Android)
            {
                return true;
            }

            return false;
        }
        
    }
}
