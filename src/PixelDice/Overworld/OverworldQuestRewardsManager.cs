/*
 * Shows a quest-reward screen over the overworld when PlayerCompletedQuest is set. It is triggered
 * only when no overlay or tutorial is running. While it is active, it fades the screen, slides a
 * portrait and a text box into view, and consumes all input each frame. Its OK button opens the
 * exit, which fades the screen back out. Once the fade alpha reaches 0, the screen closes. The
 * update must run before the draw, because SetUpThisReward creates the objects the draw uses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PixelDice.ShopInterirors;

namespace PixelDice.Overworld
{
	class OverWorldQuestRewardsManager : GameObject
	{
		ShopTextBox shopbox;
		internal static bool OverWorldQuestRewardActive = false;
		/// <summary>
		/// A non-zero value is a request that is consumed. Only 1 currently gives reward text and a
		/// save.
		/// </summary>
		internal static int PlayerCompletedQuest = 0;
		
		/// <summary>
		/// Accumulates active time and is not reset in SetUpThisReward.
		/// </summary>
		float Timer;
		
		BackOKButton backbutton;
		
		static bool Exiting;
		
		MonsterHunter_CharacterPortraitManager portraitmanager;
		
		LerpHandler_Float lerper;
		
		public void UpdateOverWorldQuestRewardsManager(Player localplayer, float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Game1 game1instance)
		{	if(PlayerCompletedQuest != 0 && Game1.overlaymode == OverlayMode.None && Game1.tutorialmode == ActiveTutorialMode.None)
			{	OverWorldQuestRewardActive = true;
				
				// This must come before PlayerCompletedQuest is reset, because SetUpThisReward
				// reads it.
				SetUpThisReward(GameFont, localplayer, game1instance.SelectedLocalPlayerID);
				
				SetAlpha(false, 0.1f, 0f, 0.7f);
				PlayerCompletedQuest = 0;
			}
			
			if(OverWorldQuestRewardActive == true)
			{	UpdateColours(DeltaTime);
				
				lerper.UpdateLerpHandler(DeltaTime);

				Timer += DeltaTime;
				
				// The OK button only gets input after 1.5 seconds of accumulated active time, so
				// an early tap can't dismiss the reward.
				if(Timer > 1.5f)
				{	bool ButtonTapped = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
					
					if(ButtonTapped == true && Exiting == false)
					{	Exit();
					}
				}
				
				portraitmanager.UpdateMonsterHunterPortraits(DeltaTime);
				
				shopbox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
				
				// Input is cleared after the reward's own widgets have read it, so nothing under
				// the screen reacts.
				game1instance.EmaptyAllInput_CancelDrags();
				game1instance.EmptyInput_EachFrame();
				
				// Closing waits for the exit fade to reach exactly 0, so the screen stays until it
				// has faded out.
				if(Exiting == true && fAlpha == 0f)
				{	OverWorldQuestRewardActive = false;
				}
			}
		}
		
		private void Exit()
		{	Exiting = true;
			
			lerper.SetLerp(false, 1024f, 0f, 3f);
			
			backbutton.Back_OKButton.LerpOffScreen();
			
			SetAlpha(true, 0.3f, 0f, 0f);
		}
		
		private void SetUpThisReward(SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
		{	
			backbutton = new BackOKButton(localplayer);
			backbutton.BackOKButtonForOK(localplayer);
			
			lerper = new LerpHandler_Float();
			// The portrait is drawn at +Value and the text box at -Value, so this one lerp moves
			// them in opposite directions.
			lerper.SetLerp(true, 0f, 1024f, 3f);
			
			string Reward = " ";
			Exiting = false;
			
			
			portraitmanager = new MonsterHunter_CharacterPortraitManager();
			portraitmanager.SetUpMonsterHunterPortraits(localplayer.heroes[SelectedLocalPlayerID], true, 620f);
		
			int PlayerLevel = PlayerCompletedQuest;
		
			// Any value other than 1 leaves the text as a single space. Value 1 also saves the
			// player to slot 0.
			if(PlayerLevel == 1)
			{	Reward = SEngine.Localization.Localization.GetText(2280);
				portraitmanager.SetForTyrtant();
				SaveLoad.SaveThisPlayer(localplayer, 0);
			}
			
			portraitmanager.SetTargetsToLeft();
			
			shopbox = new ShopTextBox(GameFont, Reward, false);
		}

		public void DrawOverWorldQuestRewardsManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSHeet)
		{	if(OverWorldQuestRewardActive == true)
			{	
			
				// The fade is drawn first so that the portrait, text and button sit on top of it.
				ScreenFade.ForceDrawFade(pointspritebatch, SpriteSheet, fAlpha);
				
				portraitmanager.DrawMonsterHunterPortrait(pointspritebatch, SpriteSheet, new Vector2(lerper.Value,0));
				
				shopbox.DrawShopTextBox(pointspritebatch, GameFont, new Vector2(-lerper.Value,0), HUDSHeet);

				backbutton.DrawBackOKButton(pointspritebatch,SpriteSheet, GameFont, Vector2.Zero);
			}
		}
	}
}
