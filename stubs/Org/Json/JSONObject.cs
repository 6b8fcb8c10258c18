// Stand-in for Xamarin.Android's Org.Json.JSONObject: parses the text with System.Text.Json and
// reads members as org.json does (a missing member throws; numbers read as text, numeric text as a number).
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace Org.Json
{
  public class JSONObject : Java.Lang.Object
  {
    readonly JsonElement root;

    public JSONObject(string json)
    {
      using (JsonDocument document = JsonDocument.Parse(json))
      {
        root = document.RootElement.Clone();
      }
      if (root.ValueKind != JsonValueKind.Object)
      {
        throw new JsonException("Value " + json + " cannot be converted to JSONObject");
      }
    }

    JsonElement Get(string name)
    {
      JsonElement value;
      if (!root.TryGetProperty(name, out value))
      {
        // A missing member throws KeyNotFoundException in this stub, unlike org.json on Android,
        // which throws JSONException with the same message.
        throw new KeyNotFoundException("No value for " + name);
      }
      return value;
    }

    public string GetString(string name)
    {
      JsonElement value = Get(name);
      return value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
    }

    public int GetInt(string name)
    {
      JsonElement value = Get(name);
      string text = value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
      double number;
      if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
      {
        throw new System.FormatException("Value " + text + " at " + name + " cannot be converted to int");
      }
      return (int)number;
    }
  }
}
