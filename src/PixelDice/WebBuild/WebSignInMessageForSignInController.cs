/*
 * Shows a sign-in prompt through a baseInfoScreen and reports it as finished either when the
 * screen's button is tapped or once SignInController.mInstance reports that sign-in has happened.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice.ShopInterirors;
namespace PixelDice.WebBuild
{
	internal class WebSignInMessageForSignInController
	{
		/// <summary>
		/// Owns the layout, slide offset and button; this class only adds the sign-in check on top
		/// of it.
		/// </summary>
		private baseInfoScreen baseinfo;
		public WebSignInMessageForSignInController(SpriteFont GameFont, Player localplayer)
		{
			this.baseinfo = new baseInfoScreen(localplayer, GameFont, "To save the game, you need to sign in to Sollenex!~~please do so now");
		}
		public bool UpdateWebSignInMessage(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
		{
			bool result = this.baseinfo.UpdateBaseInfoScreen(DeltaTime, MultiTouchTapArray, localplayer);
			// Sign-in completing elsewhere closes the prompt without a tap, so the result is true
			// on any frame where the flag is set, whatever the button returned.
			if (SignInController.mInstance.mIsSignInToSollenex)
			{
				result = true;
			}
			return result;
		}
		public void DrawWebSignInMessage(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Texture2D SpriteSheet)
		{
			// Passes a zero extra offset, so the prompt sits where baseInfoScreen's own lerper
			// places it.
			this.baseinfo.DrawBaseInfoScreen(pointspritebatch, GameFont, HUDSheet, SpriteSheet, Vector2.Zero);
		}
	}
}
