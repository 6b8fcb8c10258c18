/*
 * Wraps a single FramedButton used as the screen's GoBack button, placed at x 100 and 90% of the
 * reference screen height. Update, off-screen lerp and draw are passed straight to that button.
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
	class DiceSmasherCancelButton
	{
	//This is the Back button

	public FramedButton BackButton;
		public void SetUpBackButton(Player localplayer)
		{

			float ButtonToSlap = MonsterPedia.ButtonSacleForConstrictor;
			float Scale = MonsterPedia.Buttonscale;
			// The MonsterPedia values read above are overwritten; the result is scale 1.3 ×
			// DiceBuilder_FramedButtons.Buttonscales and constructor scale 1.
			Scale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;

			ButtonToSlap = 1;
			Vector2 vTarget = new Vector2(0, 700);
			vTarget.Y = Game1.ReferenceScreenRes.Y * 0.9f;
			BackButton = new FramedButton(ButtonResult.GoBack, new Vector2(100, vTarget.Y), false, 0, ButtonToSlap, true, 0, false, true , false, false , localplayer  );
			BackButton.scale = Scale;
			BackButton.DrawRect.Width = 30;

		}

	
		public bool UpdateBackButton(Vector2[] MultiTouchTapArray, float DeltaTime)
		{
		

			bool returningtrue = BackButton.UpdateButton(MultiTouchTapArray, DeltaTime);




			return returningtrue;
		}

		public void LerpOffScreen()
		{
			BackButton.LerpOffScreen();

		}


		public void DrawBackButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			// Drawn with a zero offset, so the explosion slide in DiceSmasher does not move it.
			BackButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(0, 0) , SEngine.Sengine.UltraWideSreenDownardsMultiplier);


		}


	}
}
