using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using BrasaVel.ServerQuery;
using PixelDice.Server;
using Spring.Comms;
using StandInServer;
using Xunit;

namespace PixelDice.Tests
{
  // Starts the game for a test as the README's start command does: the stand-in server first (on a
  // free port), the game as Program.Start creates it, OpenAL's null driver, and the display this machine
  // has or, where there is none, an Xvfb of its own. Saves go to a fresh folder. The test runs the frames.
  // No game may be disposed or finalized while another runs: MonoGame's audio then allows no further
  // game, and a game's finalizer quits SDL under every window. So every game a test makes is kept (Keep);
  // each Start begins the screen state machine again from its first frame, and Stop hands the comms
  // back as a process without the game has them, and stops the time service.
  static class GameHarness
  {
    [DllImport("libc")]
    static extern int setenv(string name, string value, int overwrite);

    static Process xvfb;
    static List<Game> games = new List<Game>();

    public static Game1 Keep(Game1 game)
    {
      games.Add(game);
      return game;
    }

    public static Game1 Start(out GameServer server)
    {
      if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
      {
        xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -terminate -screen 0 1280x720x24 -nolisten tcp") { RedirectStandardOutput = true });
        AppDomain.CurrentDomain.ProcessExit += (s, e) => xvfb.Kill();
        SetNative("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
      }
      SetNative("ALSOFT_DRIVERS", "null");
      Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "PixelDiceTest" + Guid.NewGuid().ToString("N")));
      Environment.SetEnvironmentVariable("PIXELDICE_AWS_DIR", null);
      // Isolated storage keeps the folder it first found for the whole process: its saves are removed.
      using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
      {
        foreach (string name in store.GetFileNames())
        {
          store.DeleteFile(name);
        }
      }
      SpringCommManager.Singleton.ForceDisconnect();
      server = new GameServer(0);
      server.Start();
      Environment.SetEnvironmentVariable("PIXELDICE_SERVER_PORT", server.Port.ToString());
      ResetGameState();
      return Keep(Program.Start());
    }

    public static void ResetGameState()
    {
      // What a fresh process has and other tests change: the screens and overlays, the map's view, the
      // store overlay and the premium pop-up (left open by a test that failed in it), the fonts (a Player made outside a game loads them with no content), the sign-in,
      // the town's building talk, the modes a level's end leaves (results, PVP, tower, event), the train
      // shop's inventory and the reset its purchase view takes back from the store, the tutorial step, the
      // pause menu's speed-up, the player's counts a new Player keeps and the stickers a tower leaves for
      // the album.
      Game1.gamestate = GameState.Initialize;
      Game1.nextgamestate = GameState.Initialize;
      Game1.menustate = MenuState.TitleScreen;
      Game1.NextMenuState = MenuState.TitleScreen;
      IAP_OverLayController.IAPViewerActive = false;
      InGamePremiumPurchase.PremiumPopUpActive = false;
      Font.FontHolder.HasInit = false;
      SignInController.mInstance = new SignInController();
      Game1.overlaymode = OverlayMode.None;
      Game1.CameFromResultsScreen = false;
      Game1.PVP_Active = false;
      // The opponent a PVP battle set, and the battle records, which a fresh process has not loaded.
      PVP_GameManager.NewHeroHasBeenSet = false;
      PixelDice.PVP_Mode.PVPBattleRecord_Manager.localbattlerecords = null;
      Game1.RiskyTowerActive = false;
      GameFlags.InNetherRealmLegendOfEvil = false;
      ShopController.shopinventorystatus = null;
      IAP_GoldUncutDiceViewer.FromRacconShop = false;
      PurchaseInformation.ForceResetButtonsFromMoneyIAP = false;
      Game1.tutorialmode = default(ActiveTutorialMode);
      PauseScreen.pauseMenuSpeedUpPressed = false;
      Player.LevelsPlayed = 0;
      Player.ShopItems_PhoenixUpItemsStored = 0;
      WorldMap.ScrollOffestForMap = Vector2.Zero;
      WorldMap.ViewingMapNotQuests = false;
      WorldMap.ViewingOverWorldTown = false;
      Overworld.OverworldManager.overworldhintmanager = new Overworld.OverWorldHintManager();
      StickerCollectionScreen.StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower = null;
    }

