/*
 * Declares an internal class with no members.
 */
using Spring.Comms;

namespace BrasaVel.Helpers
{
	internal class SocialPairHelper
	{
	}
}
