// Stand-in for Xamarin.Android's Org.Json.JSONArray: a JSON array, parsed with System.Text.Json and
// written back as its text.
using System.Text.Json;

namespace Org.Json
{
  public class JSONArray : Java.Lang.Object
  {
    readonly JsonElement root;

    public JSONArray(string json)
    {
      using (JsonDocument document = JsonDocument.Parse(json))
      {
        root = document.RootElement.Clone();
      }
      if (root.ValueKind != JsonValueKind.Array)
      {
        throw new JsonException("Value " + json + " cannot be converted to JSONArray");
      }
    }

    public override string ToString()
    {
      return root.GetRawText();
    }
  }
}
