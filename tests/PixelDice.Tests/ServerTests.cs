using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrasaVel;
using BrasaVel.CloudSave;
using BrasaVel.ServerQuery;
using PixelDice.Server;
using Spring.Comms;
using Spring.DataBinding.Data;
using StandInServer;
using Xunit;

namespace PixelDice.Tests
{
  public class ServerTests
  {
    static void Until(Func<bool> done)
    {
      // Polls up to 300 times, sleeping 50 ms each time, so about 15 seconds at most. The pump
      // after each sleep processes incoming traffic, and the condition can only turn true through
      // it.
      for (int i = 0; i < 300 && !done(); i++)
      {
        Thread.Sleep(50);
        SpringCommManager.Singleton.PumpAndDump();
      }
      // Checking once more after the loop makes a timeout fail the test instead of letting it
      // carry on.
      Assert.True(done());
    }

    // The stand-in server on a free port, and the client connected, in session and logged in, as
    // AdminCommManager does it.
    static GameServer ConnectAndLogIn()
    {
      // Port 0 lets the server take a free port, which server.Port then reports.
      GameServer server = new GameServer(0);
      server.Start();
      SpringCommManager comms = SpringCommManager.Singleton;
      comms.Initialize();
      // Drops any connection an earlier test left on the singleton before a new one is started.
      comms.ForceDisconnect();
      Assert.True(comms.StartConnection("127.0.0.1", server.Port));
      // The session must be up before Login, and ConnectedToServer turns true only once the login
      // has been answered.
      comms.StartSession();
      Until(() => comms.IsSessionConnected);
      comms.Login();
      Until(() => comms.ConnectedToServer);
      return server;
    }

    [Fact]
    public void ACloudSavePutOnTheServerLoadsBackForTheSameAccount()
    {
      GameServer server = ConnectAndLogIn();
      try
      {
        object registered = null;
        // The callback stores the login reply. The reply's PIXID, with its prefix stripped, is the
        // account key used by the cloud-save calls below.
        Assert.True(SpringCommManager.Singleton.LoginWithSubAccount("token", SocialType.TDD1_UID, r => registered = r, "", "TD1|player"));
        Until(() => registered != null);
        string pix = SocialTypes.StripPrepend(Assert.IsType<Sub_LoginResponse>(registered).PIXID);
        bool sent;

        // A load before any save finds nothing stored for the account and ends in
        // Error_StringNullOrEmpty.
        CloudSaveManager.TryToLoadFromCloudSave(SocialType.Selvanex, out sent, pix);
        Until(() => CloudSaveManager.cloudesavestate != CloudSaveState.WAITING_RESPONSE);
        Assert.Equal(CloudSaveState.Error_StringNullOrEmpty, CloudSaveManager.cloudesavestate);

        CloudSaveManager.TryToSaveToCloud(SocialType.Selvanex, out sent, pix, "the save", "");
        // A save is awaited by the state leaving NONE, whereas a load is awaited by the state
        // leaving WAITING_RESPONSE.
        Until(() => CloudSaveManager.cloudesavestate != CloudSaveState.NONE);
        Assert.Equal(CloudSaveState.Saving_SaveSuccess, CloudSaveManager.cloudesavestate);

        CloudSaveManager.TryToLoadFromCloudSave(SocialType.Selvanex, out sent, pix);
        Until(() => CloudSaveManager.cloudesavestate != CloudSaveState.WAITING_RESPONSE);
        Assert.Equal(CloudSaveState.Loading_Success, CloudSaveManager.cloudesavestate);
        Assert.Equal("the save", CloudSaveManager.LastLoadedCLoudSave);
      }
      finally
      {
        SpringCommManager.Singleton.ForceDisconnect();
        server.Stop();
      }
    }

    // The game's start: its player, then the connection to the server the setting names (Game1.PerformPriorityLoad).
    static Player StartTheGame(int port)
    {
      Environment.SetEnvironmentVariable("PIXELDICE_SERVER_PORT", port.ToString());
      SpringCommManager.Singleton.ForceDisconnect();
      Player player = new Player();
      AdminCommManager.Instance.Init(player, Servers.LIVE);
      return player;
    }

    // Frames of the player's social manager, as Player.UpdatePlayer runs it, until the server work is done.
    static void Frames(Player player, Func<bool> done)
    {
      Until(() =>
      {
        player.socialmanager.UpdateSocialManager();
        // Requiring that no server request is still running keeps a test from moving on while a
        // reply is in flight.
        return done() && !ServerQueryManager.IsRunningServerRequest;
      });
    }

