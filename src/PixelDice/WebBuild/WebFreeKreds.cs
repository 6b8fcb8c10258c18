/*
 * Holds one static method, GoToFreeKredsOffer, whose body is empty, so calling it has no effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
namespace PixelDice.WebBuild
{
	internal class WebFreeKreds
	{
		internal static void GoToFreeKredsOffer()
		{
		}
	}
}
