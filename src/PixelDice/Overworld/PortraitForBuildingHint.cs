/*
 * A portrait for the building hint is chosen from the building's state and type, then slid
 * sideways by a float lerper whose value is added to a fixed location when drawn. The constructor
 * picks the sprite rect, anchors it at its bottom edge and starts the entry slide.
 * UpdatePortraitForBuildingHint must run each frame to move the slide, LerpOffScreen retargets it
 * for the exit, and ForceNewLerp restarts the entry. The rect lookup is a static switch that falls
 * back to the Teacher.
 */
using PixelDice.Overworld.MapPieceTypes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice.Overworld
{
    /// <summary>
    /// Shows the resident of a building, mirrored, at a scale of 12, sliding in from the right.
    /// </summary>
    class PortraitForBuildingHint : GameObject
    {
        /// <summary>
        /// Its Value is the horizontal offset added to vLocation.X at draw time, so it is the only
        /// thing that moves the portrait.
        /// </summary>
        LerpHandler_Float lerper;
        public PortraitForBuildingHint(bool BuildingIsBuilt, bool IsWaitingForReveal, MapPieceType piecetype)
        {
            // The lerper is created first so that it exists before any update or draw call;
            // nothing else in the constructor reads it.
            ForceNewLerp();
            // Setting a rect before the state check means every path reaches the origin maths
            // below with a valid rect.
            DrawRect = PixelDice.CharacterRectangles.Teacher;

            // Buildings that are neither built nor waiting show the Teacher instead of their
            // resident.
            if (IsWaitingForReveal || BuildingIsBuilt)
            {
                // The lookup can itself return the Teacher or a 1x1 rect, so this line does not
                // guarantee a resident is shown.
                DrawRect = GetBuildingToCharacterRectangle(piecetype);

                // This check runs after the lookup, so the mine's miner rect is replaced only
                // while the flag is set.
                if (piecetype == MapPieceType.Structure_HomeVillage_Mine)
                {
                    // The miner stays hidden behind the Teacher until that game flag changes.
                    if (Game1.Fature_MinerForUncutDiceHasBeenNotBeenFoundYet)
                    {
                        DrawRect = PixelDice.CharacterRectangles.Teacher;
                    }
                }
            }

            // The origin sits on the rect's bottom edge, so the portrait grows upward from
            // vLocation.Y whatever its height; for example, a 20-pixel-tall rect at scale 12
            // stands 240 units tall before the screen-ratio factor.
            DrawOrigin = new Vector2(0, DrawRect.Height);
            scale = 12;
            // This is the resting spot. With the lerp offset added, the entry starts at X 920 +
            // 512 = 1432 and the exit ends at 920 + 523 = 1443.
            vLocation = new Vector2(920f, 700f);
        }

        /// <summary>
        /// Replaces the lerper so the portrait slides in again from 512 to 0, even after an earlier
        /// slide.
        /// </summary>
        public void ForceNewLerp()
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 512f, 3);
        }

        /// <summary>
        /// Any type not listed falls back to the Teacher. Three types map to a 1x1 rect, so they
        /// show almost nothing.
        /// </summary>
        internal static Rectangle GetBuildingToCharacterRectangle(MapPieceType piecetype)
        {
            // The switch has no default case, so any type it does not match returns this Teacher
            // rect unchanged.
            Rectangle returnrect = CharacterRectangles.Teacher;

            switch (piecetype)
            {
                case MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    returnrect = CharacterRectangles.CaptureDiceGuy; break;
                case MapPieceType.Structure_HomeVillage_DiceBuildingShop:
                    returnrect = CharacterRectangles.DiceBuilder; break;
                case MapPieceType.Structure_HomeVillage_DicePlansShop:
                    returnrect = CharacterRectangles.DiceOlogistShopGuy; break;
                case MapPieceType.Structure_HomeVillage_DNAEnhanceShop:
                    returnrect = CharacterRectangles.Biologist; break;
                case MapPieceType.Structure_HomeVillage_EcoHouse:
                    // A few entries call methods instead of reading fields, so their rect is
                    // fetched anew each time this lookup runs.
                    returnrect = CharacterRectangles.GetActivistMRect(); break;
                case MapPieceType.Structure_HomeVillage_Mine:
                    returnrect = CharacterRectangles.MinerGuy; break;
                case MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse:
                    returnrect = CharacterRectangles.masseuse; break;
                case MapPieceType.Structure_HomeVillage_PoliceStation:
                    returnrect = CharacterRectangles.OfficerJoe; break;
                case MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:
                    returnrect = CharacterRectangles.GetDiceSmasherGuysRect(); break;
                case MapPieceType.Structure_HomeVillage_Itemsshop:
                    returnrect = CharacterRectangles.ItemsKid; break;
                case MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
                    returnrect = CharacterRectangles.ShopKeeperWife; break;
                case MapPieceType.Structure_HomeVillage_HuntersHouse:
                    returnrect = CharacterRectangles.MonsterHunter; break;
                case MapPieceType.Structure_HomeVillage_BargainHouse:
                    returnrect = CharacterRectangles.GetMonsterBargainsRectangle(); break;
                case MapPieceType.Structure_HomeVillage_QuestHouse:
                    returnrect = CharacterRectangles.QuestFreedomFighter; break;
                case MapPieceType.Structure_HomeVillage_doghouse:
                    returnrect = CharacterRectangles.TheInsuranceDog; break;
                case MapPieceType.Structure_HomeVillage_monsterpediabuilding:
                    returnrect = new Rectangle(0, 0, 1, 1); break;
                case MapPieceType.Structure_HomeVillage_hallofstickers:
                    returnrect = new Rectangle(0, 0, 1, 1); break;
                case MapPieceType.Structure_HomeVillage_cloudsavestation:
                    returnrect = new Rectangle(0, 0, 1, 1); break;
                case MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    returnrect = CharacterRectangles.Architect; break;
                case MapPieceType.Structure_HomeVillage_Cinema:
                    returnrect = CharacterRectangles.CinemaUsher; break;
                case MapPieceType.Structure_HomeVillage_CosplayConventionCenter:
                    returnrect = CharacterRectangles.ConventionGirl; break;
                case MapPieceType.Structure_HomeVillage_CostumeStore:
                    returnrect = CharacterRectangles.CostumeShopPerson(); break;
                case MapPieceType.Structure_HomeVillage_CryoBuilding:
                    returnrect = CharacterRectangles.CryoPerson; break;
                case MapPieceType.Structure_HomeVillage_HallOfRecords:
                    returnrect = CharacterRectangles.HallOfRecordsPerson; break;
                case MapPieceType.Structure_HomeVillage_JobCenter:
                    returnrect = CharacterRectangles.JobCenterPerson; break;
                case MapPieceType.Structure_HomeVillage_DyeShop:
                    returnrect = CharacterRectangles.DyeGuy; break;
                case MapPieceType.Structure_HomeVillage_MonsterPedia:
                    returnrect = CharacterRectangles.MonsterpediaPerson; break;
                case MapPieceType.Structure_HomeVillage_PunkRockClub:
                    returnrect = CharacterRectangles.PunkRockClubGuy; break;
                case MapPieceType.Structure_HomeVillage_SaleCamp:
                    returnrect = CharacterRectangles.GetLarryGoogleRect(); break;
                case MapPieceType.Structure_HomeVillage_GrowthChamber:
                    returnrect = CharacterRectangles.GrowthChamberGuy; break;
                case MapPieceType.Structure_HomeVillage_StickerMuseeum:
                    // The sticker museum reuses the Hall of Records person, so both buildings show
                    // the same portrait.
                    returnrect = CharacterRectangles.HallOfRecordsPerson; break;
                case MapPieceType.Structure_HomeVillage_YardSale:
                    returnrect = CharacterRectangles.YardSalePerson; break;
            }

            return returnrect;
        }

        public void UpdatePortraitForBuildingHint(float DeltaTime)
        {
            // Without this call each frame the offset never changes and the portrait stays 512
            // units to the right of its resting spot.
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void LerpOffScreen()
        {
            // The exit slide goes to 523, a little beyond the 512 entry start, so the portrait
            // ends fully off-screen.
            lerper.SetLerp(false, 523f, 0, 3);
        }

        /// <summary>
        /// Only X follows the lerp; Y stays at 700, and alpha and colour come from the inherited
        /// fAlpha and GetColour.
        /// </summary>
        public void DrawPortraitForBuildingHint(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            // The negative X scale flips the portrait, and the Y scale follows the screen ratio so
            // it is not stretched.
            Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(lerper.Value, 0), new Vector2(-scale, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0,
                                         true, DrawRect, fAlpha, GetColour());
        }
    }
}
