/*
 * Keeps the friend list and finds friends by social type and UID with a linear scan that throws if
 * two friends share a UID. Adding either creates a new friend and asks ServerQueryManager for its
 * names, or merges the incoming pairs into the one existing friend that already holds one of them.
 * Adding and renaming report changes by setting the caller's ref ThisUserWantsToSave flag rather
 * than saving. Saving writes a count, then each friend. Loading reads the count and rebuilds the
 * list in the same order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SEngine;
using Spring.Comms;
using Spring.Comms.Core;
using BrasaVel.ServerQuery;
using BrasaVel.User;

namespace BrasaVel.Friends
{
	public class ConnectedPlayers
	{
		public List<ConnectedPlayer> connectedplayers;
		public bool HasConnectedPlayerNamesToGet;
		public ConnectedPlayers()
		{
			if(connectedplayers==null)
			{
				connectedplayers=new List<ConnectedPlayer>();
			}
		}

		/// <summary>
		/// Removes every friend whose Local UID is in no party of Partylists. A friend without a
		/// Local pair throws.
		/// </summary>
		public void ScrubAgainstParties(PartyLists Partylists)
		{
			int index=0;
			while(index<connectedplayers.Count)
			{
				ConnectedPlayer CP=connectedplayers[index];
				bool valid;
				SocialPair sp =CP.socialdata.GetThisSocialPair(SocialType.Local,out valid);
				if(valid==false)
				{
					throw(new Exception("FUCK"));
				}
				List<PartyType> partiesthisuseriesin;
				Partylists.GetPartiesContainingThisUser(sp.UID,out partiesthisuseriesin);
				if(partiesthisuseriesin.Count==0)
				{
					RemoveConnectedPlayer(sp.UID);
					// The scan restarts from 0 because RemoveConnectedPlayer may drop more than
					// one entry, which shifts the indexes of the rest.
					index=0;
				}
				else
				{
					index++;
				}
			}
		}

		public void UpdateConnectedPlayersList()
		{
			if(HasConnectedPlayerNamesToGet==true && ServerQueryManager.IsRunningServerRequest==false)
			{
				
			}
		}
		
		/// <summary>
		/// Matches on the Local UID. OldName stays "" when no friend matches. The name only changes
		/// when the new name is non-empty and differs. The save flag is only ever set to true,
		/// never cleared, so it can build up across calls.
		/// </summary>
		public void UpdateFriendDisplayName(string NewName,string UID,out string OldName, out bool WasChanged, ref bool ThisUserWantsToSave)
		{
			OldName="";
			WasChanged=false;
			int index=DoesAnyConnectedPlayerHaveThisID(SocialType.Local,UID);
			
			if(index>-1)
			{
				OldName=connectedplayers[index].socialdata.PrimaryDisplayName;
				
				if(OldName!=NewName && NewName!=null && NewName.Length >0)
				{
					WasChanged=true;
					connectedplayers[index].socialdata.PrimaryDisplayName=NewName;
					ThisUserWantsToSave=true;
				}
			}
		}
		
		/// <summary>
		/// Returns null with the flag false when no friend of that type has the UID.
		/// </summary>
		public ConnectedPlayer GetConnectedPlayerByID(SocialType socialtype,string UID, out bool ThisConnectedPlayerExists)
		{
			ThisConnectedPlayerExists=false;
			int index=DoesAnyConnectedPlayerHaveThisID(socialtype,UID);
			if(index>-1)
			{
				ThisConnectedPlayerExists=true;
				return(connectedplayers[index]);
			}
			return(null);
		}
		
		/// <summary>
		/// Returns the index of the single friend whose pair of this type has exactly this UID
		/// (ordinal string ==), or -1. A second match throws, so callers can treat the result as
		/// unique.
		/// </summary>
		private int DoesAnyConnectedPlayerHaveThisID(SocialType socialtype,string UID)
		{
			int ExistingIndex=-1;
			
			bool valid;
			for(int i=0;i<connectedplayers.Count;i++)
			{
				SocialPair Pair=connectedplayers[i].socialdata.GetThisSocialPair(socialtype,out valid);
				if(valid==true)
				{
					if(UID==Pair.UID)
					{
						if(ExistingIndex!=-1)
						{
							throw(new Exception("DuplicateFriendFound!"));
						}
						ExistingIndex=i;
					}
				}
			}
			return(ExistingIndex);
		}
		
		/// <summary>
		/// Requires at least one Local pair in the input and throws otherwise. Every existing
		/// friend that already holds any input pair is collected, and the number of matches picks
		/// the branch.
		/// </summary>
		public void AddNewPlayerConnection(List<SocialPair> socialPairs_UID_Name_Type, ref bool ThisUserWantsToSave,UserData thisuser, bool DoNotChangeDisplayNameIfDifferent=false)
		{
			bool HasGallarixUID=false;
			for(int j=0;j<socialPairs_UID_Name_Type.Count;j++)
			{
				if(socialPairs_UID_Name_Type[j].GetThisSocialtype()==SocialType.Local)
				{
					HasGallarixUID=true;
				}
			}
			if(HasGallarixUID==false)
			{
				throw(new Exception("FRIEND WITHOUT GALLARIX UID IS NOT ALLLOWED"));
			}
			
			// X is an index into connectedplayers and Y an index into the input list. For input
			// [Local "a", other "b"], where friend 3 already holds Local "a", this gets one entry
			// (3,0), and the single-match branch then adds input 1 to friend 3.
			List<Vector2Int> VersionOfConnectedPlayerUsedInInput=new List<Vector2Int>();
			
			for(int i=0;i<socialPairs_UID_Name_Type.Count;i++)
			{
				for(int j=0;j<connectedplayers.Count;j++)
				{
					if(connectedplayers[j].socialdata.AlreadyHasThisUID(socialPairs_UID_Name_Type[i].GetThisSocialtype(),socialPairs_UID_Name_Type[i].UID,socialPairs_UID_Name_Type[i].GetDisplayName(),DoNotChangeDisplayNameIfDifferent)==true)
					{
						VersionOfConnectedPlayerUsedInInput.Add(new Vector2Int(j,i));
					}
				}
			}
			
			if(VersionOfConnectedPlayerUsedInInput.Count==0)
			{
				//we dont have this player connected up at all - add them as a whole new player
				ConnectedPlayer NewPlayer= new ConnectedPlayer(socialPairs_UID_Name_Type,thisuser.Partylists);
				connectedplayers.Add(NewPlayer);
				// Only a brand-new friend triggers a server request for display names.
				ServerQueryManager.GetDisplayNames(NewPlayer);
				ThisUserWantsToSave=true;
			}
			else if(VersionOfConnectedPlayerUsedInInput.Count==1)
			{
				// Adds every input pair except the matched one. The save flag is only set if at
				// least one other pair exists.
				for(int i=0;i<socialPairs_UID_Name_Type.Count;i++)
				{
					if(i==VersionOfConnectedPlayerUsedInInput[0].Y){continue;}
					connectedplayers[VersionOfConnectedPlayerUsedInInput[0].X].AddSocialPair(socialPairs_UID_Name_Type[i].GetThisSocialtype(),socialPairs_UID_Name_Type[i].GetDisplayName(),socialPairs_UID_Name_Type[i].UID,"",thisuser);
					ThisUserWantsToSave=true;
				}
			}
			else if(VersionOfConnectedPlayerUsedInInput.Count>1)//its > 0 because its not 0 or 1
			{
				//this is what we do if we have more, we must be in a clone situation

				//if both our versions of this player are different, then we must have 
				//found someone whos connected twice?  or a gallarix ID duplicate somehow
				bool SelectedPlayersAreDifferent=false;
				// Checks every pair of matches. The flag becomes true when matches point to more
				// than one friend index.
				for(int i=0;i<VersionOfConnectedPlayerUsedInInput.Count;i++)
				{
					for(int j=0;j<VersionOfConnectedPlayerUsedInInput.Count;j++)
					{
						if(VersionOfConnectedPlayerUsedInInput[i].X!=VersionOfConnectedPlayerUsedInInput[j].X)
						{
							SelectedPlayersAreDifferent=true;
						}
					}
				}
				
				if(SelectedPlayersAreDifferent==false)
				{
					// All matches are the same friend, so any input pair not already matched is
					// added to it. ThisUserWantsToSave is left unchanged in this branch.
					for(int i=0;i<socialPairs_UID_Name_Type.Count;i++)
					{
						bool found=false;
						for(int j=0;j<VersionOfConnectedPlayerUsedInInput.Count;j++)
						{
							if(VersionOfConnectedPlayerUsedInInput[j].Y==i)
							{
								found=true;
							}
						}
						if(found==false)
						{
							connectedplayers[VersionOfConnectedPlayerUsedInInput[0].X].AddSocialPair(socialPairs_UID_Name_Type[i].GetThisSocialtype(),socialPairs_UID_Name_Type[i].GetDisplayName(),socialPairs_UID_Name_Type[i].UID,socialPairs_UID_Name_Type[i].GetDisplayName(),thisuser);
						}
					}
				}
				else
				{
					throw(new Exception("ROBIN IT LOOKS LIKE YOU DIDNT FINISH THIS"));
				}
			}
		}
		
		/// <summary>
		/// Finds the friend by the old Local ID, replaces the ID in the party lists first, then
		/// rewrites that friend's Local pair UID. Returns true on rename and false when no friend
		/// has the old ID.
		/// </summary>
		public bool PixIDWasChanged(string OLDPixID,string NewPixID,PartyLists partylists)
		{
			int index=DoesAnyConnectedPlayerHaveThisID(SocialType.Local,OLDPixID);
			if(index>-1)
			{
				partylists.ReplaceThisPixID(OLDPixID,NewPixID);
				List<SocialPair> ans =connectedplayers[index].socialdata.GetAllAvaialbleSocialPairs();
				for(int i=0;i<ans.Count;i++)
				{
					if(ans[i].GetThisSocialtype()==SocialType.Local)
					{
						if(ans[i].UID!=OLDPixID)
						{
							throw(new Exception("DoesAnyConnectedPlayerHaveThisID has a bug in it - this player doesnt match the request"));
						}
						else
						{
							ans[i].UID=NewPixID;
							return(true);
						}
					}
				}
			}
			
			return(false);
		}

		/// <summary>
		/// Adds a friend with just this one pair, only when no friend already has the UID for that
		/// type. Unlike the list overload, it needs no Local pair and requests no names. Returns
		/// true and sets the save flag only when it adds.
		/// </summary>
		public bool AddNewPlayerConnection(SocialType socialtype,string UID,string DisplayName,ref bool ThisUserWantsToSave,UserData thisuser)
		{	
			int index=DoesAnyConnectedPlayerHaveThisID(socialtype,UID);
			if(index==-1)
			{
				ConnectedPlayer OurInfo=new ConnectedPlayer();
				OurInfo.AddSocialPair(socialtype,DisplayName,UID,"",thisuser);
				ThisUserWantsToSave=true;

				connectedplayers.Add(OurInfo);

				return(true);
			}
			return(false);
		}
		
		/// <summary>
		/// Finds the single friend holding this type and UID, then sets the name on that friend's
		/// Local pair, not on the pair of the given type. Primary is overwritten when empty or
		/// forced, and the Local pair is marked registered. A duplicate or a missing friend throws.
		/// </summary>
		public void UpdateDisplayName(string UID, SocialType socialtype, string DisplayName, bool ForceOverwritePrimary)
		{
			bool SomebodyFoundMatchingTargetID=false;
			for(int i=0;i<connectedplayers.Count;i++)
			{
				if(connectedplayers[i].socialdata.AlreadyHasThisUID(socialtype,UID,DisplayName,false)==true)
				{
					if(SomebodyFoundMatchingTargetID==false)
					{
						SomebodyFoundMatchingTargetID=true;
						bool ok;
						SocialPair matchingpair=connectedplayers[i].socialdata.GetThisSocialPair(SocialType.Local,out ok);
						matchingpair.SetDisplayName(DisplayName);
						
						if(connectedplayers[i].socialdata.PrimaryDisplayName.Length<1 | ForceOverwritePrimary == true)
						{
							connectedplayers[i].socialdata.PrimaryDisplayName=DisplayName;
						}
						matchingpair.RegisteredWithServer=true;
					}
					else
					{
						throw(new Exception("Duplicate Friend in friends list"));
					}
				}
			}
			
			if(SomebodyFoundMatchingTargetID==false)
			{
				throw(new Exception("Friend did not exist...should we add them? "));
			}
		}
		
		public void RemoveConnectedPlayer(string UID)
		{
			// Walks backwards so RemoveAt does not shift entries that are still to be checked.
			// Every friend with a matching Local UID is removed.
			for(int i=connectedplayers.Count-1;i>-1;i--)
			{
				if(connectedplayers[i].socialdata.AlreadyHasThisUID(SocialType.Local,UID,"",true)==true)
				{
					connectedplayers.RemoveAt(i);
				}
			}
		}
		
		public void SaveConnectedPlayers(Writer writer)
		{
			// The count is written under key "f" before the friends. LoadConnectedPlayers reads
			// the same key in the same order.
			writer.WriteInt("f",connectedplayers.Count);
			for(int i=0;i<connectedplayers.Count;i++)
			{
				connectedplayers[i].SaveFriend(writer);
			}
		}
		
		public void SaveConnectedPlayers(BinaryWriter binarywriter)
		{
			// The count goes out as a 32-bit int first, matching the ReadInt32 in the binary load.
			binarywriter.Write(connectedplayers.Count);
			for(int i=0;i<connectedplayers.Count;i++)
			{
				connectedplayers[i].SaveFriend(binarywriter);
			}
		}

		public void LoadConnectedPlayers(Reader reader,int VersionNumberFromLoad)
		{
			int NumFriends=0;
			reader.ReadInt("f",ref NumFriends);
			// Replaces the list, so anything held before loading is discarded.
			connectedplayers=new List<ConnectedPlayer>();
			for(int i=0;i<NumFriends;i++)
			{
				ConnectedPlayer Friend=new ConnectedPlayer(reader,VersionNumberFromLoad);
				connectedplayers.Add(Friend);
			}
		}

		public void LoadConnectedPlayers(BinaryReader binaryreader, int VersionNumberFromLoad)
		{
			int NumFriends=0;
			// A zero or negative count skips the loop and leaves an empty list.
			NumFriends=binaryreader.ReadInt32();
			
			connectedplayers=new List<ConnectedPlayer>();
			for(int i=0;i<NumFriends;i++)
			{
				ConnectedPlayer Friend=new ConnectedPlayer(binaryreader,VersionNumberFromLoad);
				connectedplayers.Add(Friend);
			}
		}
	}
}