    [Fact]
    public void TheGameConnectsLogsInAndItsDisplayNameIsSetAndReadBack()
    {
      GameServer server = new GameServer(0);
      server.Start();
      try
      {
        Player player = StartTheGame(server.Port);
        Until(() => SpringCommManager.Singleton.ConnectedToServer);

        // A player without this game's account id gets one, and the social manager registers it: the pix id.
        AdminCommManager.Instance.GivePlayerTDDID(player);
        UserData user = player.socialmanager.GetUser();
        bool hasPix = false;
        Frames(player, () => { user.GetThisSocialPair(SocialType.Selvanex, out hasPix); return hasPix; });

        user.SetNewDisplayName("Dicey", true);
        Frames(player, () => user.socialpaircontainer.DisplayNameHasBeenUploadedToServer);

        // Clearing the local name first means the non-empty name read below can only have come
        // from the server.
        user.socialpaircontainer.PrimaryDisplayName = "";
        user.GetMyDisplayNameFromServer();
        Frames(player, () => user.GetMyDisplayNameAsString() != "");
        Assert.Equal("Dicey", user.GetMyDisplayNameAsString());
      }
      finally
      {
        // There is no Game1 in this test, so only the server is stopped.
        GameHarness.Stop(null, server);
      }
    }

    [Fact]
    public void SearchingByIdForTheClanThePlayerIsInReportsThatNoClanToJoinWasFound()
    {
      GameServer server = new GameServer(0);
      server.Start();
      try
      {
        Player player = StartTheGame(server.Port);
        Until(() => SpringCommManager.Singleton.ConnectedToServer);
        AdminCommManager.Instance.GivePlayerTDDID(player);
        UserData user = player.socialmanager.GetUser();
        bool hasPix = false;
        Frames(player, () => { user.GetThisSocialPair(SocialType.Selvanex, out hasPix); return hasPix; });

        user.CreateParty(PartyType.clan, "Dicers");
        bool hasClan = false;
        BrasaVel.Friends.PartyList clan = null;
        Frames(player, () => { clan = user.Partylists.GetThisParty(PartyType.clan, out hasClan); return hasClan; });

        user.FindPartyByID(PartyType.clan, clan.GetClanDescriptor().ClanID);
        Frames(player, () => ServerRequestPublicStatue.serversresults.Exists(r => r.serverrequesttype == CurrentServerRequestType.FindPartyById));
        ServerResultsEntry found = ServerRequestPublicStatue.serversresults.Find(r => r.serverrequesttype == CurrentServerRequestType.FindPartyById);
        // The lookup reports an error for the player's own clan, yet the next lines show the clan
        // is still held.
        Assert.NotEqual(ServerCommunicationErrorType.SOCIAL_OK, found.error);
        user.Partylists.GetThisParty(PartyType.clan, out hasClan);
        Assert.True(hasClan);
      }
      finally
      {
        // The results list is static, so these entries are removed to keep later Exists and Find
        // calls from matching them.
        ServerRequestPublicStatue.serversresults.RemoveAll(r => r.serverrequesttype == CurrentServerRequestType.CreateParty || r.serverrequesttype == CurrentServerRequestType.FindPartyById);
        GameHarness.Stop(null, server);
      }
    }

    [Fact]
    public void WithNoServerListeningRequestsReportNoInternetAndTheGameConnectsOnResumeOnceOneListens()
    {
      // Binds port 0 to learn a free port and then stops, so nothing listens on it while the game
      // tries to connect.
      TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
      closed.Start();
      int port = ((IPEndPoint)closed.LocalEndpoint).Port;
      closed.Stop();
      GameServer server = null;
      try
      {
        Player player = StartTheGame(port);
        UserData user = player.socialmanager.GetUser();
        user.socialpaircontainer.PrimaryDisplayName = "Dicey";
        user.AddSocialType(SocialType.Selvanex, "", "1", "token");
        // Cleared first so the assertion below proves that the failed fetch set it.
        SocialManagerMain.RetrieveNameOnStartup = false;

        user.GetMyDisplayNameFromServer();
        // With the condition already true, this still waits until no request is running, which
        // gives the failed request time to end.
        Frames(player, () => true);
        Assert.False(SpringCommManager.Singleton.ConnectedToServer);
        Assert.Equal(BrasaVel.Server.ServerRequestErrorType.NoInternet, BrasaVel.ServerQuery.userNames.GetOwnDisplayName.GetNameResponse.error);
        // Offline the name stays and is asked for again at the next start.
        Assert.Equal("Dicey", user.GetMyDisplayNameAsString());
        Assert.True(SocialManagerMain.RetrieveNameOnStartup);

        // The new server listens on the same port, and OnAppResumed is retried on each poll until
        // the game connects to it.
        server = new GameServer(port);
        server.Start();
        Until(() =>
        {
          AdminCommManager.Instance.OnAppResumed();
          return SpringCommManager.Singleton.ConnectedToServer;
        });
      }
      finally
      {
        // Reset because the flag is static and the offline fetch above left it set.
        SocialManagerMain.RetrieveNameOnStartup = false;
        GameHarness.Stop(null, server);
      }
    }
  }
}
