/*
 * Runs the hunting sub-screen: a back button, a text box, and one of two panels chosen by whether
 * the hero has a free pet slot. The constructor counts slots with the same rule MonsterForReveal
 * uses. It builds only the matching panel, so the other stays null and every update and draw
 * branches on HasFreeSlots. Each update returns true when a back or no-slots press is accepted
 * outside an exit. It also reports, through SwitchToGoHuntingScreen, when the hunting panel asks
 * to go on. A no-slots press also forces the menu to the free-monster eco view.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld;
namespace PixelDice.MonsterHunter
{
	internal class SubScreenController
	{
		private BackOKButton okbutton;
		public bool HasFreeSlots;
		private MonsterHunterSubScreenTextBoxManager textcontroller;
		private NoSlotsScreen noslotsscreen;
		private GoHuntingScreen goHuntingScreen;
		private HuntingScreenBuyViewManager HuntingScreenBuyManager;
		public SubScreenController(Player localplayer, ref int SelectedLocalPlayer, SpriteFont GameFont)
		{
			this.okbutton = new BackOKButton(localplayer);
			this.okbutton.Back_OKButton.SetButtonType(true);
			this.HasFreeSlots = false;
			// Unlike MonsterForReveal, this loop does not stop at the first free slot; any free
			// slot sets the flag.
			for (int i = 0; i < localplayer.heroes[SelectedLocalPlayer].PetMonsters.Length; i++)
			{
				if (i < localplayer.heroes[SelectedLocalPlayer].NumberOfBackUpMonsterSlotsUnlocked + localplayer.heroes[SelectedLocalPlayer].PremiumMonsterSlotsPurchased && localplayer.heroes[SelectedLocalPlayer].PetMonsters[i].MonsterID == -1)
				{
					this.HasFreeSlots = true;
				}
			}
			this.textcontroller = new MonsterHunterSubScreenTextBoxManager(this.HasFreeSlots, GameFont, false);
			if (!this.HasFreeSlots)
			{
				this.noslotsscreen = new NoSlotsScreen(localplayer);
				return;
			}
			this.goHuntingScreen = new GoHuntingScreen(localplayer);
		}
		public bool UpdateSubScreen(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, float XOffset, out bool SwitchToGoHuntingScreen, SpriteFont GameFont, Player localplayer)
		{
			SwitchToGoHuntingScreen = false;
			bool result = false;
			this.textcontroller.UpdateMonsterTextBox(DeltaTime, MultiTouchTapArray, localplayer);
			bool backPressed = this.okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
			// The device back key counts only while the back button sits right of X 0.
			if (localplayer.playerinput.BackbuttonPressed && this.okbutton != null && this.okbutton.Back_OKButton.vLocation.X > 0f)
			{
				backPressed = true;
			}
			bool noSlotsButtonPressed = false;
			if (!this.HasFreeSlots)
			{
				noSlotsButtonPressed = this.noslotsscreen.UpdateNoSlotsScreen(DeltaTime, MultiTouchTapArray, XOffset);
			}
			else
			{
				// This switch is reported even while Exiting, unlike the back and no-slots
				// presses.
				if (this.goHuntingScreen.UpdateGoHuntingScreen(MultiTouchTapArray, DeltaTime, XOffset))
				{
					SwitchToGoHuntingScreen = true;
				}
			}
			// Nothing fires while exiting; the back-key backPressed is cleared so the same press is not
			// handled twice.
			if ((backPressed || noSlotsButtonPressed) && !Exiting)
			{
				localplayer.playerinput.BackbuttonPressed = false;
				result = true;
				// This flag is set so that OverworldManager does not act on the same taps as their
				// release.
				OverworldManager.CancelReleaseTaps = true;
				if (noSlotsButtonPressed)
				{
					Game1.forcemenustatetoThis = CustomizationMode.ForceToFreeMonsterEcoView;
					// This flag tells the sell system that the visit began from the monster
					// hunter.
					CharacterSelect_MonsterSellSystem.CameFromMonsterHunter = true;
				}
				if (backPressed)
				{
					// Only the back press plays a sound; the no-slots path stays silent here.
					Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Back);
				}
			}
			return result;
		}
		public void drawsubscreen(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, float XOffset, Texture2D HUDSheet)
		{
			this.okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(XOffset, 0f));
			if (!this.HasFreeSlots)
			{
				this.noslotsscreen.DrawNopSlotsScreen(pointspritebatchtoplayer, SpriteSheet, XOffset, GameFont, HUDSheet);
			}
			else
			{
				this.goHuntingScreen.DrawGoHuntingScreen(pointspritebatchtoplayer, SpriteSheet, GameFont, XOffset);
			}
			this.textcontroller.DrawMonsterTextBox(GameFont, pointspritebatchtoplayer, HUDSheet, XOffset);
		}
	}
}
