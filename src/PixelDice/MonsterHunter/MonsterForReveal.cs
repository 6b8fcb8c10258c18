/*
 * Places a newly captured monster in the hero's first free pet slot, gives it an XP bar filled
 * with the earned XP, and sets its rank from the monster's rarity. Each frame the object counts
 * down a short pause. It then moves its lerper and, once near its place, fades its colours and
 * fills the XP bar. Drawing shows the monster sprite, a flashing "Captured!" line, the XP bar and
 * the level, all read from that pet slot.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
namespace PixelDice.MonsterHunter
{
	internal class MonsterForReveal : GameObject
	{
		public LerpHandler_Float lerper;
		private float Pausetimer;
		private int IDFromPetMonsters;
		public MonsterForReveal(int MonsterID, int MonsterXPEarned, Player localplayer, int SelectedLocalPlayer, int RarityOfMonster, ref int SlotAssignedTo)
		{
			SlotAssignedTo = -1;
			this.DrawRect = MonsterData.monstersdataobjects[MonsterID].DrawRectangle;
			// Fits the sprite's longer side to 250 units, e.g. a 50×25 rect gives 250 / 50 = 5,
			// then multiplies by the ultrawide factor.
			this.scale = Math.Max(this.DrawRect.Width, this.DrawRect.Height);
			this.scale = 250f / this.scale * Sengine.UltraWideSreenDownardsMultiplier;
			this.SetAllColours(0f, 0f, 0f);
			this.lerper = new LerpHandler_Float();
			this.lerper.SetLerp(true, 0f, -768f, 0.5f);
			this.Pausetimer = 0f;
			this.SetColours(false, 1f, 0f, 0f, 0f, 1f, 1f, 1f);
			this.vLocation = new Vector2(512f, Game1.ReferenceScreenRes.Y * 0.35f);
			// Index of the pet slot that every later read and write uses; it stays 1 when no free
			// slot is found.
			this.IDFromPetMonsters = 1;
			bool b = false;
			for (int i = 0; i < localplayer.heroes[SelectedLocalPlayer].PetMonsters.Length; i++)
			{
				// A slot is free when its index is below the unlocked-plus-purchased slot count
				// and it holds MonsterID −1. With 2 unlocked, 1 purchased and slot 0 filled, slot
				// 1 is taken; the flag stops any later slot from also being filled.
				if (i < localplayer.heroes[SelectedLocalPlayer].NumberOfBackUpMonsterSlotsUnlocked + localplayer.heroes[SelectedLocalPlayer].PremiumMonsterSlotsPurchased && localplayer.heroes[SelectedLocalPlayer].PetMonsters[i].MonsterID == -1 && !b)
				{
					SlotAssignedTo = i;
					b = true;
					localplayer.heroes[SelectedLocalPlayer].PetMonsters[i].SetUpNewBondedPetMonster(MonsterID);
					localplayer.heroes[SelectedLocalPlayer].PetMonsters[i].petmonster.battledata.xpbar.CreateNewXPBar(0f, MonsterXPEarned, new Vector2(0f, 0f), 0, 2f);
					this.IDFromPetMonsters = i;
				}
			}
			// Rarity maps to rank as 0→2, 1→3, 2→3 and 3→4; any other rarity leaves the rank as
			// the slot set it.
			if (RarityOfMonster == 0)
			{
				localplayer.heroes[SelectedLocalPlayer].PetMonsters[this.IDFromPetMonsters].petmonster.Rank_WorstZero_S5 = 2;
				return;
			}
			if (RarityOfMonster == 1)
			{
				localplayer.heroes[SelectedLocalPlayer].PetMonsters[this.IDFromPetMonsters].petmonster.Rank_WorstZero_S5 = 3;
				return;
			}
			if (RarityOfMonster == 2)
			{
				localplayer.heroes[SelectedLocalPlayer].PetMonsters[this.IDFromPetMonsters].petmonster.Rank_WorstZero_S5 = 3;
				return;
			}
			if (RarityOfMonster == 3)
			{
				localplayer.heroes[SelectedLocalPlayer].PetMonsters[this.IDFromPetMonsters].petmonster.Rank_WorstZero_S5 = 4;
			}
		}
		public bool AreXPBarsComplete(Player localplayer, int SelectedLocalPlayer)
		{
			// Complete once the XP still waiting to be added has reached zero or below.
			return localplayer.heroes[SelectedLocalPlayer].PetMonsters[this.IDFromPetMonsters].petmonster.battledata.xpbar.ValueForXpToGoUpBy <= 0f;
		}
		public void UpdateMonsterReveal(float DeltaTime, Player localplayer, int SelectedLocalPlayer)
		{
			// The timer starts at 0 and must drop below −1, so about one second of frames passes
			// before the lerper begins to move.
			if (this.Pausetimer > -1f)
			{
				this.Pausetimer -= DeltaTime;
				return;
			}
			this.lerper.UpdateLerpHandler(DeltaTime);
			// Colours and the XP bar start updating only when the lerper value passes −30; the bar
			// is fed double DeltaTime, so it fills twice as fast.
			if (this.lerper.Value > -30f)
			{
				this.UpdateColours(DeltaTime);
				localplayer.heroes[SelectedLocalPlayer].PetMonsters[this.IDFromPetMonsters].petmonster.battledata.xpbar.UpdateXPBar(DeltaTime * 2f, localplayer.heroes[SelectedLocalPlayer].PetMonsters[this.IDFromPetMonsters].petmonster.battledata, 0);
			}
		}
		public void DrawNewMonsterForReveal(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID, float XOffset)
		{
			// The lerper value shifts the sprite and name text vertically, but the XP bar and
			// level text horizontally.
			this.Draw(pointspritebatch, SpriteSheet, this.vLocation + new Vector2(0f + XOffset, this.lerper.Value), this.scale, 0f, true);
			TextFunctions.DrawJustifiedText(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[this.IDFromPetMonsters].petmonster.CharacterName + " Captured!", 8f, new Vector2(512f + XOffset, 100f + this.lerper.Value), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
			localplayer.heroes[SelectedLocalPlayerID].PetMonsters[this.IDFromPetMonsters].petmonster.battledata.xpbar.DrawXPBar(pointspritebatch, SpriteSheet, GameFont, this.vLocation + new Vector2(this.lerper.Value + XOffset, 0f) + new Vector2(0f, -130f * Game1.ScreenRationReductionMultiplier.Y), 1f);
			TextFunctions.DrawJustifiedText("Level: " + localplayer.heroes[SelectedLocalPlayerID].PetMonsters[this.IDFromPetMonsters].petmonster.battledata.CurrentXPLevel, 3f, this.vLocation + new Vector2(this.lerper.Value, 0f) + new Vector2(XOffset, -70f * Game1.ScreenRationReductionMultiplier.Y), Color.White, 1f, GameFont, pointspritebatch, true, true);
		}
	}
}
