using SEngine.Localization;
using Spring.UI.Localization;
using Xunit;

namespace PixelDice.Tests
{
  // The game's own PixelDice.StringID would hide the panels' text keys here.
  using StringID = Spring.UI.Localization.StringID;

  public class SpringUITests
  {
    // The panels read every label through TextDB in the language last set: each key has a text in
    // each language's table, whichever of its names the table fills it under, and a language with no
    // table of its own reads English.
    [Fact]
    public void PanelTextFollowsTheLanguageSwitch()
    {
      var tables = new[] { Language.English, Language.French, Language.Japanese, Language.Spanish, Language.Russian, Language.German,
        Language.Italian, Language.Chinese_Simplified, Language.Chinese_Traditional, Language.Korean, Language.Portuguese, Language.Vietnamese };
      foreach (var language in tables)
      {
        TextDB.SetLanguage(language);
        for (int id = 0; id < (int)StringID.Count; id++)
        {
          Assert.True(TextDB.GetText((StringID)id) != null, language + ": " + (StringID)id);
        }
      }

      TextDB.SetLanguage(Language.German);
      Assert.Equal("Abbrechen", TextDB.GetText(StringID.Cancel));
      TextDB.SetLanguage(Language.Hindi);
      Assert.Equal("Cancel", TextDB.GetText(StringID.Cancel));
      Assert.Equal("Save to cloud", TextDB.GetText(StringID.CloudSaveSave));
      Assert.Equal("Sign In", TextDB.GetText(StringID.SignInHeader));
    }
  }
}
