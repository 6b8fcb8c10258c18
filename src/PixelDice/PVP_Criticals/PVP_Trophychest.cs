using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;

using PixelDice.PVP_Mode;

namespace PixelDice.PVP_Criticals
{
	/// <summary>
	/// Chest shown after a PVP game; its lid bursts off and it spills one trophy die per frame, one
	/// for each die won.
	/// </summary>
	class PVP_Trophychest : GameObject
	{
		// member vars

		internal static Vector2 ShectWisthAtPadlockHeight_And_PadlockHeightInChest;

		// the lid
		private bool ExplodingLid;
		private GameObject Lid;
		private Vector2 LidVector;

		private LootObject loot;
		private LootObject BonusTrophyDiceLoot;  // for incentivising players to stake trophies when opponent is low on trophies
		private int LootToSpawn;

		// sunrays

		private TreasureChestSunRays sunrays;





		// shields up
		private GameObject Shield;





		// SFX

		bool SFXPlayed;




		// constructor
		public PVP_Trophychest()
		{
			// Pixel height of the lid strip; the body rectangle starts this far below the lid and
			// is this much shorter, so both come from one sprite.
			int lidHeight = 15;
			// loot
			loot = new LootObject ();
			loot.loottype = LootType.TrophyDice;
			BonusTrophyDiceLoot = new LootObject ();
			BonusTrophyDiceLoot.loottype = LootType.BonusTrophyDice;

			// the lid
			ExplodingLid = false;
			// For example, with lidHeight at 15 the body covers rows 907 to 934 and the lid covers rows
			// 892 to 906.
			DrawRect = new Rectangle (863, 892+lidHeight, 81, 42-lidHeight);


			vLocation = new Vector2 (100, 0);
			SetDrawOriginToCentre ();
			scale = Game1.PixelScale;
			// Origin at the bottom edge, so vLocation is where the chest sits on the ground.
			DrawOrigin.Y = DrawRect.Height;

			// Sun rays for oopening of chest
			sunrays = new TreasureChestSunRays();


			// padlocka for unlocking PVP criticals
			ShectWisthAtPadlockHeight_And_PadlockHeightInChest = new Vector2 (75, 27);


	

			// Lid

			Lid = new GameObject ();
			Lid.DrawRect = new Rectangle (863, 892, 81, lidHeight);
			Lid.SetDrawOriginToCentre ();
			Lid.DrawOrigin.Y = Lid.DrawRect.Height;

			// Lifts the lid origin by the body height so the lid sits on top of the body when both
			// are drawn at the same location.
			Lid.DrawOrigin.Y += DrawRect.Height;

			// magic wall of protection
			Shield = new GameObject ();
			Shield.vLocation = vLocation;
			Shield.DrawRect = new Rectangle (857, 832, 93, 55);
			Shield.SetDrawOriginToCentre ();
			Shield.DrawOrigin.Y = Shield.DrawRect.Height;
			Shield.scale = this.scale;
		}



		// OPERATIONAL METHODS
        // methods for oparating, and drawing the trophy chest


		// Updates the trophy chest - used during the in-PVP crticals mode (post-PVP)
		public void UpdatePVP_Trophychest(float deltaTime, Game1 Game1Instance)
		{
			// update colours
			UpdateColours (deltaTime);

			// Update the lid explosion
			if (ExplodingLid == true && Math.Abs (Game1.WorldOriginandScale.X - Game1.TargetWorldOriginandScale.X) < 5.0f) {
				// SFX for exploding chest
				if(SFXPlayed == false){
					Game1.PlaySpecificSoundEffect(SoundEffectType.PVP_OpenCrate);
					SFXPlayed = true;
				}

				// The lid moves by its random velocity scaled by 20 each second and is never
				// stopped, so it leaves the screen.
				Lid.vLocation += LidVector * (20f) * deltaTime;




				// spawn the loot
				if (LootToSpawn > 0) {
					// Caps the spill at 200 dice, one die per frame.
					if (LootToSpawn > 200) {
						LootToSpawn = 200;
					}
					LootToSpawn--;

					// bulk up spawned trophy dice if this was a win for player and oponnen had two few TDs for the win to matter
					if (LootToSpawn < PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow) {
						// Each die spawns at a random x across half the padlock-height chest width
						// on each side, 8 pixels above the chest top.
						Game1Instance.SpawnGameCoinsWithValues (1, vLocation + new Vector2 (Game1.Rnd.Next ((int)(-ShectWisthAtPadlockHeight_And_PadlockHeightInChest.X * 0.5f * scale), (int)(ShectWisthAtPadlockHeight_And_PadlockHeightInChest.X * 0.5f * scale)), -(DrawRect.Height + 8) * scale), BonusTrophyDiceLoot);
					} else {
						Game1Instance.SpawnGameCoinsWithValues (1, vLocation + new Vector2 (Game1.Rnd.Next ((int)(-ShectWisthAtPadlockHeight_And_PadlockHeightInChest.X * 0.5f * scale), (int)(ShectWisthAtPadlockHeight_And_PadlockHeightInChest.X * 0.5f * scale)), -(DrawRect.Height + 8) * scale), loot);
					}
				}

				// update sunry particles
				if (ExplodingLid == true) {
					sunrays.UpdateRays (deltaTime);
				}
			}
		}

		// explodes the lid
		public void ExplodeTheLid()
		{
			ExplodingLid = true;
			// Random velocity for the lid: up to 100 either way sideways and 200 to 300 upward.
			LidVector = new Vector2 (Game1.Rnd.Next (-100, 100), Game1.Rnd.Next (-300, -200));
			// One die is spilled for each die won, matching the win payout shown in the HUD.
			LootToSpawn = PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow;

			sunrays.BeginRays (vLocation + new Vector2 (0, DrawRect.Height * -scale), true, 10, false);
			// Lets the opening sound play once again for this burst.
			SFXPlayed = false;
		}







		// Draws the trophy chest
		public void DrawTrophychest(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			// do this here as the Mp system updates it for drawing the bar
			vLocation.Y = 0;


			// draw sunrays
			if (ExplodingLid == true) {
				sunrays.DrawRays(pointspritebatch, SpriteSheet, Vector2.Zero, 0f);
			}

			// chest body
			WorldOffsetDraw (pointspritebatch, SpriteSheet, vLocation, scale, 0, true);

			// lid
			Lid.WorldOffsetDraw (pointspritebatch, SpriteSheet, vLocation + Lid.vLocation, scale, 0, true);



			// shield dome
			if (PVP_GameManager.OppoenentShieldActive == true) {
				Shield.scale = this.scale;
				Shield.WorldOffsetDraw (pointspritebatch, SpriteSheet, vLocation, scale, 0, true);
			}

		}


	}
}
