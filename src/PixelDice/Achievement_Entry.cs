/*
 * One achievement icon: a GameObject whose source rectangle in the HUD sheet comes from the
 * achievement's enum value, paired with an Achievement_ProgressBar that holds its progress. Unlock
 * state is read back from the bar, so unlocking fills the bar, and the draw methods choose a
 * full-colour icon or a dimmed icon plus bar from that state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Rectangle = Microsoft.Xna.Framework.Rectangle;

namespace PixelDice
{
	class Achievement_Entry:GameObject
	{
		public AchievementType mAchievementType;
		internal static float Width = 32;
		/// <summary>
		/// While 0, drawing depends on unlock state; any other value draws the icon in full colour
		/// with no bar.
		/// </summary>
		public int mDirectional=0;

		public Achievement_ProgressBar mProgressBar =new Achievement_ProgressBar();
		public Achievement_Entry( AchievementType _achievementType, Vector2 _location)
		{
			mAchievementType = _achievementType;
			mDirectional = 0;
			DrawRect = GetDrawRectangleForAChievement();
			SetDrawOriginToCentre ();
			vLocation = _location;
			
			// The bar exists from construction, so progress calls can be made straight after the
			// entry is created.
			mProgressBar.CreateProgressBar (0.4f, 200, 10 , 250 , new Color(1.0f , 1.0f , 0.0f , 1.0f ));
		}

		public bool IsEntryClicked(Vector2[] _multiTouchTapArray , Vector2 _offSet)
		{
			bool isClicked = false;
			for (int i = 0; i < _multiTouchTapArray.Length; i++) {
				// Taps with X at or below 0 are skipped as empty slots. The hit test runs at the
				// location shifted by the caller's scroll offset, and the first hit returns true.
				if(_multiTouchTapArray[i].X >0){
					isClicked = MathStuff.CheckPointCollision(true,(vLocation+_offSet), scale, DrawRect.Width, DrawRect.Height, _multiTouchTapArray[i]);
					
					if (isClicked)
					{
						return true;
					}
				}
			}
			return false;
		}
		public void TurnOffProgressBar(){
			// After this call, UpdateEntry and DrawSelectedEntry skip the bar. The progress,
			// unlock and DrawAchievementEntry methods use the bar without checking, so they need
			// it to exist.
			mProgressBar = null;
		}
		public void AmountAddToProgressBar(float _amount){
			mProgressBar.AmountAddToTheBar ( _amount );
		}

		public bool IsAchievementUnlocked(){
			return mProgressBar.IsLevelUp();


		}

		public void SetAchievementToUnlocked(){
			// The bar is flagged full and then also given 1.0, so IsLevelUp and GetProgressValue
			// both reflect the unlock.
			mProgressBar.SetFull(true);
			mProgressBar.AmountAddToTheBar (1.0f);
		}
		public float GetProgressValue(){
			return mProgressBar.GetProgressValue ();
		}
		public void SwichToSelectedView( ){
			// Swaps in a bar built with different parameters for the selected view.
			mProgressBar.CreateProgressBar (1.0f, 200, 10 , 100 , new Color(1.0f , 1.0f , 0.0f , 1.0f ));
		}
		public void UpdateEntry(float _deltaTime )
		{
			if (mProgressBar != null) {
				mProgressBar.UpdateAndAnimateXPBar (_deltaTime);
			}
		}
		public void DrawAchievementEntry(SpriteBatch _pointSpriteBatch ,  Texture2D _HUDSheet ,  Texture2D _spriteSheet , SpriteFont _gameFont  , Vector2 _offset)
		{
			if (mDirectional == 0) {
				
				if (mProgressBar.IsLevelUp ()) {
					Draw (_pointSpriteBatch, _HUDSheet, vLocation + _offset, scale, 0f, true, DrawRect, 1.0f, Color.White);
				} else {
					Draw (_pointSpriteBatch, _HUDSheet, vLocation + _offset, scale, 0f, true, DrawRect, 1.0f, new Color(0.1f,0.1f,0.1f));
					mProgressBar.DrawProgressXPBar ( _pointSpriteBatch, _spriteSheet,  _gameFont , vLocation+_offset+(new Vector2 (  -40*Game1.ScreenRationReductionMultiplier.Y , 40)));
				}


			} else {
				Draw (_pointSpriteBatch, _HUDSheet, vLocation + _offset, scale, 0f, true, DrawRect, 1.0f, Color.White);
			}
		}
		public void DrawSelectedEntry(SpriteBatch _pointSpriteBatch ,  Texture2D _HUDSheet ,  Texture2D _spriteSheet , SpriteFont _gameFont  , Vector2 _offset)
		{
			if(mProgressBar == null )
				return;
			
			if (!mProgressBar.IsLevelUp ()) {
				Draw (_pointSpriteBatch, _HUDSheet, vLocation + _offset, scale, 0f, true, DrawRect, 1.0f, Color.Gray);
				mProgressBar.DrawProgressXPBar ( _pointSpriteBatch, _spriteSheet,  _gameFont , vLocation+_offset+(new Vector2 (  -100*Game1.ScreenRationReductionMultiplier.Y , 90 * Game1.ScreenRatioUpwardsMultiplier.Y)));
			} else {
				Draw (_pointSpriteBatch, _HUDSheet, vLocation + _offset, scale, 0f, true, DrawRect, 1.0f, Color.White);
			}
		}


		private Rectangle GetDrawRectangleForAChievement()
		{
			int rectX = (int)mAchievementType;
			int rectY = 0;
			// Icons sit in a grid of 10 per row, 33 px apart, starting at x = 695. Type value 23
			// gives row 2 and column 3, so the rectangle is (794, 66, 32, 32).
			rectY = rectX / 10;
			rectX = rectX % 10;
			Rectangle rect = new Rectangle(695 + rectX * 33 , 33 * rectY , 32 , 32);
			return rect;
		}



	}
}
