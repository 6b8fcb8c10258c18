/*
 * Holds one friend's social identities (type, display name, UID) in a SocialPairListHolder and
 * passes loading and saving to it, through either the engine Reader/Writer or a
 * BinaryReader/BinaryWriter. The list constructor also picks a primary display name from the
 * incoming pairs when the holder has none.
 */
using System.Collections.Generic;
using System.IO;
using SEngine;
using Spring.Comms;
using BrasaVel.User;

namespace BrasaVel.Friends
{
	public class ConnectedPlayer
	{
		//has to be public for saving prefsdata
		public SocialPairListHolder socialdata;

		public ConnectedPlayer()
		{
			socialdata=new BrasaVel.User.SocialPairListHolder();
		}

		public ConnectedPlayer(List<SocialPair> socialPairs_UID_Name_Type,PartyLists partylists)
		{
			socialdata=new BrasaVel.User.SocialPairListHolder();
			
			for(int i=0;i<socialPairs_UID_Name_Type.Count;i++)
			{
				socialdata.AddSocialType(socialPairs_UID_Name_Type[i].GetThisSocialtype(),socialPairs_UID_Name_Type[i].GetDisplayName(),socialPairs_UID_Name_Type[i].UID,"",true,partylists,false);
				// The primary name is only filled while it is still empty, so the first pair with
				// a non-empty name wins; pairs named "", "Ana", "Bo" give "Ana".
				if(socialdata.PrimaryDisplayName.Length<1)
				{
					if(socialPairs_UID_Name_Type[i].GetDisplayName().Length>0)
					{
						socialdata.PrimaryDisplayName=socialPairs_UID_Name_Type[i].GetDisplayName();
					}
				}
			}
		}

		public void AddSocialPair(SocialType socialtype,string DisplayName,string UID, string AccessToken, UserData user)
		{
			// Unlike the list constructor, which passes "", this forwards the caller's access
			// token and takes the party lists from the given user.
			socialdata.AddSocialType(socialtype,DisplayName,UID,AccessToken,true,user.Partylists,false);
		}
		
		public ConnectedPlayer(Reader reader,int VersionNumberForLoad)
		{
			socialdata=new BrasaVel.User.SocialPairListHolder();
			// The version number is handed to LoadSocials along with the reader.
			socialdata.LoadSocials(reader,VersionNumberForLoad);
		}

		public ConnectedPlayer(BinaryReader binaryreader,int VersionNumberForLoad)
		{
			socialdata=new BrasaVel.User.SocialPairListHolder();
			socialdata.LoadSocials(binaryreader,VersionNumberForLoad);
		}

		public void SaveFriend(Writer writer)
		{
			socialdata.SaveSocials(writer);
		}

		public void SaveFriend(BinaryWriter binarywriter)
		{
			socialdata.SaveSocials(binarywriter);
		}
	}
}
