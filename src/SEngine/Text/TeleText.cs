/*
 * Reveals a target string one character at a time into two space-padded StringBuilders as elapsed
 * time is fed to UpdateTeleText each frame, with builder receiving every character while
 * builderNoCursor leaves '^' out. After the last character, further time is held against HoldTime
 * before IsComplete is set, and SetLineComplete skips straight to the end.
 */
using System.Text;

namespace SEngine.Text
{
	public class TeleText
	{
		public StringBuilder builder;

		public StringBuilder builderNoCursor;

		public string TargetString;

		private float NextLetterTimer;

		private float TimeBetweenLetters;

		public float HoldTime;

		public bool IsComplete;

		public bool ShowCursorAtEnd;

		private int LetterCounter;

		public bool LineComplete_ExcludimgHoldTime;

		private float CursorTimer;

		internal static bool DisplayingCursorNow;

		/// <summary>
		/// Static and reset on each UpdateTeleText call, so it reflects only the latest call made
		/// on any instance.
		/// </summary>
		public static bool JustAddedLetter;

		public TeleText(string StringYouPlanToWrite, float TextRate, float HoldTimeAtEnd, bool DrawCursor)
		{
			// The pad grows by two spaces until it is at least as long as the target, so every
			// indexed write into either builder stays in range.
			string text = "                                                                                                      ";
			while (text.Length < StringYouPlanToWrite.Length)
			{
				text += "  ";
			}
			this.builder = new StringBuilder(text);
			this.builderNoCursor = new StringBuilder(text);
			this.TargetString = StringYouPlanToWrite;
			this.LetterCounter = 0;
			this.TimeBetweenLetters = TextRate;
			this.HoldTime = HoldTimeAtEnd;
			this.IsComplete = false;
			this.LineComplete_ExcludimgHoldTime = false;
			this.ShowCursorAtEnd = DrawCursor;
		}

		public void SetLineComplete()
		{
			while (this.LetterCounter < this.TargetString.Length)
			{
				this.builder[this.LetterCounter] = this.TargetString[this.LetterCounter];
				if (this.TargetString[this.LetterCounter] != '^')
				{
					this.builderNoCursor[this.LetterCounter] = this.TargetString[this.LetterCounter];
				}
				this.LetterCounter++;
			}
			this.IsComplete = true;
		}

		/// <summary>
		/// Each TimeBetweenLetters of accumulated time reveals one character and carries the
		/// remainder: a rate of 0.05 with a delta of 0.12 reveals two characters and keeps 0.02.
		/// Returns true only on the call that sets IsComplete.
		/// </summary>
		public bool UpdateTeleText(float DeltaTime)
		{
			bool justCompleted = false;
			TeleText.JustAddedLetter = false;
			this.NextLetterTimer += DeltaTime;
			bool stopThisFrame = false;
			while (this.NextLetterTimer > this.TimeBetweenLetters && !stopThisFrame && !this.IsComplete)
			{
				if (this.LetterCounter < this.TargetString.Length)
				{
					this.NextLetterTimer -= this.TimeBetweenLetters;
					this.builder[this.LetterCounter] = this.TargetString[this.LetterCounter];
					if (this.TargetString[this.LetterCounter] != '^')
					{
						this.builderNoCursor[this.LetterCounter] = this.TargetString[this.LetterCounter];
					}
					if (this.TargetString[this.LetterCounter] != ' ')
					{
						TeleText.JustAddedLetter = true;
					}
					this.LetterCounter++;
				}
				else
				{
					this.LineComplete_ExcludimgHoldTime = true;
					if (!this.IsComplete)
					{
						// Time keeps accumulating after the last character, and a HoldTime of -1
						// never completes the line here.
						if (this.NextLetterTimer > this.HoldTime && this.HoldTime != -1f)
						{
							stopThisFrame = true;
							this.NextLetterTimer = 0f;
							this.IsComplete = true;
							justCompleted = true;
						}
						else
						{
							stopThisFrame = true;
						}
					}
				}
			}
			return justCompleted;
		}

		public void UpdateFlashingCursor(float DeltaTime)
		{
			this.CursorTimer -= DeltaTime;
			if (this.CursorTimer < 0f)
			{
				this.CursorTimer = 0.2f;
				TeleText.DisplayingCursorNow = !TeleText.DisplayingCursorNow;
			}
		}
	}
}
