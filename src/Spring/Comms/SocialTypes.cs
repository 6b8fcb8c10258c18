/*
 * Maps social account kinds to save-table names and to four-character UID prefixes such as "PHO|".
 * It detects the kind from a UID, and adds or strips the prefix. GetSocialTypeFromID reverses the
 * table in GetPrependedSocial by matching the same strings, so an entry added to one has no effect
 * in the other until added there too.
 */
using System;
using System.Collections.Generic;

namespace Spring.Comms
{
	/// <summary>
	/// Social types.
	/// </summary>
	public class SocialTypes
	{
		/// <summary>
		/// Length of every prefix this class produces: three characters plus '|'.
		/// </summary>
		public static readonly int SOCIAL_PREPEND_LENGTH = 4;

		/// <summary>
		/// Gets the type of the save table.
		/// </summary>
		/// <returns>The save table.</returns>
		/// <param name="socialType">Social type.</param>
		public static string GetSaveTable(int socialType)
		{
			// The cast accepts any integer. Values other than the three listed kinds give an empty
			// table name.
			SocialType inType = (SocialType)socialType;
			
			string sp = "";
			switch(inType)
			{

			case SocialType.DIF_UID:
				sp = "dif_savedata";
				break;
			case SocialType.PrisonPlanet_UID:
				sp = "pip_savedata";
				break;
			case SocialType.DND_UID:
				sp = "dnd_savedata";
				break;
			}
			return sp;
		}

		/// <summary>
		/// Gets the prepended social.
		/// </summary>
		/// <returns>The prepended social.</returns>
		/// <param name="socialtype">Socialtype.</param>
		public static string GetPrependedSocial(SocialType socialtype)
		{
			string PrependedString = "";
			// Kinds without a case, None and Game among them, get an empty prefix.
			switch(socialtype)
			{
			case SocialType.Selvanex:
				PrependedString = "PIX|";
				break;
			case SocialType.Facebook:
				PrependedString = "FAC|";
				break;
			case SocialType.Vikings_UID:
				PrependedString = "LVK|";
				break;
			case SocialType.PhoneNumber:
				PrependedString = "PHO|";
				break;
			case SocialType.GooglePlayServices:
				PrependedString = "GOG|";
				break;
			case SocialType.IOS_GameCentre:
				PrependedString = "IOS|";
				break;
			case SocialType.FriendCode:
				PrependedString = "FCO|";
				break;
			case SocialType.CampaignClicker_UID:
				PrependedString = "CAC|";
				break;
			case SocialType.DIF_UID:
				PrependedString = "DIF|";
				break;
			case SocialType.Pix_FriendCode:
				PrependedString = "PFC|";
				break;
			case SocialType.TDD2_UID:
				PrependedString = "TDD|";
				break;
			case SocialType.TLE_UID:
				PrependedString = "TLE|";
				break;
			case SocialType.TDD1_UID:
				PrependedString = "TD1|";
				break;
			case SocialType.PrisonPlanet_UID:
				PrependedString = "PIP|";
				break;
			case SocialType.PixoCities:
				PrependedString = "PCT|";
				break;
			case SocialType.DND_UID:
				PrependedString = "DND|";
				break;
			}
			
			return PrependedString;
			
		}
		
