using System;
using System.Threading;
using BrasaVel.CloudSave;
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
      for (int i = 0; i < 300 && !done(); i++)
      {
        Thread.Sleep(50);
        SpringCommManager.Singleton.PumpAndDump();
      }
      Assert.True(done());
    }

    // The stand-in server on a free port, and the client connected, in session and logged in, as
    // AdminCommManager does it.
    static GameServer ConnectAndLogIn()
    {
      GameServer server = new GameServer(0);
      server.Start();
      SpringCommManager comms = SpringCommManager.Singleton;
      comms.Initialize();
      comms.ForceDisconnect();
      Assert.True(comms.StartConnection("127.0.0.1", server.Port));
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
        Assert.True(SpringCommManager.Singleton.LoginWithSubAccount("token", SocialType.TDD1_UID, r => registered = r, "", "TD1|player"));
        Until(() => registered != null);
        string pix = SocialTypes.StripPrepend(Assert.IsType<Sub_LoginResponse>(registered).PIXID);
        bool sent;

        CloudSaveManager.TryToLoadFromCloudSave(SocialType.Selvanex, out sent, pix);
        Until(() => CloudSaveManager.cloudesavestate != CloudSaveState.WAITING_RESPONSE);
        Assert.Equal(CloudSaveState.Error_StringNullOrEmpty, CloudSaveManager.cloudesavestate);

        CloudSaveManager.TryToSaveToCloud(SocialType.Selvanex, out sent, pix, "the save", "");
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
  }
}
