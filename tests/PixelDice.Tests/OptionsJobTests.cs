using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.IO.IsolatedStorage;
using System.Reflection;
using Microsoft.Xna.Framework;
using PixelDice.SaveSystem;
using StandInServer;
using Xunit;
using static PixelDice.Tests.GameHarness;

namespace PixelDice.Tests
{
  // The options screen's jobs (the Options button of the map's mode bar) and the screens around it:
  // the sign-in overlay, the sign-in change warning, the cloud save reminder, the migration reward
  // screen, and the More button.
  public class OptionsJobTests
  {
    static string SubScreen(Game1 game)
    {
      return Field<Delegate>(game, "mDelegateUpdateFunc")?.Method.Name;
    }

    // What the game prints while the action runs: the stand-ins print what they would open.
    static string Printed(Action action)
    {
      TextWriter console = Console.Out;
      StringWriter printed = new StringWriter();
      Console.SetOut(printed);
      try
      {
        action();
      }
      finally
      {
        Console.SetOut(console);
      }
      return printed.ToString();
    }

    static void TapModeButton(Game1 game, ButtonResult button)
    {
      GameHarness.Tap(game, game.framedbuttons.Find(b => b.buttonresult == button).vLocation);
    }

    // The map's Options button, and the options' buttons settled on the screen.
    static void ToTheOptions(Game1 game)
    {
      ToTheWorldMap(game);
      TapModeButton(game, ButtonResult.Options);
      GameHarness.FramesUntil(game, () => Game1.menustate == MenuState.Options);
      GameHarness.Frames(game, 90);
    }

    static void TapButton(Game1 game, object owner, string button)
    {
      GameHarness.Tap(game, Field<UIButton>(owner, button).GetPos());
    }

    // The options' Google Play button, where it has slid to.
    static void SignInWithTheGooglePlayButton(Game1 game)
    {
      GameObject googlePlay = Field<GameObject>(game, "googlePlayButton");
      GameHarness.Tap(game, googlePlay.vLocation + new Vector2(Field<LerpHandler_Float>(game, "lerpForGoogleButton").Value, 0));
      GameHarness.FramesUntil(game, () => SignInController.mInstance.GetPlayerID() != "NULL");
    }

    static string CloudObject(string key)
    {
      return Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "PixelDice", "aws", "s3", "aldezo.tinydiceversion", key);
    }

    // A save as a game of the given version writes it: its version number, then the sections (an
    // older version's loader reads the sections that version wrote and stops).
    static void WriteSave(Stream stream, double version, Player player)
    {
      using (BinaryWriter writer = new BinaryWriter(new GZipStream(stream, CompressionMode.Compress, true)))
      {
        writer.Write(version);
        SaveGameUtil.SaveGame(writer, player);
      }
    }

    // The player's own save, written once the game has made its player and before the splash loads it.
    static void WriteOwnSave(Game1 game, double version)
    {
      GameHarness.FramesUntil(game, () => game.localplayer != null);
      using (IsolatedStorageFile store = SaveLoad.GetUserStoreAsAppropriateForCurrentPlatform())
      using (IsolatedStorageFileStream file = store.CreateFile("highscore"))
      {
        WriteSave(file, version, game.localplayer);
      }
    }

    [Fact]
    public void TheSoundVolumeSetOnTheOptionsScreenIsSavedAndLoaded()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheOptions(game);
        float before = Game1.SFXVolume;
        GameObject lower = Field<GameObject[]>(Field<TweakButton>(game, "mSoundFX"), "mTriButton")[0];
        GameHarness.Tap(game, lower.vLocation);
        Assert.Equal(before - 0.1f, Game1.SFXVolume, 3);

        SaveLoad.SaveThisPlayer(game.localplayer, 0);
        Game1.SFXVolume = before;
        SaveLoad.LoadScores(game.localplayer, 0, false);
        Assert.Equal(before - 0.1f, Game1.SFXVolume, 3);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void TheAchievementsListShowsTheHeroesProgress()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheOptions(game);
        game.localplayer.heroes[0].battledata.CurrentXPLevel = 5;
        TapButton(game, game, "mAchievement");
        GameHarness.Frames(game, 60);
        Assert.Equal("UpdateAchievementFunc", SubScreen(game));
        Assert.Equal(0.5f, AchievementValidator.mInstance.GetAchievementPercentageToCompletion(AchievementType.Level_AnyHeroToLevel10), 3);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The Google Play button signs in; then its achievements and leaderboards buttons slide in
    // beside the options' own and open the Play games screens.
    [Fact]
    public void TheGooglePlayButtonSignsInAndOpensTheAchievementsAndLeaderboards()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheOptions(game);
        SignInWithTheGooglePlayButton(game);
        Assert.Equal("GameCentre", SignInController.mInstance.GetSignInType());
        Assert.Equal(Environment.UserName, SignInController.mInstance.GetPlayerID());
        GameHarness.Frames(game, 150);

