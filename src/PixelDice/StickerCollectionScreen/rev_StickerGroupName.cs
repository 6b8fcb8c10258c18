/*
 * Maps a sticker tier and set index to the set's display name. Tiers 0 to 5 name sets 0 to 3
 * explicitly and give any other set value, negatives included, a fifth name. Tier 6 names only
 * sets 0 and 1 and tier 7 only set 0. Every other tier and set keeps the default.
 */
namespace PixelDice.StickerCollectionScreen
{
	internal class rev_StickerGroupName
	{
		internal static string GetStickerGroupName(int Tier, int Set)
		{
			// The default is returned for any tier and set not named below.
			string result = " ";
			switch (Tier)
			{
			case 0:
				if (Set == 0)
				{
					result = "Avians";
					break;
				}
				if (Set == 1)
				{
					result = "Monoids";
					break;
				}
				if (Set == 2)
				{
					result = "insectons";
					break;
				}
				if (Set == 3)
				{
					result = "Trycloidians";
					break;
				}
				// This is the catch-all for tier 0: sets 4, 5 or -1 all land here.
				result = "cephalopods";
				break;
			case 1:
				if (Set == 0)
				{
					result = "Demonics";
					break;
				}
				if (Set == 1)
				{
					result = "ConsolusCode";
					break;
				}
				if (Set == 2)
				{
					result = "Multiploids";
					break;
				}
				if (Set == 3)
				{
					result = "Edibullis";
					break;
				}
				result = "Eyecons";
				break;
			case 2:
				if (Set == 0)
				{
					result = "Bearpods";
					break;
				}
				if (Set == 1)
				{
					result = "Varix";
					break;
				}
				if (Set == 2)
				{
					result = "Gamoids";
					break;
				}
				if (Set == 3)
				{
					result = "Pixels";
					break;
				}
				result = "Tenticlaives";
				break;
			case 3:
				if (Set == 0)
				{
					result = "Hauntenings";
					break;
				}
				if (Set == 1)
				{
					result = "Toxoids";
					break;
				}
				if (Set == 2)
				{
					result = "Gruesomes";
					break;
				}
				if (Set == 3)
				{
					result = "Latepoids";
					break;
				}
				result = "Maws";
				break;
			case 4:
				if (Set == 0)
				{
					result = "Hydrons";
					break;
				}
				if (Set == 1)
				{
					result = "Veganeths";
					break;
				}
				if (Set == 2)
				{
					result = "Chiprocks";
					break;
				}
				if (Set == 3)
				{
					result = "Pre-higamic";
					break;
				}
				result = "Binarons";
				break;
			case 5:
				if (Set == 0)
				{
					result = "Canimoid";
					break;
				}
				if (Set == 1)
				{
					result = "Numerions";
					break;
				}
				if (Set == 2)
				{
					result = "Incisions";
					break;
				}
				if (Set == 3)
				{
					result = "Lengthians";
					break;
				}
				result = "Tarribles";
				break;
			// Unlike tiers 0–5, tiers 6 and 7 have no catch-all, so unnamed sets there keep the
			// default.
			case 6:
				if (Set == 0)
				{
					result = "Econians";
					break;
				}
				if (Set == 1)
				{
					result = "Treenians";
				}
				break;
			case 7:
				if (Set == 0)
				{
					result = "Farkles";
				}
				break;
			}
			return result;
		}
	}
}
