// Stand-in for the Google Play games wrapper (GooglePlayServicesManager): sign-in, achievements,
// leaderboards, friends and the saved-games screen. There is no Google account here: Connect signs in
// one local player (this machine's user) at once and reports it through onConnected; the Play Games
// screens are printed, scores and achievements are recorded on the console, the player has no
// connected friends, and the saved-games screen is started for a result on the activity, which ends
// it cancelled (there is no screen to pick a save on).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;

namespace GooglePlayServices
{
  public class GooglePlayServicesManager
  {
    /// <summary>The request code the saved-games screen is started with.</summary>
    public const int googleApiSaveGamesCode = 9009;

    public Action<string, string> onConnected;
    public Action onConnectionFailed;
    public Action onConnectionSuspended;
    public Action onDisconnected;
    public Action onDoneShowingAchievements;
    public Action onDoneShowingLeaderboards;

    readonly Activity activity;
    bool connected;
    bool loggedOutOrRefusedLogin;
    bool showingSavedGames;

    public GooglePlayServicesManager(Activity _activity)
    {
      activity = _activity;
    }

    public bool IsConnected
    {
      get { return connected; }
    }

    /// <summary>True once the player signed out, until the next sign-in.</summary>
    public bool LoggedOutOrRefusedLogin
    {
      get { return loggedOutOrRefusedLogin; }
    }

    /// <summary>True while the saved-games screen is open.</summary>
    public bool IsShowingSavedGames
    {
      get { return showingSavedGames; }
    }

    /// <summary>True when the last saved-games screen wrote the save; never here, as it ends cancelled.</summary>
    public bool SavedGameWritten
    {
      get { return false; }
    }

    public void Connect()
    {
      connected = true;
      loggedOutOrRefusedLogin = false;
      Console.WriteLine("[GooglePlayGames] signed in " + GetPlayerName());
      if (onConnected != null)
      {
        onConnected(GetPlayerID(), GetPlayerName());
      }
    }

    public void Reconnect()
    {
      Connect();
    }

    public void Disconnect()
    {
      connected = false;
      loggedOutOrRefusedLogin = true;
      if (onDisconnected != null)
      {
        onDisconnected();
      }
    }

    public string GetPlayerID()
    {
      return Environment.UserName;
    }

    public string GetPlayerName()
    {
      return Environment.UserName;
    }

    public void ShowAchievements()
    {
      Console.WriteLine("[GooglePlayGames] achievements screen");
      if (onDoneShowingAchievements != null)
      {
        onDoneShowingAchievements();
      }
    }

    public void ShowLeaderboards(string leaderboardID)
    {
      Console.WriteLine("[GooglePlayGames] leaderboard screen " + leaderboardID);
      if (onDoneShowingLeaderboards != null)
      {
        onDoneShowingLeaderboards();
      }
    }

    public void SubmitAchievement(string achievementID)
    {
      Console.WriteLine("[GooglePlayGames] achievement " + achievementID);
    }

    public void SubmitLeaderboardScore(string leaderboardID, long score)
    {
      Console.WriteLine("[GooglePlayGames] score " + score + " on " + leaderboardID);
    }

    /// <summary>Hands the ids and names of the player's connected friends to the callback.</summary>
    public void LoadConnectedPlayers(Action<List<string>, List<string>> callback)
    {
      callback(new List<string>(), new List<string>());
    }

    /// <summary>Opens the saved-games screen, where the player would pick the slot that the save goes to.</summary>
    public void ShowSavedGamesUI(string fileName, string description, string data, Bitmap coverImage)
    {
      showingSavedGames = true;
      activity.StartActivityForResult(new Intent("com.google.android.gms.games.SHOW_SELECT_SNAPSHOT"), googleApiSaveGamesCode);
    }

    public void OnActivityResult(int requestCode, Result resultCode, Intent data)
    {
      if (requestCode == googleApiSaveGamesCode)
      {
        showingSavedGames = false;
      }
    }
  }
}
