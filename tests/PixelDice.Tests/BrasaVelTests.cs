/*
 * Drives SocialManagerMain, its server queries and a few standalone pieces (clan roles, friend
 * codes, leaderboards, save and load) against the loopback server that CommsTests provides. A test
 * logs in through LogIn, then reads each request the client sends and writes the reply by hand.
 * Between steps it runs frames, so the manager's update and the comms' PumpAndDump can handle what
 * arrived. Waits poll up to 100 times at 50 ms, about five seconds, on a condition such as a
 * request still running or bytes waiting on the socket. Several pieces of state are static and
 * outlive a test, so the tests that change them put them back in a finally block.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Collections.Generic;
using BrasaVel;
using BrasaVel.ServerQuery;
using BrasaVel.ServerQuery.Events;
using BrasaVel.User.LStats;
using BrasaVel.User.U_Events;
using Spring.Comms;
using Spring.Comms.Core.GameEvents;
using Spring.Comms.Errors;
using Spring.DataBinding.Data;
using Xunit;

namespace PixelDice.Tests
{
  public class BrasaVelTests
  {
    // As the host and 003's Player do it: the Android start, then the manager.
    static SocialManagerMain NewSocialManager()
    {
      // OnCreate_Android is static and runs before the constructor, so each new manager finds the
      // Android side already set up; UsePixBox false keeps the pix box off unless a test turns it
      // on itself.
      SocialManagerMain.OnCreate_Android(new Android.App.Activity());
      return new SocialManagerMain(true, SocialType.All, UsePixBox: false, "highscore", _HasFriendsList: false);
    }

    static void Frame(SocialManagerMain manager)
    {
      // One frame as the game runs it: the manager steps first, then the comms singleton is pumped
      // so that replies which arrived reach their callbacks before the next frame.
      manager.UpdateSocialManager();
      SpringCommManager.Singleton.PumpAndDump();
    }

    // The events fetch: the server lists one event, E1, at version 5, and the client asks for its
    // details. Returns the id of that request.
    static int AskForTheDetailsOfE1(Socket client, SocialManagerMain manager)
    {
      manager.GetEventsFromServer();
      int id = CommsTests.Read(client, "Get_GameEventGetAllEventsIDsFromVersion", CommsTests.Cspk, out Get_GameEventGetAllEventsIDsFromVersion ask);
      // The reply carries LATESTVER 5 and a single id, so the client goes on to ask for E1's
      // details; the tests on the end of the fetch later check that 5 became the user's last event
      // index.
      CommsTests.Reply(client, id, new GameEvents_GetGameEventIDsFromCurrentVersion_Response { LATESTVER = 5, IDS = new[] { "E1" } });
      // The details request goes out only on a later frame, so frames run until bytes wait on the
      // socket, at most 100 rounds of 50 ms.
      for (int i = 0; i < 100 && client.Available == 0; i++)
      {
        System.Threading.Thread.Sleep(50);
        Frame(manager);
      }
      id = CommsTests.Read(client, "Get_GameEventGetEventMetaFromEventID", CommsTests.Cspk, out Get_GameEventGetEventMetaFromEventID meta);
      Assert.Equal("E1", meta.ID);
      return id;
    }

    // Connects to the test's server and logs in, as the comms do at the start.
    internal static Socket LogIn(TcpListener server, RSA rsa)
    {
      Socket client = CommsTests.Connect(server);
      // Login's payload is read under Cspk, the key the handshake hands to the server, so the
      // handshake has to come first.
      CommsTests.Handshake(client, rsa);
      SpringCommManager.Singleton.Login();
      int id = CommsTests.Read(client, "Login", CommsTests.Cspk, out Login login);
      CommsTests.Reply(client, id, new LoginResponse { ATOK = "token" });
      // Replies only take effect when pumped, so the loop pumps until ConnectedToServer turns true
      // or five seconds pass; the socket is returned either way.
      for (int i = 0; i < 100 && !SpringCommManager.Singleton.ConnectedToServer; i++)
      {
        System.Threading.Thread.Sleep(50);
        SpringCommManager.Singleton.PumpAndDump();
      }
      return client;
    }

    [Fact]
    public void SigningInToGooglePlayWithoutAServerKeepsThePlayerSignedInAndTheRegistrationWaiting()
    {
      // With no connection, the sign-in still succeeds but the registration has nowhere to go.
      SpringCommManager.Singleton.ForceDisconnect();
      SocialManagerMain manager = NewSocialManager();
      manager.SignInTo(SocialType.GooglePlay);
      Frame(manager);

      bool hasPair;
      SocialPair pair = manager.getThisSocialPair(SocialType.GooglePlay, out hasPair);
      Assert.Equal(SocialSignInStateAndeErrors.SignInSuccess, manager.signinstate);
      Assert.True(manager.GetIsSignedIn(SocialType.Google_Play));
      // The pair's UID is the Google Play player id, the same one that a fresh services manager
      // returns.
      Assert.Equal(new GooglePlayServices.GooglePlayServicesManager(null).GetPlayerID(), pair.UID);
      // No server: nothing is sent, the account waits to be registered.
      Assert.False(pair.RegisteredWithServer);
      Assert.True(manager.GetUser().HasSubAccountToRegisterOnServer);
      Assert.False(ServerQueryManager.IsRunningServerRequest);
      // No Selvanex pair exists until the server has given a pix id.
      manager.getThisSocialPair(SocialType.Selvanex, out hasPair);
      Assert.False(hasPair);
    }

    [Fact]
    public void TheServerRefusingTheRegistrationLeavesItToTheNextTryWhichGetsThePixID()
    {
      using RSA rsa = RSA.Create(1024);
      TcpListener server = CommsTests.Listen();
      try
      {
        using Socket client = LogIn(server, rsa);

        SocialManagerMain manager = NewSocialManager();
        manager.SignInTo(SocialType.GooglePlay);
        Frame(manager);
        bool hasPair;
        SocialPair google = manager.getThisSocialPair(SocialType.GooglePlay, out hasPair);

        // Signing in sends Sub_Login without further frames, its SubAccID being the Google UID
        // behind the GOG| prefix.
        int id = CommsTests.Read(client, "Sub_Login", CommsTests.Cspk, out Sub_Login register);
        Assert.Equal("GOG|" + google.UID, register.SubAccID);
        ErrorDataPacket refusal = new ErrorDataPacket();
        refusal.MsgHeadStacks.Add(LoginError.GOOGLE_NO_SUB_ACCOUNT);
        // A negative id marks the reply as an error, which the client gets as an ErrorDataPacket.
        CommsTests.Reply(client, -id, refusal);
        // Frames run until the request is finished, so the refusal has been handled before the
        // asserts look at the pairs.
        for (int i = 0; i < 100 && ServerQueryManager.IsRunningServerRequest; i++)
        {
          System.Threading.Thread.Sleep(50);
          Frame(manager);
        }
        Assert.False(google.RegisteredWithServer);
        manager.getThisSocialPair(SocialType.Selvanex, out hasPair);
        Assert.False(hasPair);

        // The next frame asks again; this time the server knows the account.
        Frame(manager);
        // The account is still waiting, so the single frame above is enough for the client to send
        // Sub_Login again.
        id = CommsTests.Read(client, "Sub_Login", CommsTests.Cspk, out register);
        CommsTests.Reply(client, id, new Sub_LoginResponse { PIXID = "PIX|4242", ATOK = "pixtoken" });
        for (int i = 0; i < 100 && ServerQueryManager.IsRunningServerRequest; i++)
        {
          System.Threading.Thread.Sleep(50);
          Frame(manager);
        }
        Assert.True(google.RegisteredWithServer);
        // The PIXID PIX|4242 becomes a Selvanex pair whose UID is 4242, the part after the prefix.
        Assert.Equal("4242", manager.getThisSocialPair(SocialType.Selvanex, out hasPair).UID);
        Assert.False(manager.GetUser().HasSubAccountToRegisterOnServer);
      }
      finally { CommsTests.Stop(server); }
    }

    [Fact]
    public void AnEventWithFewDetailsStillEndsTheEventsFetch()
    {
      using RSA rsa = RSA.Create(1024);
      TcpListener server = CommsTests.Listen();
      try
      {
        using Socket client = LogIn(server, rsa);

        SocialManagerMain manager = NewSocialManager();
        int id = AskForTheDetailsOfE1(client, manager);
        // Four strings of details: fewer than the parse needs.
        CommsTests.Reply(client, id, new Get_GameEventGetEventMetaFromEventID_Response { SEME = new[] { "EventUID", "E1", "EventName", "Spring" } });
        for (int i = 0; i < 100 && ServerQueryManager.IsRunningServerRequest; i++)
        {
          System.Threading.Thread.Sleep(50);
          Frame(manager);
        }
        Assert.False(ServerQueryManager.IsRunningServerRequest);
        // The list's version is kept even though E1's details could not be read: LastEventIndexGet
        // is 5, the LATESTVER of the list.
        Assert.Equal(5, manager.GetUser().userEvents.LastEventIndexGet);
      }
      finally { CommsTests.Stop(server); }
    }

    // The server refuses an event's details: the fetch ends without asking again, and the event the
    // player already holds stays.
    [Fact]
    public void AnEventWhoseDetailsTheServerRefusesStillEndsTheEventsFetch()
    {
      using RSA rsa = RSA.Create(1024);
      TcpListener server = CommsTests.Listen();
      try
      {
        using Socket client = LogIn(server, rsa);

        SocialManagerMain manager = NewSocialManager();
        // E0 is an event the player holds before the fetch, so the test can show that a refusal
        // removes nothing.
        manager.GetUser().userEvents.GetAllEvents().Add(new UserEvent(new EventBase { EventUID = "E0" }));
        int id = AskForTheDetailsOfE1(client, manager);
        // An empty ErrorDataPacket under the negated id is the refusal.
        CommsTests.Reply(client, -id, new ErrorDataPacket());
        for (int i = 0; i < 100 && ServerQueryManager.IsRunningServerRequest; i++)
        {
          System.Threading.Thread.Sleep(50);
          Frame(manager);
        }
        Assert.False(ServerQueryManager.IsRunningServerRequest);
        // Nothing waits on the socket, so the client did not ask for E1 again.
        Assert.Equal(0, client.Available);
        Assert.Equal(5, manager.GetUser().userEvents.LastEventIndexGet);
        Assert.Equal(new[] { "E0" }, manager.GetUser().userEvents.GetAllEvents().ConvertAll(e => e.eventbase.EventUID));
      }
      finally { CommsTests.Stop(server); }
    }

    // Two scores wait; the submission sends the first, and the server takes it: the second still waits.
    [Fact]
    public void ASubmissionThatSendsOneOfTwoScoresKeepsTheOtherWaiting()
    {
      using RSA rsa = RSA.Create(1024);
      TcpListener server = CommsTests.Listen();
      try
      {
        using Socket client = LogIn(server, rsa);

        SocialManagerMain manager = NewSocialManager();
        // Two scores wait, E1 then E2; one submission sends only the first.
        ServerQueryManager.SubmitEventScores(new List<EventScoreInfo> { new EventScoreInfo("E1", 10, "1", ""), new EventScoreInfo("E2", 20, "1", "") }, manager.GetUser());
        int id = CommsTests.Read(client, "Set_GameEventSubmitEventRequest", CommsTests.Cspk, out Set_GameEventSubmitEventRequest sent);
        Assert.Equal("E1", sent.EID);
        CommsTests.Reply(client, id, new Set_GameEventSubmitEventRequest_Response { Updated = true });
        for (int i = 0; i < 100 && ServerQueryManager.IsRunningServerRequest; i++)
        {
          System.Threading.Thread.Sleep(50);
          Frame(manager);
        }
        Assert.False(ServerQueryManager.IsRunningServerRequest);
        // Only the score the server took leaves the list.
        Assert.Equal(new[] { "E2" }, EventScoreHandler.ScoresToSubmit.ConvertAll(s => s.EventUID));
      }
      finally
      {
        // ScoresToSubmit is static, so it is emptied for the tests that follow.
        EventScoreHandler.ScoresToSubmit.Clear();
        CommsTests.Stop(server);
      }
    }

    // Nothing waits to be sent: no reply is awaited.
    [Fact]
    public void ASubmissionWithNoScoresWaitingDoesNotWaitForAReply()
    {
      SocialManagerMain manager = NewSocialManager();
      EventScoreHandler.SubmitScoresNow(manager.GetUser());
      // With nothing sent, the handler has no reply to wait for and reports done on its first
      // update.
      Assert.True(EventScoreHandler.UpdateEventScoreHandler(manager.GetUser()));
    }

    // A clan's moderator is one of its members, as the roles name them.
    [Fact]
    public void AClansModeratorHasTheMembersRole()
    {
      BrasaVel.User.ClanDescriptor clan = new BrasaVel.User.ClanDescriptor();
      clan.PixUIDS_OfModerators.Add("7");
      Assert.Equal(PartyUserRole.Member, clan.GetPlayerRole("7"));
    }

    // A friend found by code while the player has no pix id of their own: no request can be built,
    // and the friend is taken in once.
    [Fact]
    public void AFriendFoundByCodeIsTakenInOnceWhenNoFriendRequestCanBeBuilt()
    {
      SocialManagerMain manager = NewSocialManager();
      // UsingPixBox is static; it is set for this test and reset in the finally block.
      SocialManagerMain.UsingPixBox = true;
      // The count taken before the call lets the test check that exactly one result was added and
      // later remove only what it added.
      int results = ServerRequestPublicStatue.serversresults.Count;
      try
      {
        // The server's answer to a friend code lookup, with SUCCESS, is handed straight to the
        // handler, with no connection involved.
        BrasaVel.ServerQuery.Friend.ServerFriends.FriendsReturnedFromServer_WithFriendCode("Friend", "CODE7", "77", ServerCommunicationErrorType.SUCCESS);
        // One update takes the friend in and reports done, leaving no socials waiting for codes.
        Assert.True(BrasaVel.ServerQuery.Friend.ServerFriends.UpdateGettingFriendFromCode(manager.GetUser()));
        Assert.Empty(BrasaVel.ServerQuery.Friend.ServerFriends.socialsForFriendCodes);
        Assert.Equal(results + 1, ServerRequestPublicStatue.serversresults.Count);
      }
      finally
      {
        SocialManagerMain.UsingPixBox = false;
        BrasaVel.ServerQuery.Friend.ServerFriends.socialsForFriendCodes.Clear();
        BrasaVel.ServerQuery.Friend.ServerFriends.FriendCodeError = ServerCommunicationErrorType.None;
        // Removes the results added since the count was taken; with 3 before and 4 after, this is
        // RemoveRange(3, 1).
        ServerRequestPublicStatue.serversresults.RemoveRange(results, ServerRequestPublicStatue.serversresults.Count - results);
      }
    }

    [Fact]
    public void ASavedSocialManagerLoadsBackTheSameUser()
    {
      SpringCommManager.Singleton.ForceDisconnect();
      SocialManagerMain manager = NewSocialManager();
      manager.SignInTo(SocialType.GooglePlay);
      Frame(manager);
      MemoryStream saved = new MemoryStream();
      // The pair is saved after a sign-in with no server, so it is still unregistered.
      manager.SaveSocialManager(new BinaryWriter(saved));

      SocialManagerMain loaded = NewSocialManager();
      // The stream is rewound so that Load reads from the first byte Save wrote.
      saved.Position = 0;
      loaded.LoadSocialManager(new BinaryReader(saved), false);

      bool hasPair;
      SocialPair before = manager.getThisSocialPair(SocialType.GooglePlay, out hasPair);
      SocialPair after = loaded.getThisSocialPair(SocialType.GooglePlay, out hasPair);
      Assert.True(hasPair);
      Assert.Equal(before.UID, after.UID);
      Assert.Equal(before.GetDisplayName(), after.GetDisplayName());
      Assert.Equal(manager.GetUser().socialpaircontainer.PrimaryDisplayName, loaded.GetUser().socialpaircontainer.PrimaryDisplayName);
      Assert.False(after.RegisteredWithServer);
      // Position at Length means Load read exactly what Save wrote, no more and no less.
      Assert.Equal(saved.Length, saved.Position);
    }

    // Two pages of a leaderboard as the server sends them, the one around the player and then the top.
    [Fact]
    public void ALeaderboardsPagesMergeInRankOrder()
    {
      LiveStats stats = new LiveStats();
      // Each page holds four ranks starting at first, with score 1000 minus rank and the rank as
      // PIX_ID; Page(5) gives ranks 5 to 8 with scores 995 to 992.
      List<ScoreEntry> Page(int first)
      {
        List<ScoreEntry> page = new List<ScoreEntry>();
        for (int rank = first; rank < first + 4; rank++)
        {
          page.Add(new ScoreEntry { Rank = rank, UserName = "P" + rank, Score = 1000 - rank, PIX_ID = rank.ToString() });
        }
        return page;
      }
      stats.GotLeaderboard(Page(5), "board", false);
      // The top page arrives second, after the page around the player.
      stats.GotLeaderboard(Page(1), "board", false);

      // Asking for ranks 1 to 8 needs both pages, with the top page placed first.
      List<LeaderboardEntry> top = stats.GetThisLeaderboard("board", false).GetRangedEntriesFromThisScoreBoard(1, 8, true);
      Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, top.ConvertAll(e => e.Rank));
    }
  }
}
