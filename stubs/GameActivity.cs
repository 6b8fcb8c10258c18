// Stand-in for MonoGame Android's Game.Activity (DesktopGL has none): the Android activity that hosts
// the game. The program's start sets it to its Activity stand-in. It is declared in the global
// namespace so that every file finds it, also those that write Microsoft.Xna.Framework.Game.Activity
// without importing that namespace.
using Microsoft.Xna.Framework;

public static class GameActivity
{
  static Android.App.Activity activity;

  extension(Game)
  {
    public static Android.App.Activity Activity
    {
      get { return activity; }
      set { activity = value; }
    }
  }
}
