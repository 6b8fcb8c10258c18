/*
 * Declares an internal class in the PixelDice namespace whose only member is a private array of
 * framed buttons.
 */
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
	/// <summary>
	/// Holds framed buttons for the smasher screen.
	/// </summary>
	internal class DiceSmasherButtons
	{

		/// <summary>
		/// Starts out null, since no initializer or constructor here assigns it.
		/// </summary>
		FramedButton[] framedbuttons;

	

	}
}
