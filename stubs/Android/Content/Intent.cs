// Stand-in for Xamarin.Android's Android.Content.Intent: an action, data, type, package, flags and
// extras, kept so that what is started can be printed.
using System;
using System.Collections.Generic;
using System.Text;

namespace Android.Content
{
  public class Intent : Java.Lang.Object
  {
    public const string ActionView = "android.intent.action.VIEW";
    public const string ActionSend = "android.intent.action.SEND";
    public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
    public const string ExtraEmail = "android.intent.extra.EMAIL";
    public const string ExtraSubject = "android.intent.extra.SUBJECT";
    public const string ExtraText = "android.intent.extra.TEXT";
    public const string ExtraStream = "android.intent.extra.STREAM";
    const string ActionChooser = "android.intent.action.CHOOSER";
    const string ExtraIntent = "android.intent.extra.INTENT";
    const string ExtraTitle = "android.intent.extra.TITLE";

    public string Action;
    internal Android.Net.Uri Data;
    internal string MimeType;
    internal string Package;
    internal Type Component;
    internal ActivityFlags Flags;
    internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

    public Intent()
    {
    }

    public Intent(string action)
    {
      Action = action;
    }

    public Intent(string action, Android.Net.Uri uri)
    {
      Action = action;
      Data = uri;
    }

    /// <summary>
    /// The context is ignored and the component is only the type, unlike Android, which builds a
    /// component name from the context's package and the class.
    /// </summary>
    public Intent(Context packageContext, Type type)
    {
      Component = type;
    }

    public static Intent CreateChooser(Intent target, string title)
    {
      return new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);
    }

    public Intent SetAction(string action)
    {
      Action = action;
      return this;
    }

    /// <summary>
    /// Android's SetData also clears the type and its SetType clears the data; here each keeps the
    /// other.
    /// </summary>
    public Intent SetData(Android.Net.Uri data)
    {
      Data = data;
      return this;
    }

    public Intent SetType(string type)
    {
      MimeType = type;
      return this;
    }

    public Intent SetPackage(string packageName)
    {
      Package = packageName;
      return this;
    }

    public Intent AddFlags(ActivityFlags flags)
    {
      Flags |= flags;
      return this;
    }

    public Intent PutExtra(string name, string value)
    {
      Extras[name] = value;
      return this;
    }

    public Intent PutExtra(string name, string[] value)
    {
      Extras[name] = value;
      return this;
    }

    public Intent PutExtra(string name, int value)
    {
      Extras[name] = value;
      return this;
    }

    public Intent PutExtra(string name, Java.Lang.Object value)
    {
      Extras[name] = value;
      return this;
    }

    /// <summary>The int extra of that name, or defaultValue when there is none or it is not an int.</summary>
    public int GetIntExtra(string name, int defaultValue)
    {
      object value;
      return Extras.TryGetValue(name, out value) && value is int ? (int)value : defaultValue;
    }

    public string GetStringExtra(string name)
    {
      object value;
      return Extras.TryGetValue(name, out value) ? value as string : null;
    }

    /// <summary>
    /// Android's text starts with "Intent {" and shows only "(has extras)"; here each extra's value
    /// is printed.
    /// </summary>
    public override string ToString()
    {
      StringBuilder text = new StringBuilder("{");
      if (Action != null) text.Append(" act=").Append(Action);
      if (Data != null) text.Append(" dat=").Append(Data);
      if (MimeType != null) text.Append(" typ=").Append(MimeType);
      if (Package != null) text.Append(" pkg=").Append(Package);
      if (Component != null) text.Append(" cmp=").Append(Component.Name);
      if (Flags != 0) text.Append(" flg=").Append(Flags);
      foreach (KeyValuePair<string, object> extra in Extras)
      {
        string[] values = extra.Value as string[];
        text.Append(' ').Append(extra.Key).Append('=').Append(values != null ? "[" + string.Join(", ", values) + "]" : extra.Value);
      }
      return text.Append(" }").ToString();
    }
  }
}
