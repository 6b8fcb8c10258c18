/*
 * Builds the backdrop and character portraits for a shop interior and animates them off screen
 * vertically when leaving. The portrait setup is chosen once, in the constructor, from the static
 * ShopInteriorManager.InteriorThatWillBeActivated, so that value must be set before construction.
 * Update advances the exit lerp, the environment and the portraits. LerpOff starts the exit
 * movement, and the draw method adds the lerp's value to the Y of both layers so they move as one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.ShopInterirors.CosPlayConventionHall;

namespace PixelDice.ShopInterirors
{
	internal class ShopGraphics
	{
		/// <summary>
		/// Background scenery, set up once with the same 730 value given to the portraits.
		/// </summary>
		ShopEnvironment shopenvironment;
		public MonsterHunter_CharacterPortraitManager portraits;
		/// <summary>
		/// Vertical exit offset: it stays unchanged until LerpOff is called.
		/// </summary>
		LerpHandler_Float ExitLerper;

		public ShopGraphics(Hero hero)
		{
			shopenvironment = new ShopEnvironment();
			shopenvironment.SetUpForDiceSmasher(730.0f);
			portraits = new MonsterHunter_CharacterPortraitManager();
			portraits.SetUpMonsterHunterPortraits(hero, true, 730.0f);
			// Each interior type gets at most one portrait setup. Many types share
			// SetUpCosPlayCostumeShop, and any type not listed keeps only the base setup from the
			// line above.
			if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop)
			{
				portraits.SetUpRacoon();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice)
			{
				portraits.SetUpArchitect();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_QuestHouse)
			{
				portraits.SetUpQuestsGuy();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_Cinema)
			{
				portraits.SetUpCinemaGuy();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CosplayConventionCenter)
			{
				// The cosplay portrait depends on the static character choice in CosplayInfo as it
				// stands at construction.
				portraits.SetUpCosPlayGuy(PixelDice.ShopInterirors.CosPlayConventionHall.CosplayInfo.cosplaycharacterchoice);
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CostumeStore)
			{
				portraits.SetUpCosPlayCostumeShop();
				// Only the costume store and the cryo building also call SetMoreCentral.
				portraits.SetMoreCentral();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CryoBuilding)
			{
				portraits.SetUpCryoCostumeShop();
				portraits.SetMoreCentral();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_HallOfRecords)
			{
				portraits.SetUpCosPlayCostumeShop();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_JobCenter)
			{
				portraits.SetUpCosPlayCostumeShop();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_DyeShop)
			{
				portraits.SetUpCosPlayCostumeShop();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterPedia)
			{
				portraits.SetUpCosPlayCostumeShop();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PunkRockClub)
			{
				portraits.SetUpCosPlayCostumeShop();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_SaleCamp)
			{
				portraits.SetUpSaleCamp();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_GrowthChamber)
			{
				portraits.SetUpCosPlayCostumeShop();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_StickerMuseeum)
			{
				portraits.SetUpCosPlayCostumeShop();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_YardSale)
			{
				portraits.SetUpCosPlayCostumeShop();
			}
			else if (ShopInteriorManager.InteriorThatWillBeActivated == Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PoliceStation)
			{
				portraits.SetUpCosPlayCostumeShop();
			}
			// Created after the chain, so it exists whichever interior was chosen.
			ExitLerper = new LerpHandler_Float();
		}

		public void UpdateGraphice(float DeltaTime)
		{
			ExitLerper.UpdateLerpHandler(DeltaTime);
			shopenvironment.UpdateEnvironment(DeltaTime);
			portraits.UpdateMonsterHunterPortraits(DeltaTime);
		}

		public void LerpOff()
		{
			// Starts the exit lerp with (768, 0, 3). The resulting value is added to Y in the draw
			// method, not to X.
			ExitLerper.SetLerp(false, 768, 0, 3);
		}

		public void DrawShopGraphics(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset, Texture2D DungeonTiles)
		{
			// Portrait and environment get the same combined offset, so they never separate during
			// the exit.
			portraits.DrawMonsterHunterPortrait(pointspritebatchtoplayer, SpriteSheet, Offset + new Vector2(0, ExitLerper.Value));
			shopenvironment.DrawEnvironment(pointspritebatchtoplayer, DungeonTiles, Offset + new Vector2(0, ExitLerper.Value));
		}
	}
}
