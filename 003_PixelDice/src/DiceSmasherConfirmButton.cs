using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Spring.Utilities.Lerping;
using Spring.Utilities;
using Spring.SaveState;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.IO.Compression;
using Android.App;
using Android.Content;
using Android.Icu.Text;
using Android.Widget;
using Spring.Data;
using Spring.Si;
using Android.Runtime;
using Spring.Comms;
using Android.OS;
using Java.IO;
using Android.Provider;
using Android.Hardware;
namespace PixelDice
{
	//Confirm Dice Machine Button
	class DiceSmasherConfirmButton
	{



	}
}
