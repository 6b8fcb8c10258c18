// Stand-in for Xamarin.Android's Android.App.AlertDialog: the code builds one; there is no screen to
// show it on, so it keeps what it was given.
using System;
using Android.Content;

namespace Android.App
{
  /// <summary>
  /// Button setters drop their text and handler, so no click handler ever runs; Show only creates
  /// the dialog, where Android also displays it.
  /// </summary>
  public class AlertDialog : Java.Lang.Object
  {
    readonly string title;
    readonly string message;

    AlertDialog(string title, string message)
    {
      this.title = title;
      this.message = message;
    }

    public override string ToString()
    {
      return "AlertDialog{" + title + ": " + message + "}";
    }

    public class Builder : Java.Lang.Object
    {
      string title;
      string message;

      public Builder(Context context)
      {
      }

      public Builder SetTitle(string title)
      {
        this.title = title;
        return this;
      }

      public Builder SetMessage(string message)
      {
        this.message = message;
        return this;
      }

      public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
      {
        return this;
      }

      public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
      {
        return this;
      }

      public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
      {
        return this;
      }

      public AlertDialog Create()
      {
        return new AlertDialog(title, message);
      }

      public AlertDialog Show()
      {
        return Create();
      }
    }
  }
}
