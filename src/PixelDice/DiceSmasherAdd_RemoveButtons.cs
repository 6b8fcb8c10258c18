using Android.Runtime;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.IO.Compression;
using Android.Runtime;
using Spring.Comms;
namespace PixelDice
{
	//Smasher Add + and Remove - Buttons
	class DiceSmasherAdd_RemoveButtons
	{



	}
}
