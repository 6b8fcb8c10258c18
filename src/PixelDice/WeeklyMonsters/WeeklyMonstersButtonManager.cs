/*
 * Shows the weekly monsters button on the world map and reports taps on it. It hides completely
 * when the internet was unavailable at construction or while the area reveal screen is active.
 * Otherwise it slides according to WorldMap.ViewingMapNotQuests and accepts taps only once fully
 * in place.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
namespace PixelDice.WeeklyMonsters
{
	internal class WeeklyMonstersButtonManager
	{
		private BackOKButton backbutton;
		private LerpHandler_Float lerper;
		private bool ServerDateTimeIsUpdated;
		/// <summary>
		/// Static, so every instance shares it; each constructor resets it to true and then applies
		/// its own internet check, so the last one built decides.
		/// </summary>
		private static bool WeeklyMonsterFeatureAllowed;
		public WeeklyMonstersButtonManager(Player localplayer)
		{
			WeeklyMonstersButtonManager.WeeklyMonsterFeatureAllowed = true;
			this.lerper = new LerpHandler_Float();
			this.lerper.SetLerp(true, 0f, 1024f, 3f);
			this.backbutton = new BackOKButton(localplayer);
			this.backbutton.BackOKButtonForWeeklyMonsters(localplayer);
			if (!PlatformState.InternetIsAvailable)
			{
				WeeklyMonstersButtonManager.WeeklyMonsterFeatureAllowed = false;
			}
		}
		public bool UpdateWeeklyMonstersButton(Vector2[] MultiTouchTapArray, float DeltaTime, Vector2 Offset)
		{
			bool result = false;
			if (WeeklyMonstersButtonManager.WeeklyMonsterFeatureAllowed && !PixelDice.WorldMapNewAreaReveal.WorldMapReveal.ScreenIsActive)
			{
				this.lerper.UpdateLerpHandler(DeltaTime);
				if (WorldMap.ViewingMapNotQuests)
				{
					// Checking TargetValue first stops SetLerp from restarting the slide on every
					// frame while the view stays the same.
					if (this.lerper.TargetValue != 0f)
					{
						this.lerper.SetLerp(false, 0f, 0f, 3f);
					}
				}
				else if (this.lerper.TargetValue != 1024f)
				{
					this.lerper.SetLerp(false, 1024f, 1024f, 3f);
				}
				// Taps count only when both the caller's offset and the lerper sit at exactly
				// zero, so during any slide the method returns false.
				if (Offset.X == 0f && this.lerper.Value == 0f)
				{
					result = this.backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
				}
			}
			return result;
		}
		public void DrawWeeklyMonstersButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
		{
			if (WeeklyMonstersButtonManager.WeeklyMonsterFeatureAllowed && !PixelDice.WorldMapNewAreaReveal.WorldMapReveal.ScreenIsActive)
			{
				// Drawn at the caller's offset plus the lerper's X value, matching the check that
				// gates taps in the update.
				this.backbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset + new Vector2(this.lerper.Value, 0f));
			}
		}
	}
}
