/*
 * Builds the "More" shortcut button at x 924, at the same height and scale as the cancel button,
 * with an animated uncut dice drawn on top. DiceSmasher opens the IAP overlay when
 * UpdateBackButton returns true, and passes its explosion slide offset in through DrawBackButton.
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
	class DiceSmasherIAPShortCut
	{

		public FramedButton BackButton;

		public Vector2 diceOnButtonOffset;

		public UncutDice diceOnButton;


		public void SetUpIAPButton(Player localplayer)
		{

			float ButtonToSlap = MonsterPedia.ButtonSacleForConstrictor;
			float Scale = MonsterPedia.Buttonscale;
			Scale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;

			ButtonToSlap = 1;
			Vector2 vTarget = new Vector2(0, 700);
			vTarget.Y = Game1.ReferenceScreenRes.Y * 0.9f;
			BackButton = new FramedButton(ButtonResult.GoBack, new Vector2(924, vTarget.Y), false, 0, ButtonToSlap, true, 0, false, true, false, false, localplayer);
			BackButton.scale = Scale;
			BackButton.DrawRect.Width = 30;
			BackButton.SetButtonText(false, "More    ", "");

			diceOnButton = new UncutDice();
			diceOnButton.SetUpUncutDice();
			diceOnButton.scale = 1.5f;
			// Shifts the dice right by half the button's scaled width minus half its scaled
			// height; with width 30 and height h at scale s, that is 15s − hs/2.
			diceOnButtonOffset = new Vector2(BackButton.DrawRect.Width * BackButton.scale / 2 - BackButton.DrawRect.Height * BackButton.scale /2  , 0);

			//Player has no uncut dice
			if(localplayer.UncutDiceCount == 0){ BackButton.GoldenFlashingText = true; }
		

		}


		public bool UpdateBackButton(Vector2[] MultiTouchTapArray , float DeltaTime )
		{
			

			bool returningtrue = BackButton.UpdateButton(MultiTouchTapArray, DeltaTime);
			// The dice sprite is animated whenever the button is updated.
			diceOnButton.UpdateUncutDice(DeltaTime);



			return returningtrue;
		}

		public void LerpOffScreen()
		{
			BackButton.LerpOffScreen();

		}


		public void DrawBackButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont , Vector2 Offset )
		{
			BackButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
		

			// The dice uses the same Offset as the button, so both slide together during the
			// explosion transition.
			diceOnButton.DrawUncutDice(pointspritebatch, BackButton.vLocation + Offset + diceOnButtonOffset, SpriteSheet, false );

		}


	}
}
