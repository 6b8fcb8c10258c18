// Stand-in for Xamarin.Android's Android.Content.Res.AssetManager: the app's assets are the files in
// the program's own folder (its Content/ folder and the rest), opened by their relative path.
using System;
using System.IO;

namespace Android.Content.Res
{
  public sealed class AssetManager : Java.Lang.Object
  {
    internal static readonly AssetManager Instance = new AssetManager();

    AssetManager()
    {
    }

    /// <summary>Opens the asset for reading; throws FileNotFoundException when there is none.</summary>
    public Stream Open(string fileName)
    {
      return File.OpenRead(Path.Combine(AppContext.BaseDirectory, fileName));
    }
  }
}
