// Stand-in for Xamarin.Android's Android.Content.DialogClickEventArgs: what a dialog button's click handler gets.
using System;

namespace Android.Content
{
  public class DialogClickEventArgs : EventArgs
  {
  }
}