        Vector2 slid = new Vector2(Field<LerpHandler_Float>(game, "lerpForGoogleExtraButtons").Value, 0);
        string printed = Printed(() =>
        {
          GameHarness.Tap(game, Field<GameObject>(game, "googleAchievementsButton").vLocation + slid);
          GameHarness.Tap(game, Field<GameObject>(game, "googleLeaderboardsButton").vLocation + slid);
        });
        Assert.Contains("[GooglePlayGames] achievements screen", printed);
        Assert.Contains("[GooglePlayGames] leaderboard screen", printed);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // Not signed in, the Leaderboards button opens the sign-in choice; its Google Play button
    // signs in, and the leaderboard opens.
    [Fact]
    public void TheSignInChoiceSignsInToGooglePlayAndOpensTheLeaderboard()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheOptions(game);
        TapButton(game, game, "mLeaderBoard");
        GameHarness.Frames(game, 90);
        Assert.Equal(OverlayMode.SignInTypeSelection, Game1.overlaymode);

        string printed = Printed(() =>
        {
          GameHarness.Tap(game, new Vector2(160, 440));
          GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.None && SubScreen(game) == null);
        });
        Assert.Equal(Environment.UserName, SignInController.mInstance.GetPlayerID());
        Assert.Contains("[GooglePlayGames] leaderboard screen", printed);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // Signed in, the Cloud button's screen uploads the save under the player's ID and downloads
    // it again over what the player has done since.
    [Fact]
    public void ACloudSaveIsUploadedAndDownloadedThroughTheOptions()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheOptions(game);
        SignInWithTheGooglePlayButton(game);
        GameHarness.Frames(game, 60);
        // The coins the player has and saves.
        game.localplayer.Coins = 300;
        SaveLoad.SaveThisPlayer(game.localplayer, 0);
        TapButton(game, game, "mCloud");
        GameHarness.FramesUntil(game, () => SubScreen(game) == "UpdateCloudFunc");
        GameHarness.Frames(game, 120);
        object viewer = Field<object>(game, "Cloudviewer");

        TapButton(game, viewer, "mUploadToCloud");
        GameHarness.Frames(game, 120);
        TapButton(game, viewer, "mYes");
        GameHarness.FramesUntil(game, () => File.Exists(CloudObject(Environment.UserName)) && !CloudSave.IsUploading);
        GameHarness.Frames(game, 120);

        game.localplayer.Coins = 5;
        TapButton(game, viewer, "mDownloadFromCloud");
        GameHarness.Frames(game, 120);
        TapButton(game, viewer, "mYes");
        GameHarness.FramesUntil(game, () => Field<bool>(viewer, "mCloudAfterDownloadScreen"));
        GameHarness.Frames(game, 120);
        TapButton(game, Cloud_Download_Screen.mInstance, "mConfirm");
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Menu);
        Assert.Equal(300, game.localplayer.Coins);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void TheSupportButtonOpensAnEmail()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheOptions(game);
        string printed = Printed(() => TapButton(game, game, "mSupport"));
        Assert.Contains("[Android] StartActivity { act=android.intent.action.SEND typ=message/rfc822", printed);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void TheManualOpensATopicsPages()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheOptions(game);
        TapButton(game, game, "mManual");
        GameHarness.Frames(game, 120);
        object list = Field<object>(Field<object>(game, "Manualviewer"), "mManualList");
        Vector3 topic = Field<Lerp_OffsetManager>(Field<IList>(list, "mListOfItems")[1], "mLerper").Offset;
        GameHarness.Tap(game, new Vector2(topic.X, topic.Y));
        GameHarness.Frames(game, 30);
        Assert.Equal(1, Field<int>(list, "mButtonPage"));
        Assert.EndsWith(": 2/" + Field<IList>(list, "mListOfItems").Count, Field<UIButton>(Field<TweakButton>(Field<object>(game, "Manualviewer"), "mPage"), "mMainButton").GetTitle());
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void TheCreditsFacebookIconOpensTheFacebookPage()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheOptions(game);
        TapButton(game, game, "mCredits");
        GameHarness.Frames(game, 60);
        object credits = Field<object>(game, "Creditsviewer");
        GameObject facebook = Field<GameObject>(credits, "FaceBookButton");
        string printed = Printed(() =>
        {
          Vector2 scrolled = (Vector2)Field<object>(credits, "mScrollingBar").GetType().GetMethod("GetScrollingOffsetByY").Invoke(Field<object>(credits, "mScrollingBar"), null);
          GameHarness.Tap(game, facebook.vLocation + scrolled);
        });
        Assert.Contains("[Android] StartActivity { act=android.intent.action.VIEW dat=fb://profile/", printed);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // Once the first level is beaten the mode bar has the More button: the game's store page.
    [Fact]
    public void TheMoreButtonOpensTheGamesStorePage()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheWorldMap(game);
        Player.CompletedLevelsPerArea[0] = 1;
        game.SetUpModeButtons();
        GameHarness.Frames(game, 60);
        string printed = Printed(() => TapModeButton(game, ButtonResult.More));
        Assert.Contains("[Android] StartActivity { act=android.intent.action.VIEW dat=https://play.google.com/store/apps/details?id=com.sollenex.mobile.tinydicedungeon.google }", printed);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // A save from before the server migration (1157): after the preview the migration reward
    // screen talks the player through the rewards, which are saved, then the menu.
    [Fact]
    public void AnOldSaveGetsTheMigrationRewardsAfterThePreview()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        WriteOwnSave(game, 1156);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Preview && !Game1.screenfade.FadeActive);
        int coins = game.localplayer.Coins;
        GameHarness.Tap(game, new Vector2(512, 384));
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.serverMigration);
        for (int i = 0; i < 40 && Game1.gamestate != GameState.Menu; i++)
        {
          GameHarness.Frames(game, 30);
          GameHarness.Tap(game, Field<MigrationManager.MigrationRewardScreen>(game, "migrationScreen").okbutton.Back_OKButton.vLocation);
        }
        Assert.Equal(GameState.Menu, Game1.gamestate);
        Assert.Equal(coins + 1000, game.localplayer.Coins);
      }
      finally
      {
        MigrationManager.MigrationManager.versionNumberFromSaveBeforeSaveCorrection = Game1.VersionNumber;
        MigrationManager.MigrationManager.MigrationComplete = false;
        GameHarness.Stop(game, server);
      }
    }

    // The save was signed in to another Google Play account than the device's: at the menu the
    // sign-in change warning.
    [Fact]
    public void ASaveOfAnotherGooglePlayAccountShowsTheSignInChangeWarning()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        SignInController.mInstance.SetPlayerID("another");
        SignInController.mInstance.SetDisplayName("Another");
        typeof(SignInController).GetField("mSignInType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(SignInController.mInstance, "GameCentre");
        WriteOwnSave(game, Game1.VersionNumber);
        SignInController.mInstance = new SignInController { localplayer = game.localplayer };
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Preview && !Game1.screenfade.FadeActive);
        GameHarness.Tap(game, new Vector2(512, 384));
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.SignInChange);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // Signed in, the reminder uploads the save by itself and its OK closes it.
    [Fact]
    public void TheCloudSaveReminderUploadsASignedInPlayersSave()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheOptions(game);
        SignInWithTheGooglePlayButton(game);
        GameHarness.Frames(game, 60);
        TapModeButton(game, ButtonResult.Quests);
        GameHarness.Frames(game, 60);
        // As the tenth level of a session beaten once area 2 is reached raises it.
        CloudSaveReminder.CloudSaveReminder.CloudSaveReminderReadyToDeploy = true;
        GameHarness.FramesUntil(game, () => File.Exists(CloudObject(Environment.UserName)));
        Assert.Equal(OverlayMode.CloudSaveReminder, Game1.overlaymode);
        GameHarness.Frames(game, 60);
        GameHarness.Tap(game, Field<GameObject>(Field<object>(Field<object>(Field<object>(game, "cloudSaveReminerScreen"), "androidforcedcloudsave"), "okbutton"), "Back_OKButton").vLocation);
        GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.None);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // A cloud save written by a newer game is refused; one of this game's version is not.
    [Fact]
    public void ACloudSaveFromANewerGameIsRefused()
    {
      Environment.SetEnvironmentVariable("PIXELDICE_AWS_DIR", Directory.CreateTempSubdirectory("aws").FullName);
      DatabaseClient.Instance.Init();
      Game1.iapoverlay = new IAP_OverLayController();
      SignInController.mInstance.SetPlayerID("newer");
      Game1.Rnd = GlobalInstances.RandomObject = new Random(1);
      Player player = null;
      SaveLoad.ResetSaveData(ref player);
      foreach (float version in new[] { Game1.VersionNumber + 1, Game1.VersionNumber })
      {
        MemoryStream save = new MemoryStream();
        WriteSave(save, version, player);
        CloudSave.Reset();
        CloudSave._Upload(save);
        CloudSave.Download(new Player());
        for (int i = 0; i < 200 && CloudSave.IsDownloading; i++)
        {
          System.Threading.Thread.Sleep(50);
        }
        Assert.True(CloudSave.IsDownloadingSuccessful);
        Assert.Equal(version > Game1.VersionNumber, CloudSave.IsSavedFileVersionNewerThanGameVersion());
      }
      CloudSave.Reset();
    }
  }
}
