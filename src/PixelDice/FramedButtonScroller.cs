/*
 * Scrolls a vertical list of framed buttons by dragging, keeps the list inside Y bounds, filters
 * touch taps to a visible window, and draws only the buttons inside that window. A caller sets the
 * window with SetNewScrollWindow and then calls UpdateScroller each frame. UpdateScroller shifts
 * every button's ActiveTargetLocation.Y by the same amount, so the spacing between buttons is
 * kept. After a new window is set, dragging waits until every button's vLocation has reached its
 * target, and LockScroller sends updates to the springback path. The tap helpers and the draw
 * method share ActiveWindow, so taps and drawing are limited to the same rectangle, with taps also
 * excluding the bottom 8 pixels.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using System.Linq;

namespace PixelDice
{
	class FramedButtonScroller
	{
		/// <summary>
		/// Screen rectangle that bounds both drawing and accepted taps; it is set only through
		/// SetNewScrollWindow.
		/// </summary>
		Rectangle ActiveWindow;
		/// <summary>
		/// Static, so every scroller shares it; when true, visible buttons get the plain draw call
		/// with no progress bars.
		/// </summary>
		static bool OverrideDrawWindow;

		/// <summary>
		/// Bounds used only while dragging: the first button's target should not pass
		/// swipeDownLimit and the last button's target should not rise above swipeUpLimit. The
		/// springback branch uses its own fixed bounds.
		/// </summary>
		float swipeDownLimit= 500; float swipeUpLimit= 100;
		bool AllowScrolling;
		/// <summary>
		/// True from SetNewScrollWindow until a drag frame finds every button at its target; while
		/// it is true, drags move nothing.
		/// </summary>
		bool LerpingOnToScreen;
		public void SetNewScrollWindow(Rectangle activeWindowSize)
        {
			ActiveWindow = activeWindowSize;
			AllowScrolling = true;
			LerpingOnToScreen = true;
        }
		public void SetSwipeLimits(float downYLimit, float upYLimit)
        {
			swipeDownLimit = downYLimit; swipeUpLimit = upYLimit;
        }

		/// <summary>
		/// After this call the drag branch is skipped even when DragActive is true, so every frame
		/// takes the springback branch; only SetNewScrollWindow turns scrolling back on.
		/// </summary>
		public void LockScroller()
        {
			AllowScrolling = false;

        }
		public void SetTargetScroll(int TargetIndex)
        {

        }
		/// <summary>
		/// Returns 0 during any tutorial mode and when not dragging; while dragging it returns the
		/// frame's drag Y or the overshoot correction, whether or not the buttons were moved.
		/// </summary>
		public float UpdateScroller(List<FramedButton> framedbuttons, bool DragActive, Vector2 DragVectorThisFrame)
        {
			float DragChange = 0;
			if (Game1.tutorialmode == ActiveTutorialMode.None)
			{
				if (DragActive && AllowScrolling)//follow Drag
				{
					bool UpOver = false; bool DownOver = false;
					float DragLimitToUse = 0;
					int index = 0;
					foreach (FramedButton x in framedbuttons)
					{ 
						// Only the first and last buttons are tested against the limits; if both
						// are over, the first one's overshoot is kept in DragLimitToUse.
						if(index==0 || index+1 == framedbuttons.Count)
                        {
							if(index==0 && x.ActiveTargetLocation.Y >swipeDownLimit)
                            {//if bottom most card larger that swipeDownLimit, pull back
								//limit.

								DownOver = true;
								DragLimitToUse = swipeDownLimit - x.ActiveTargetLocation.Y;

							}
							else if(!DownOver && index+1 == framedbuttons.Count && x.ActiveTargetLocation.Y< swipeUpLimit)
                            {//if top most card less that swipe UP LImit, push down limit
								UpOver = true;
								DragLimitToUse = swipeUpLimit - x.ActiveTargetLocation.Y;
                            }

                        }
						index+=1;
                    }
					DragChange = DragVectorThisFrame.Y;
					bool AllowFollowDrag = true;
					// The first button is past swipeDownLimit, so downward (positive) drags are
					// refused, and an overshoot larger than 20 is applied as the move. For
					// example, with limit 500 and the first target at 530, DragLimitToUse is -30,
					// so all buttons shift up 30 and the first lands at 500. At 510, only upward
					// drags move the list.
					if (DownOver)
					{
						if (DragChange > 0)
						{
							AllowFollowDrag = false;
						}
						if (Math.Abs(DragLimitToUse) > 20)
						{
							AllowFollowDrag = true;
							DragChange = DragLimitToUse;
						}
					}
					else if (UpOver)
					{
						if (DragChange < 0)
						{
							AllowFollowDrag = false;
						}
						if (Math.Abs(DragLimitToUse) > 20)
						{
							DragChange = DragLimitToUse;
							AllowFollowDrag = true;
						}
					}

					// NoLerpButtons starts true, so once lerping has ended the check is skipped
					// and drags apply at once.
					bool NoLerpButtons = true;
					if (LerpingOnToScreen)
						//wait until all items are at destination before freeing drag
					{
						foreach (FramedButton x in framedbuttons)
						{
							if (x.ActiveTargetLocation != x.vLocation)
								NoLerpButtons = false;
						}
						if (NoLerpButtons)
							LerpingOnToScreen = false;
					}

					if (NoLerpButtons)
					{
						foreach (FramedButton x in framedbuttons)
						{
							if (AllowFollowDrag)
							{
								x.ActiveTargetLocation.Y = x.ActiveTargetLocation.Y + DragChange;
							}
						}
					}
				}
				else
				{//position follows targetlocation
					// The bounds here are 213 scaled by ScreenRatioUpwardsMultiplier.Y for the
					// first button and a fixed 300 for the last. For example, with multiplier 1
					// and the first target at 250, the shift is -37, which lifts every target so
					// the first sits at 213. If both ends are out, the last button wins because it
					// is tested later; a single button is only tested against the first bound
					// unless that test fails.
					float ExtraDifferenceToSpringbackBy = 0;
					int index = 0;
					foreach (FramedButton x in framedbuttons)
					{
						float LimitDownForThisIndex = 213 * Game1.ScreenRatioUpwardsMultiplier.Y;
						if(index==0 && x.ActiveTargetLocation.Y >= LimitDownForThisIndex)
                        {
							ExtraDifferenceToSpringbackBy = LimitDownForThisIndex - x.ActiveTargetLocation.Y;
                        }
						else if(index+1==framedbuttons.Count  && x.ActiveTargetLocation.Y <= 300)
                        {
							ExtraDifferenceToSpringbackBy = 300 - x.ActiveTargetLocation.Y;
						}
						index += 1;
					}
					if(ExtraDifferenceToSpringbackBy !=0)
                    {
						foreach (FramedButton x in framedbuttons)
						{
							x.ActiveTargetLocation.Y = x.ActiveTargetLocation.Y + ExtraDifferenceToSpringbackBy;
						}
					}
				}
			}
			return DragChange;
		}

		/// <summary>
		/// Builds a new array of the same length and leaves the input unchanged. Taps inside
		/// ActiveWindow are copied; all other taps become (-100000, -100000).
		/// </summary>
		public Vector2[] GetTapArrayForScroller(Vector2[] MultiTouchTapArray)
        {
			Vector2[] ReturnVecs = new Vector2[MultiTouchTapArray.Length];
			for (int i = 0; i < MultiTouchTapArray.Length; i++)
			{
				if (MathStuff.CheckPointCollision(false, new Vector2(ActiveWindow.Left, ActiveWindow.Top), 1, ActiveWindow.Width, ActiveWindow.Height-8, MultiTouchTapArray[i]))
				{
					ReturnVecs[i] = MultiTouchTapArray[i];
				}
				else
					ReturnVecs[i] = new Vector2(-100000, -100000);
			}
			return ReturnVecs;
		}
		/// <summary>
		/// Actives window logic to prevent clicking on hidden buttons. Should have the result as of both of them. So if arenawindow and ingameshopscroller windows both apply, it should be mashed result of both, with ingame shop priority.
		/// </summary>
		public void RemoveTapLocationsFromArray(Vector2[] MultiTouchTapArray, Vector2[] RestrictedMultiTouhTapArray)
        {
			// Overwrites entries of MultiTouchTapArray in place, keeping a tap only where the
			// restricted entry equals this scroller's filtered value. For example, a tap outside
			// the window filters to (-100000, -100000), so it is replaced unless the restricted
			// entry holds that same value. RestrictedMultiTouhTapArray must be at least as long as
			// MultiTouchTapArray.
			Vector2[] TestReturnVecs = GetTapArrayForScroller(MultiTouchTapArray);
			for (int i = 0; i < MultiTouchTapArray.Length; i++)
			{
				if (RestrictedMultiTouhTapArray[i] != TestReturnVecs[i])
				{
					MultiTouchTapArray[i] = new Vector2(-10000, -10000);
				}		
			}
		}
		public void DrawScrollingFramedButtons(List<FramedButton> framedbuttons, SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, SpriteBatch spriteBatch, Vector2 ScrollerOffsetForTransitions, bool DrawLevelSelectButtons, float[] PercentComplete, Player localplayer, Texture2D SpriteSheet, MenuState menustate, int[] Levels_new_AllMonstersSeen_AllMonstersCaptured)
        {
			int ItemIndex = 0;
			// Culling tests each button's scaled DrawRect at vLocation against ActiveWindow,
			// without adding ScrollerOffsetForTransitions.
			if (!OverrideDrawWindow)
			{ 
			foreach (FramedButton x in framedbuttons)
			{
				if(  MathStuff.RectangleIntersection(true,x.vLocation, x.scale, x.DrawRect.Width, x.DrawRect.Height, false, new Vector2(ActiveWindow.Left, ActiveWindow.Top), 1, ActiveWindow.Width, ActiveWindow.Height))
                {

					if (x.buttonresult == ButtonResult.CustomizeCharacter)
					{
						// A locked hero is drawn by two calls with the last two flags swapped, and
						// its PercentComplete[HeroIndex] bar is drawn between them, outside
						// tutorials only.
						if (!localplayer.heroes[x.HeroIndex].IsUnlocked)
						{
							x.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions, true, false);


							if(Game1.tutorialmode == ActiveTutorialMode.None) { 
								Game1.DrawObjectiveProgressBar(x.vLocation + ScrollerOffsetForTransitions, x.DrawRect.Width, x.scale, PercentComplete[x.HeroIndex], pointspritebatch, SpriteSheet);
							}

							x.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions, false, true);

						}

						else
						{
							x.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions);
						}
					}
					else
					if (x.buttonresult == ButtonResult.StartLevel_SpecialLocked)
					{
						// The bar sits 20 below the button and the second draw is shifted 20 up;
						// text colour and scale are reset on every draw. The first call in this
						// branch uses HUDSheet instead of SpriteSheet.
						Vector2 LevelProgressToDraw = new Vector2(0, 20);
						x.DrawButton(pointspritebatch, HUDSheet, GameFont, HUDSheet, spriteBatch, ScrollerOffsetForTransitions, true, false, SEngine.Sengine.UltraWideSreenDownardsMultiplier);


						if (Game1.tutorialmode == ActiveTutorialMode.None)
						{
							// Here PercentComplete is indexed by a counter of locked levels, which
							// advances for every locked level button in the list.
							Game1.DrawObjectiveProgressBar(x.vLocation + ScrollerOffsetForTransitions + LevelProgressToDraw, x.DrawRect.Width, x.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, PercentComplete[ItemIndex], pointspritebatch, SpriteSheet);
						}
						x.ButtonText.SetAllColours(0.8f, 0.8f, 0.8f);
						x.ButtonText.scale = 3.5f;
						x.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions - LevelProgressToDraw, false, true, SEngine.Sengine.UltraWideSreenDownardsMultiplier);


					}
					else
					{
						x.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
					}
				}
				// The counter runs outside the visibility test, so a scrolled-off locked level
				// still uses its slot. For example, if the first locked level is hidden, the next
				// visible one reads PercentComplete[1].
				if (x.buttonresult == ButtonResult.StartLevel_SpecialLocked)
					ItemIndex++;
			}
			}
			else
            {
			// Each visible button gets the plain draw, with no hero checks, progress bars or
			// ultra-wide scale.
			foreach (FramedButton x in framedbuttons)
			{

					if (MathStuff.RectangleIntersection(true, x.vLocation, x.scale, x.DrawRect.Width, x.DrawRect.Height, false, new Vector2(ActiveWindow.Left, ActiveWindow.Top), 1, ActiveWindow.Width, ActiveWindow.Height))
					{

						x.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, spriteBatch, ScrollerOffsetForTransitions);
			}
                }
        }
	}
}
}
