/*
 * Returns fixed Game Center results: GetFriends calls back with five STANDALONE test pairs and no
 * error, sign-in does nothing, the ID and name are empty, and authentication is always false.
 */
using System.Collections.Generic;

using BrasaVel;
using BrasaVel.Friends;
using BrasaVel.SocialPlatforms;
using BrasaVel.Server;
using BrasaVel.Selvanex;
using BrasaVel.User;

public class IOSGameCenterManager
{
    public SocialSignInStateAndeErrors GameCenterSignInState = SocialSignInStateAndeErrors.None;

	public void GetFriends(SocialPlatformManager.Del_GotListOfPlayersFromSocialPlatform callback)
	{
		List<SocialPair> testFriends = new List<SocialPair>();

		for (int i = 0; i < 5; ++i)
		{
			SocialPair socialPair = new SocialPair(Spring.Comms.SocialType.STANDALONE, "TEST_UID_" + i, "TEST_USER_" + i, "0");
			testFriends.Add(socialPair);
		}

		// The callback runs synchronously, before GetFriends returns.
		callback (testFriends, ServerCommunicationErrorType.None);
	}

	public void SignIn()
	{
	}

	public string GetPlayerID()
	{
		return "";
	}

	public string GetPlayerName()
	{
		return "";
	}

	public bool GetIsAuthenticated()
	{
		return false;
	}
}
