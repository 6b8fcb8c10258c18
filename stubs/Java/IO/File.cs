// Stand-in for Xamarin.Android's Java.IO.File: a path on this machine's file system, with the calls
// the code makes done by System.IO.
using System.IO;

namespace Java.IO
{
  public class File : Java.Lang.Object
  {
    readonly string path;

    public File(string pathname)
    {
      path = pathname;
    }

    public File(string parent, string child)
    {
      path = System.IO.Path.Combine(parent, child);
    }

    public string Path
    {
      get { return path; }
    }

    public string AbsolutePath
    {
      get { return System.IO.Path.GetFullPath(path); }
    }

    public string CanonicalPath
    {
      get { return System.IO.Path.GetFullPath(path); }
    }

    public bool Exists()
    {
      return System.IO.File.Exists(path) || Directory.Exists(path);
    }

    /// <summary>Creates the folder and any missing parents; false when it was already there.</summary>
    public bool Mkdirs()
    {
      if (Exists())
      {
        return false;
      }
      Directory.CreateDirectory(path);
      return true;
    }

    /// <summary>Creates an empty file; false when it was already there. Throws when its folder is missing, as Java's IOException.</summary>
    public bool CreateNewFile()
    {
      try
      {
        using (new FileStream(path, FileMode.CreateNew))
        {
        }
        return true;
      }
      catch (IOException) when (Exists())
      {
        return false;
      }
    }

    public bool Delete()
    {
      try
      {
        if (Directory.Exists(path))
        {
          Directory.Delete(path);
          return true;
        }
        if (System.IO.File.Exists(path))
        {
          System.IO.File.Delete(path);
          return true;
        }
      }
      catch (IOException)
      {
      }
      catch (System.UnauthorizedAccessException)
      {
      }
      return false;
    }

    /// <summary>Renames this file to dest; reports failure by its result (Java does not throw here).</summary>
    public bool RenameTo(File dest)
    {
      try
      {
        if (Directory.Exists(path))
        {
          Directory.Move(path, dest.path);
        }
        else
        {
          System.IO.File.Move(path, dest.path, true);
        }
        return true;
      }
      catch (System.Exception)
      {
        return false;
      }
    }

    public override string ToString()
    {
      return path;
    }
  }
}