    // The boot as a player taps through it: the preview (where a test sets the progress a save holds, as
    // the splash's load has put the save, before the menu is built), the title screen, the world map.
    public static void ToTheWorldMap(Game1 game, Action<Player> progress = null)
    {
      Vector2 centre = new Vector2(512, 384);
      FramesUntil(game, () => Game1.gamestate == GameState.Preview && !Game1.screenfade.FadeActive);
      progress?.Invoke(game.localplayer);
      Tap(game, centre);
      Assert.Equal(GameState.MenuSetUp, Game1.nextgamestate);
      FramesUntil(game, () => Game1.gamestate == GameState.Menu && !Game1.screenfade.FadeActive);
      Assert.Equal(MenuState.TitleScreen, Game1.menustate);
      Frames(game, 80);
      Assert.False(game.titlescreen.ScreenTrabsitionOffScreen);
      Tap(game, centre);
      Assert.True(game.titlescreen.ScreenTrabsitionOffScreen);
      FramesUntil(game, () => Game1.menustate == MenuState.Quests);
      Frames(game, 60);
    }

    // The stand-in server's time service (TimeResponder) for a test, with the time URL on a free port
    // of this machine and the daytime service on port 13, until Stop (or StopTime).
    public static void ServeTime()
    {
      TcpListener free = new TcpListener(IPAddress.Loopback, 0);
      free.Start();
      Environment.SetEnvironmentVariable("PIXELDICE_TIME_URL", "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/Live");
      free.Stop();
      TimeResponder.Start();
    }

    public static void StopTime()
    {
      TimeResponder.Stop();
      Environment.SetEnvironmentVariable("PIXELDICE_TIME_URL", null);
    }

    // The game's server requests run through (where a game runs them), and so do the comms' own once the
    // game is paused as a closing app is (its heartbeat stops): a heartbeat the close cut off would time
    // out and start a session (HeartbeatResponseHandler) on the next test's connection. Then the
    // connection closes and the game's connection manager stops listening to the comms, unpaused, until
    // the next game's start.
    public static void Stop(Game game, GameServer server)
    {
      if (game != null)
      {
        FramesUntil(game, () => !ServerQueryManager.IsRunningServerRequest);
      }
      AdminCommManager.Instance.OnAppPaused();
      for (int i = 0; i < 220 && SpringCommManager.Singleton.mNumberOfRunningRequest > 0; i++)
      {
        System.Threading.Thread.Sleep(50);
      }
      SpringCommManager.Singleton.ForceDisconnect();
      SpringCommManager.Singleton.TCPSocketInterManager.SocketLists.Remove(AdminCommManager.Instance);
      foreach (string field in new[] { "initialized", "paused" })
      {
        typeof(AdminCommManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(AdminCommManager.Instance, false);
      }
      server?.Stop();
      StopTime();
    }

    // SDL and OpenAL read the process environment, which Environment.SetEnvironmentVariable leaves alone.
    static void SetNative(string name, string value)
    {
      Environment.SetEnvironmentVariable(name, value);
      setenv(name, value, 1);
    }

    // A field the game keeps to itself (a static one where the owner is a type), read as a test reads the
    // screens' parts to tap where they are drawn.
    public static T Field<T>(object owner, string name)
    {
      Type type = owner as Type ?? owner.GetType();
      return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(owner is Type ? null : owner);
    }

    public static void Frames(Game game, int count)
    {
      for (int i = 0; i < count; i++)
      {
        game.RunOneFrame();
      }
    }

    // Frames until the state is reached (at most 1200, 20 seconds of game time at the least).
    public static void FramesUntil(Game game, Func<bool> reached)
    {
      for (int i = 0; i < 1200 && !reached(); i++)
      {
        game.RunOneFrame();
      }
      Assert.True(reached());
    }

    // A finger down for one frame and up for the next at a point of the game's reference screen.
    public static void Tap(Game game, Vector2 point)
    {
      Touch(game, TouchLocationState.Pressed, point);
      Touch(game, TouchLocationState.Released, point);
    }

    // The finger at a point of the game's reference screen for a frame, through the touch panel the game
    // reads (the call MonoGame's touch platforms make; DesktopGL makes none).
    public static void Touch(Game game, TouchLocationState state, Vector2 point)
    {
      point = point / Game1.ReferenceScreenRes * Game1.ScreenResolution;
      typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Static, new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) })
        .Invoke(null, new object[] { 1, state, point });
      game.RunOneFrame();
    }
  }
}
