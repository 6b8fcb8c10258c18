namespace PixelDice
{
	// progress bar to show level-up progress in info panel
	class Achievement_ProgressBar:GameObject
	{
		// current progress from 0 to 1.
		public float mCurrentPercentage;

		private float	mPercentageAmountToAdd;
		private bool	mIsFull;

		private Microsoft.Xna.Framework.Color mBarColor;
		private float mBarLength;
		private float mBarHeight;
		// the speed of the progress bar.
		private float mBarSpeed;

		private Microsoft.Xna.Framework.Vector2 mScale = new Microsoft.Xna.Framework.Vector2 (0.5f, 0.5f);

		public Achievement_ProgressBar ()
		{
			// initialize default values.
			DrawOrigin = new Microsoft.Xna.Framework.Vector2 (0.5f, 0.5f);
			mBarLength = 100f;
			mBarHeight = 5f;
			mBarSpeed = 100f;
			mBarColor = new Microsoft.Xna.Framework.Color (0.33f, 0.33f, 0.33f, 1f);

			mCurrentPercentage = 0f;
		}

		// creates the progress bar with the designated length, height, speed and color.
		public void CreateProgressBar(float _scaleFactorForBar, float _barLength, float _barHeight, float _barSpeed, Microsoft.Xna.Framework.Color _barColor)
		{
			// Only the length is multiplied by the screen ratio's Y component; height and speed
			// use the scale factor alone.
			mBarLength = _barLength * _scaleFactorForBar * Game1.ScreenRationReductionMultiplier.Y;
			mBarHeight = _barHeight * _scaleFactorForBar ;
			mBarSpeed = _barSpeed * _scaleFactorForBar ;
			mBarColor = _barColor;
		}

		// adds a percentage to the progress bar to animate from our current percentage.
		public void AmountAddToTheBar(float _percentageAmount)
		{
			// Amounts accumulate, so several calls before the next update all animate in one
			// continuous run.
			mPercentageAmountToAdd += _percentageAmount;
		}
        
		// determines if our progress percentage is full so we can level up!
		public bool IsLevelUp()
		{
			return mIsFull;
		}

		// sets the value for our percentage if something externally need to confirm the bar is full.
		public void SetFull(bool _flag)
		{
			mIsFull = _flag;
		}

		public float GetProgressValue()
		{
			return mCurrentPercentage;
		}

		// updates our percentage amount and animates the bar to go from the old percentage to the new one.
		public void UpdateAndAnimateXPBar(float _deltaTime)
		{
			// A full bar stops animating; queued amounts stay pending until SetFull(false) is
			// called.
			if (mIsFull)
				return;

			if(mPercentageAmountToAdd > 0){
				float moveAmount = mBarSpeed * _deltaTime;
				// Clamp the step so the bar never overshoots the queued amount, e.g. 0.02 left
				// with a 0.05 step moves only 0.02.
				if (mPercentageAmountToAdd - moveAmount < 0)
					moveAmount = mPercentageAmountToAdd;
				
				// A step that would pass 1 is shortened to end exactly at 1, and the remainder
				// stays queued.
				if (mCurrentPercentage + moveAmount > 1)
					moveAmount = 1 - mCurrentPercentage;
				if (moveAmount > 0) {
					mCurrentPercentage += moveAmount;
					mPercentageAmountToAdd -= moveAmount;
				}
			}
		}

		// draws the progress bar and its backgournd frame.
		public void DrawProgressXPBar(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Vector2 _offSet)
		{
			

			// The frame is drawn 6 units longer and taller and shifted 3 left, leaving a 3-unit
			// border on each side of the bar.
			Draw(pointspritebatch, SpriteSheet, _offSet - new Microsoft.Xna.Framework.Vector2(3f,0f), new Microsoft.Xna.Framework.Vector2(mBarLength + 6, mBarHeight + 6), 0f, true, Game1.WhitePixelRect, 1f, new Microsoft.Xna.Framework.Color(0.33f, 0.33f, 0.33f, 1f), new Microsoft.Xna.Framework.Vector2(0,0.5f));

			Draw (pointspritebatch, SpriteSheet, _offSet, new Microsoft.Xna.Framework.Vector2(mBarLength, mBarHeight), 0f, true, Game1.WhitePixelRect, 1f, Microsoft.Xna.Framework.Color.Black, new Microsoft.Xna.Framework.Vector2(0,0.5f));

			// Fill width scales with progress, e.g. 0.4 on a 100-long bar draws 40.
			Draw (pointspritebatch, SpriteSheet, _offSet, new Microsoft.Xna.Framework.Vector2(mCurrentPercentage * mBarLength, mBarHeight), 0f, true, Game1.WhitePixelRect, 1f, mBarColor, new Microsoft.Xna.Framework.Vector2(0,0.5f));
		}
	}
}
