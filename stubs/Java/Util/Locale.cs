// Stand-in for Xamarin.Android's Java.Util.Locale: the default locale is the machine's current UI culture.
using System.Globalization;

namespace Java.Util
{
  public sealed class Locale : Java.Lang.Object
  {
    readonly CultureInfo culture;

    Locale(CultureInfo culture)
    {
      this.culture = culture;
    }

    public static Locale Default
    {
      get { return new Locale(CultureInfo.CurrentUICulture); }
    }

    /// <summary>The ISO 639 language code ("en", "de", ...); empty for the invariant culture.</summary>
    public string Language
    {
      get { return culture.Name.Length == 0 ? "" : culture.TwoLetterISOLanguageName; }
    }

    /// <summary>The script of the locale as its culture name gives it (e.g. "Hans" in zh-Hans); empty when it names none.</summary>
    public string DisplayScript
    {
      get
      {
        foreach (string part in culture.Name.Split('-'))
        {
          if (part.Length == 4 && char.IsLetter(part[0]))
          {
            return part;
          }
        }
        return "";
      }
    }
  }
}