		/// <summary>
		/// Gets the type of the social from U ine ID.
		/// </summary>
		/// <returns>The social type from U ine ID.</returns>
		/// <param name="inUID">In UID.</param>
		public static SocialType GetSocialTypeFromID(string inUID)
		{
			SocialType socType = SocialType.None;
			// Contains matches a prefix anywhere, and the first match in this order wins: "PDIF|5"
			// contains "DIF|" and is read as DIF_UID. Any other UID holding a '|' is classed as
			// Game, and one without any '|' as None.
			if(inUID.Contains("PIX|"))
			{
				socType = SocialType.Selvanex;
			}
			else if(inUID.Contains("FAC|"))
			{
				socType = SocialType.Facebook;
			}
			else if(inUID.Contains("LVK|"))
			{
				socType = SocialType.Vikings_UID;
			}
			else if(inUID.Contains ("PHO|"))
			{
				socType = SocialType.PhoneNumber;
			}
			else if(inUID.Contains ("GOG|"))
			{
				socType = SocialType.GooglePlayServices;
			}
			else if(inUID.Contains ("IOS|"))
			{
				socType = SocialType.IOS_GameCentre;
			}
			else if(inUID.Contains ("FCO|"))
			{
				socType = SocialType.FriendCode;
			}
			else if(inUID.Contains ("CAC|"))
			{
				socType = SocialType.CampaignClicker_UID;
			}
			else if(inUID.Contains ("DIF|"))
			{
				socType = SocialType.DIF_UID;
			}
			else if(inUID.Contains ("TDD|"))
			{
				socType = SocialType.TDD2_UID;
			}
			else if(inUID.Contains ("PFC|"))
			{
				socType = SocialType.Pix_FriendCode;
			}
			else if(inUID.Contains ("TLE|"))
			{
				socType = SocialType.TLE_UID;
			}
			else if(inUID.Contains ("TD1|"))
			{
				socType = SocialType.TDD1_UID;
			}
			else if(inUID.Contains ("PIP|"))
			{
				socType = SocialType.PrisonPlanet_UID;
			}
			else if(inUID.Contains ("PCT|"))
			{
				socType = SocialType.PixoCities;
			}
			else if(inUID.Contains ("DND|"))
			{
				socType = SocialType.DND_UID;
			}
			else if(inUID.Contains("|"))
			{
				socType = SocialType.Game;
			}
			
			return socType;
		}
		
		/// <summary>
		/// Prepends the return.
		/// </summary>
		/// <returns>The return.</returns>
		/// <param name="outSocialType">Out social type.</param>
		/// <param name="inID">In I.</param>
		public static string PrependReturn(SocialType outSocialType, string inID)
		{	
			string PrependedString = SocialTypes.GetPrependedSocial(outSocialType);
			
			string newUID = inID;
			if(newUID == "" || newUID == null)
			{
				// Null or empty input gives an empty string before any prefix is added.
				return "";
			}
			
			// IndexOf is 0 when the prefix is already at the start or is empty. For PhoneNumber,
			// "7" becomes "PHO|7" and "PHO|7" stays as is, while a kind with no prefix leaves the
			// ID unchanged.
			if(inID.IndexOf(PrependedString) != 0)
			{
				newUID = PrependedString + inID;
			}
			
			return newUID;
		}
		
		//  |ABC|11243214 to 11243214
		
		/// <summary>
		/// Strips the prepend.
		/// </summary>
		/// <returns>The prepend.</returns>
		/// <param name="inID">In I.</param>
		public static string StripPrepend(string inID)
		{
			// Only null is mapped to an empty string here; an empty ID has no '|' and is returned
			// as is.
			if(inID == null)
			{
				return "";
			}
			
			string outUID = inID;
			if(inID.Contains("|"))
			{
				// Drops the first four characters whenever a '|' occurs anywhere: "DND|314" gives
				// "314".
				outUID = outUID.Remove(0, SocialTypes.SOCIAL_PREPEND_LENGTH);
			}
			
			return outUID;
		}
		
		/// <summary>
		/// Gets the non prepended social UID.
		/// </summary>
		/// <returns>The non prepended social UID.</returns>
		/// <param name="socialtype">Socialtype.</param>
		/// <param name="prependedSocialUID">Prepended social U ID.</param>
		public static string GetNonPrependedSocialUID(SocialType socialtype, string prependedSocialUID)
		{
			string PrependedString = SocialTypes.GetPrependedSocial(socialtype);
			
			// Unlike StripPrepend, this removes only the prefix of the given kind: for DIF_UID,
			// "DIF|9" gives "9" while "TDD|9" is returned unchanged. An empty prefix matches every
			// string, so the string comes back whole.
			if(prependedSocialUID.StartsWith (PrependedString) == true)
			{
				return prependedSocialUID.Substring(PrependedString.Length);
			}
			
			return prependedSocialUID;
			
		}
	}
}
