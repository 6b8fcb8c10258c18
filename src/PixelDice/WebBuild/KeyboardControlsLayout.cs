/*
 * Shows a fixed keyboard-help text through a baseInfoScreen and, after the first back press,
 * slides it sideways. Update advances the lerper and reports that press once, and Draw reads the
 * lerper's current value as a horizontal offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
namespace PixelDice.WebBuild
{
	/// <summary>
	/// Keyboard help screen, wrapped in baseInfoScreen and given its own exit slide.
	/// </summary>
	internal class KeyboardControlsLayout
	{
		private baseInfoScreen baseinfo;
		private bool Exiting;
		private LerpHandler_Float lerper;
        public KeyboardControlsLayout(Player localplayer, SpriteFont GameFont)
        {
            this.lerper = new LerpHandler_Float();
            this.Exiting = false;
            this.baseinfo = new baseInfoScreen(localplayer, GameFont, "Controls:~~Tiny Dice Diungeon can be played with just the mouse!~~However, you can use the number keys 1-4 to stop dice, or 5 to roll all.~~Then press enter to attack the selected monster~~the game developers told me they wanted to add more keyboard controls, but I told them that people probably would never use the ones thay had already added! I am amazed you are even reading this screen! you should get back to attacking monsters and building dice...");
            // This runs after the baseInfoScreen constructor, so any text-box shift that
            // constructor set is replaced with 0 here.
            this.baseinfo.ExtraYForTextBox = 0f;
        }
		public bool UpdateWebControlDescription(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
		{
			bool result = false;
			this.lerper.UpdateLerpHandler(DeltaTime);
			// The lerper is advanced before the base screen is updated, and the base screen keeps
			// updating even while exiting.
			bool backPressed = this.baseinfo.UpdateBaseInfoScreen(DeltaTime, MultiTouchTapArray, localplayer);
			// Exiting makes sure the caller sees true only once, and starts the slide off to the
			// right.
			if (backPressed && !this.Exiting)
			{
				result = true;
				this.Exiting = true;
				this.lerper.SetLerp(false, 1024f, 0f, 3f);
			}
			return result;
		}
		public void DrawWebControlDescription(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
		{
			// Only the x part of the offset changes, so the text and its frame slide together.
			this.baseinfo.DrawBaseInfoScreen(pointspritebatchtoplayer, GameFont, HUDSheet, SpriteSheet, new Vector2(this.lerper.Value, 0f));
		}
	}
}
