/*
 * Converts between party kinds and string UIDs that carry a five-character party prefix such as
 * "PFRL|". It detects the kind from a prefix, adds a prefix once, and strips it off again.
 */
using System;
using System.Collections.Generic;


namespace Spring.Comms
{
	/// <summary>
	/// Party types.
	/// </summary>
	public class PartyTypes
	{ 
		/// <summary>
		/// Gets the party type from UIDs.
		/// </summary>
		/// <returns>The party type from U ine ID.</returns>
		/// <param name="inUID">In UID.</param>
		public static PartyType GetPartyTypeFromUID(string inUID)
		{
			PartyType PType = PartyType.None;
			
			// Contains matches the prefix anywhere in the UID, and the checks run in this order. A
			// UID with none of the prefixes yields None.
			if(inUID.Contains("PFRL|"))
			{
				PType = PartyType.FriendsList;
			}
			else if(inUID.Contains("PDIF|"))
			{
				PType = PartyType.DIF_Clan;
			}
			else if(inUID.Contains("PTDD|"))
			{
				PType = PartyType.TDD2_Clan;
			}
			
			return PType;
		}
		
		public static PartyType SocialTypeToParty(SocialType socialtype)
		{
			// Only DIF_UID and TDD2_UID have a party counterpart; every other social kind maps to
			// None.
			switch(socialtype)
			{

			case SocialType.DIF_UID:
				return PartyType.DIF_Clan;

			case SocialType.TDD2_UID:
				return PartyType.TDD2_Clan;
			}

			return PartyType.None;
		}
		
		public static string PrependReturn(PartyType type, string inUID)
		{
			string PrependedString = PartyTypes.GetPrependedParty(type);
			
			string newUID = inUID;
			if(string.IsNullOrEmpty(newUID))
			{
				return "";
			}
			
			// For None the prefix is empty and IndexOf returns 0, so the UID comes back as is. For
			// DIF_Clan, "42" becomes "PDIF|42", while "PDIF|42" stays unchanged.
			if(inUID.IndexOf(PrependedString) != 0)
			{
				newUID = PrependedString + inUID;
			}
			
			return newUID;
		}
		
		private static string GetPrependedParty(PartyType type)
		{
			string PrependedString = string.Empty;
			
			switch(type)
			{
			case(PartyType.FriendsList):
				PrependedString = "PFRL|";
				break;
			case(PartyType.DIF_Clan):
				PrependedString = "PDIF|";
				break;
			case(PartyType.TDD2_Clan):
				PrependedString = "PTDD|";
				break;
			}
			
			return PrependedString;
		}
		
		//  |ABC|11243214 to 11243214
		public static string StripPrepend(string inUID)
		{
			if(string.IsNullOrEmpty(inUID))
			{
				return "";
			}
			
			string outUID = inUID;
			if(inUID.Contains("|"))
			{
				// Removes exactly five characters whenever any '|' is present, which matches the
				// five-character prefixes: "PTDD|77" becomes "77".
				outUID = outUID.Remove (0, 5);
			}
			
			return outUID;
		}
	}
}
