using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PixelDice.Database;
using PixelDice.SaveSystem;
using Xunit;

namespace PixelDice.Tests
{
  public class AwsTests
  {
    // A fresh local AWS folder, and the clients made on it as the game's setup does.
    static void UseNewAwsFolder()
    {
      Environment.SetEnvironmentVariable("PIXELDICE_AWS_DIR", Directory.CreateTempSubdirectory("aws").FullName);
      DatabaseClient.Instance.Init();
    }

    // Signed in as the account the game started with, so IsAccountCorrect holds.
    static void SignIn(string id)
    {
      SignInController.mInstance.SetOriPlayerID(id);
      SignInController.mInstance.SetPlayerID(id);
      SignInController.mInstance.SetOriDisplayName(id);
      SignInController.mInstance.SetDisplayName(id);
    }

    [Fact]
    public void PlayerDiceDataWrittenToTheSaveTableReadsBack()
    {
      UseNewAwsFolder();
      var written = new PlayerDataClient.MultiPlayerDiceStruct(3, 4, 5, "p") { TimeStamp = new DateTime(2024, 5, 6, 7, 8, 0) };
      Assert.Equal(0, PlayerDataClient.WriteMultiplayerDataDice("p", written));

      var read = new PlayerDataClient.MultiPlayerDiceStruct();
      Assert.Equal(0, PlayerDataClient.ReadMultiplayerDataDice("p", ref read));
      Assert.Equal((3, 4, 5, "p", written.TimeStamp), (read.FrozenDice, read.TrophyDice, read.PrivateDice, read.UID, read.TimeStamp));
    }

    // Answers the daytime queries on 127.0.0.1 port 13 with the given times in turn, in the NIST servers' form.
    static Task AnswerDaytime(TcpListener listener, params DateTime[] times)
    {
      return Task.Run(() =>
      {
        foreach (DateTime time in times)
        {
          using (Socket client = listener.AcceptSocket())
          {
            client.Send(Encoding.ASCII.GetBytes("\n60000 " + time.ToString("yy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " 00 0 0   0.0 UTC(NIST) *\n"));
          }
        }
      });
    }

    [Fact]
    public void AStoredHeroPartyIsFoundAsAnOpponentThroughTheIndex()
    {
      UseNewAwsFolder();
      Environment.SetEnvironmentVariable("PIXELDICE_DAYTIME_HOST", "127.0.0.1");
      GlobalInstances.RandomObject = new Random(1);
      SignIn("me");
      var player = new Player();
      var listener = new TcpListener(IPAddress.Loopback, 13);
      listener.Start();
      try
      {
        DateTime opponentTime = DateTime.UtcNow.AddDays(-2);
        Task answered = AnswerDaytime(listener, opponentTime, DateTime.UtcNow.AddDays(-1));
        string opponentKey = "", ownKey = "";
        var party = new List<MemoryStream> { new MemoryStream(new byte[] { 1, 2 }) };
        Assert.Equal(0, HeroPartyClient.PutIntoHeroPartyTable("rival", "Rival", 7, party, ref opponentKey, "0,1_"));
        Assert.Equal(0, HeroPartyClient.PutIntoHeroPartyTable("me", "Me", 7, party, ref ownKey, "0,1_"));
        Assert.True(answered.Wait(10000));
        Assert.StartsWith(PlayerDataClient.DateTimeToString(opponentTime), opponentKey);

        int code = -1;
        HeroPartyPackage found = HeroPartyClient.GetFromHeroPartyTable(7, ownKey, ref code, player);
        Assert.Equal(0, code);
        Assert.Equal(("rival", "Rival", opponentKey, 1), (found.playerid, found.displayname, found.rangekey, found.heroration[0]));
      }
      finally
      {
        listener.Stop();
      }
    }

    static void Until(Func<bool> done)
    {
      for (int i = 0; i < 200 && !done(); i++)
      {
        Thread.Sleep(50);
      }
      Assert.True(done());
    }

    [Fact]
    public void ACloudSaveUploadedLoadsBackAndAPlayerWithoutOneFails()
    {
      UseNewAwsFolder();
      Game1.iapoverlay = new IAP_OverLayController();
      CloudSave.Reset();
      SignIn("saver");
      Game1.Rnd = GlobalInstances.RandomObject = new Random(1);
      Player saved = null;
      SaveLoad.ResetSaveData(ref saved);
      Player.Metrics_UID = UniqueIdentifier.GenerateUniqueIdentifier();
      saved.UncutDiceCount = 42;
      var save = new MemoryStream();
      using (var writer = new BinaryWriter(new GZipStream(save, CompressionMode.Compress, true)))
      {
        SavedVersionNumber.SaveVersionNumber(writer);
        SaveGameUtil.SaveGame(writer, saved);
      }
      CloudSave._Upload(save);
      Assert.True(CloudSave.IsUploadingSuccessful);

      var loaded = new Player();
      CloudSave.Download(loaded);
      Until(() => !CloudSave.IsDownloading);
      Assert.True(CloudSave.IsDownloadingSuccessful);
      Assert.Equal(42, loaded.UncutDiceCount);

      CloudSave.Reset();
      SignIn("nosave");
      CloudSave.Download(new Player());
      Until(() => !CloudSave.IsDownloading);
      Assert.True(CloudSave.HasDownloadingFailed);
    }
  }
}
