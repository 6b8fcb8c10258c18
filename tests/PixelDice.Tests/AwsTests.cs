/*
 * Runs the save code against a fresh local AWS folder: each test points PIXELDICE_AWS_DIR at a new
 * temporary directory and re-initializes DatabaseClient before touching any data. One test writes
 * dice counts to the save table and reads them back. The other uploads a gzip-compressed save,
 * downloads it into a new Player and checks a field, then checks that a download for an account
 * without a save fails, as does an upload while signed out.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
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
      // Comparing the fields as one tuple makes a failure show every field at once.
      Assert.Equal((3, 4, 5, "p", written.TimeStamp), (read.FrozenDice, read.TrophyDice, read.PrivateDice, read.UID, read.TimeStamp));
    }

    static void Until(Func<bool> done)
    {
      // Polls up to 200 times, 50 ms apart (about 10 seconds), then asserts once more so that a
      // timeout fails the test.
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
      // A fixed seed makes any random values ResetSaveData draws the same on every run.
      Game1.Rnd = GlobalInstances.RandomObject = new Random(1);
      Player saved = null;
      SaveLoad.ResetSaveData(ref saved);
      Player.Metrics_UID = UniqueIdentifier.GenerateUniqueIdentifier();
      saved.UncutDiceCount = 42;
      var save = new MemoryStream();
      // leaveOpen is true so that disposing the writer flushes the compressed data but leaves the
      // MemoryStream open for the upload.
      using (var writer = new BinaryWriter(new GZipStream(save, CompressionMode.Compress, true)))
      {
        SavedVersionNumber.SaveVersionNumber(writer);
        SaveGameUtil.SaveGame(writer, saved);
      }
      CloudSave._Upload(save);
      Assert.True(CloudSave.IsUploadingSuccessful);

      var loaded = new Player();
      CloudSave.Download(loaded);
      // Download finishes in the background, so the test waits until IsDownloading turns false
      // before it checks the result.
      Until(() => !CloudSave.IsDownloading);
      Assert.True(CloudSave.IsDownloadingSuccessful);
      Assert.Equal(42, loaded.UncutDiceCount);

      CloudSave.Reset();
      SignIn("nosave");
      CloudSave.Download(new Player());
      Until(() => !CloudSave.IsDownloading);
      Assert.True(CloudSave.HasDownloadingFailed);

      // Nor does a signed-out player's upload go anywhere: it fails, so its wait screen ends.
      CloudSave.Reset();
      SignInController.mInstance = new SignInController();
      CloudSave._Upload(new MemoryStream());
      Assert.True(CloudSave.HasUploadingFailed);
    }
  }
}
