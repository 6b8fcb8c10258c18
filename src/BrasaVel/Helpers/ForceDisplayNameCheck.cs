/*
 * Marks the user's primary display name as not yet uploaded so it is sent again. When the primary
 * name is empty, it is first filled from the social pairs. A user without a Local pair gets no
 * change.
 */
using System.Collections.Generic;
using Spring.Comms;

namespace BrasaVel.Helpers
{
	internal class ForceDIsplayNameCheck
	{
		internal static void ForceUploadDisplayName(UserData User)
		{
			bool primarySocialIsValid;
			SocialPair primarySocial = User.socialpaircontainer.GetThisSocialPair(SocialType.Local, out primarySocialIsValid);

			if(primarySocialIsValid==false)
			{
				// Debug.Assert only acts when DEBUG is defined; otherwise this simply returns.
				System.Diagnostics.Debug.Assert(primarySocialIsValid);
				return;
			}

			if(User.socialpaircontainer.PrimaryDisplayName!=null && User.socialpaircontainer.PrimaryDisplayName.Length>0)
			{
				User.socialpaircontainer.DisplayNameHasBeenUploadedToServer=false;										
			}
			else
			{
				List<SocialPair> AllPairs=User.socialpaircontainer.GetAllAvaialbleSocialPairs();
				
				// The loop does not break, so the last non-empty name wins: pairs "", "Ana", "Bo"
				// give "Bo". If every name is empty, nothing changes.
				for(int i=0;i<AllPairs.Count;i++)
				{
					string ContenderName =AllPairs[i].GetDisplayName();
					if(ContenderName==null ||ContenderName.Length==0){continue;}
					User.socialpaircontainer.PrimaryDisplayName=ContenderName;
					User.socialpaircontainer.DisplayNameHasBeenUploadedToServer=false;
				}
			}
		}
	}
}
