/*
 * Pages through a paragraph of TeleText lines one page at a time. A float lerp animates the scroll
 * between pages. BaseFirstLine is where the current page starts and UpdateToThisLine is the
 * exclusive end of the lines allowed to draw. The lerp value is a line position that drives both
 * the vertical offset and line hiding. UpdateTeletextMicroScroller is called each frame and
 * returns the drawable line count. TryToAutoCompleteThisPage either finishes the current page's
 * lines or moves to the next page. With AutoScroll on, the update makes that call itself after a
 * hold.
 */
using System;
using System.Collections.Generic;

namespace SEngine.Text
{
	internal class TeletextMicroScroller
	{
		public TeletextMicroScroller(int _LinesPerPage, int _TotalLinesInThisParagraph, bool _AutoScroll = false, float _HoldBeforeAutoScroll = -1f)
		{
			AutoScroll = _AutoScroll;
			LinesPerPage = _LinesPerPage;
			TotalLinesInThisParagraph = _TotalLinesInThisParagraph;
			UpdateToThisLine = Math.Min(LinesPerPage, TotalLinesInThisParagraph);
			BaseFirstLine = 0;
			Lerper = new LerpHandler_Float();
			HoldBeforeAutoScroll = _HoldBeforeAutoScroll;
		}

		public void AddLines(int NumberOfLines)
		{
			TotalLinesInThisParagraph += NumberOfLines;
			// Adding lines can lengthen the current page up to LinesPerPage but never moves where
			// the page starts.
			UpdateToThisLine = Math.Min(BaseFirstLine + LinesPerPage, TotalLinesInThisParagraph);
		}

		public bool IsOnFinalLine()
		{
			return UpdateToThisLine >= TotalLinesInThisParagraph;
		}

		public void IncreaseLinesPerPage(int NewMax)
		{
			LinesPerPage = NewMax;
			throw new Exception("NOT DONE");
		}

		public void TryToAutoCompleteThisPage(List<TeleText> teletext, ref int ActiveLine, ref bool ParagraphComplete)
		{
			bool allVisibleLinesComplete = true;
			for (int i = 0; i < UpdateToThisLine; i++)
			{
				if (!teletext[i].IsComplete)
				{
					allVisibleLinesComplete = false;
				}
			}
			if (allVisibleLinesComplete)
			{
				int nextFirstLine = BaseFirstLine + LinesPerPage;
				if (nextFirstLine > TotalLinesInThisParagraph - LinesPerPage)
				{
					nextFirstLine = TotalLinesInThisParagraph - LinesPerPage;
				}
				BaseFirstLine = nextFirstLine;
				UpdateToThisLine = nextFirstLine + LinesPerPage;
				if (UpdateToThisLine > TotalLinesInThisParagraph)
				{
					UpdateToThisLine = TotalLinesInThisParagraph;
				}
				// Starts the scroll toward the new first line; GetOffset and GetThisLineAlpha read
				// its value.
				Lerper.SetLerp(false, 0f, nextFirstLine, 3f, true);
				ActiveLine = BaseFirstLine;
			}
			else
			{
				int linesToComplete = UpdateToThisLine;
				// While a scroll is still moving, only lines up to the trimmed count are
				// completed, which matches what is being drawn.
				if (Lerper.Value != Lerper.TargetValue)
				{
					GetMax(ref linesToComplete);
				}
				for (int j = 0; j < linesToComplete; j++)
				{
					teletext[j].SetLineComplete();
				}
				ActiveLine = UpdateToThisLine - 1;
			}
			// ActiveLine ends on the first incomplete line anywhere in the list. ParagraphComplete
			// is set here but never cleared.
			bool allLinesComplete = true;
			for (int k = 0; k < teletext.Count; k++)
			{
				if (!teletext[k].IsComplete)
				{
					allLinesComplete = false;
					ActiveLine = k;
					break;
				}
			}
			if (allLinesComplete)
			{
				ParagraphComplete = true;
			}
		}

		public void UpdateTeletextMicroScroller(float DeltaTime, ref int Max, List<TeleText> teletext, ref int ActiveLine, ref bool ParagraphComplete)
		{
			Lerper.UpdateLerpHandler(DeltaTime);
			Max = UpdateToThisLine;
			if (Lerper.Value != Lerper.TargetValue)
			{
				GetMax(ref Max);
			}
			if (AutoScroll)
			{
				int nextFirstLine = BaseFirstLine + LinesPerPage;
				if (nextFirstLine > TotalLinesInThisParagraph - LinesPerPage)
				{
					nextFirstLine = TotalLinesInThisParagraph - LinesPerPage;
				}
				// Advances only when the line just before the next page's start is complete and
				// lines remain past the current page. The timer builds up over frames until it
				// reaches HoldBeforeAutoScroll, so the default of -1 fires on the first qualifying
				// frame.
				if (ActiveLine > 0 && nextFirstLine - 1 >= 0 && teletext[nextFirstLine - 1].IsComplete && UpdateToThisLine < teletext.Count)
				{
					HoldBeforeAutoScrollTimer += DeltaTime;
					if (HoldBeforeAutoScrollTimer >= HoldBeforeAutoScroll)
					{
						HoldBeforeAutoScrollTimer = 0f;
						TryToAutoCompleteThisPage(teletext, ref ActiveLine, ref ParagraphComplete);
					}
				}
			}
		}

		private void GetMax(ref int Max)
		{
			// Cuts the drawable count by the scroll distance still to go, rounded up. At 4.3
			// heading to 6, ceil(1.7) = 2, so a Max of 10 becomes 8.
			Max -= (int)Math.Ceiling((double)(Lerper.TargetValue - Lerper.Value));
		}

		public float GetThisLineAlpha(int LineIndex)
		{
			// Lines above the current scroll position are hidden entirely rather than faded.
			if (LineIndex < Lerper.Value)
			{
				return 0f;
			}
			return 1f;
		}

		public Microsoft.Xna.Framework.Vector2 GetOffset(float LineHeight)
		{
			return new Microsoft.Xna.Framework.Vector2(0f, Lerper.Value * -LineHeight);
		}

		public int LinesPerPage;

		private int TotalLinesInThisParagraph;

		private int BaseFirstLine;

		private int UpdateToThisLine;

		private LerpHandler_Float Lerper;

		private bool AutoScroll;

		private float HoldBeforeAutoScroll;

		private float HoldBeforeAutoScrollTimer;
	}
}
