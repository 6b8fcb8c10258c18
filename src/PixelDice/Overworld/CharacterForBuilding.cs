/*
 * Places a shopkeeper-style character sprite, its ground shadow and a speech bubble on a village
 * building, positioned from the building's map piece. The constructor picks the sprite, the
 * character kind and a pixel offset from the piece type, then anchors the sprite's feet to the
 * building's lower edge. SetUpCharacterForBuildingBasedOnHintData reads the selected character's
 * hint data and the local player, then decides whether to fill the speech bubble and what number
 * to show. The owner is expected to call UpdateCharacterForBuilding every frame and
 * DrawCharacterForBuildinG to render. ResetHintData starts the bubble fading out.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld.MapPieceTypes;
using PixelDice.AutoHint;

namespace PixelDice.Overworld
{
    class CharacterForBuilding : GameObject
    {
        /// <summary>
        /// How far the sprite is raised above its shadow when drawn. It stays 0 unless
        /// SetUpHeroCharacter copies a flight height from the selected character.
        /// </summary>
        float FlightHeight;

        /// <summary>
        /// Chooses which hint branch runs in SetUpCharacterForBuildingBasedOnHintData. Piece types
        /// whose case does not assign it keep the enum's default value.
        /// </summary>
        NPCCharacterType charactertype;

        /// <summary>
        /// A separate object drawn from the overworld sheet under the character. Its position is
        /// set once in the constructor, and only its X is changed later, by SetUpHeroCharacter.
        /// </summary>
        GameObject Shadow;

        CharacterSpeechBubble speechbubble;

        /// <summary>
        /// When false, hint setup and drawing both return at once. UpdateCharacterForBuilding still
        /// advances the bubble either way.
        /// </summary>
        public bool CharacterIsActive;

        /// <summary>
        /// The offsets in the switch are in unscaled pixels relative to the piece's top-left. Only
        /// Y is scaled afterwards, so the order of the steps below matters.
        /// </summary>
        public CharacterForBuilding(bool BuildingIsBuit, MapPiece piece)
            : base()
        {

            vLocation = Vector2.Zero;
            // Fallback sprite for piece types the switch does not list; those also get a zero
            // offset.
            DrawRect = CharacterRectangles.ItemsKid;

            // Horizontal nudge applied only to the shadow. Only the item shop and the mine set it,
            // so every other character's shadow sits directly under its anchor point.
            Vector2 FlightOffsetForlying = Vector2.Zero;
            CharacterIsActive = false;
            // A character exists for every building piece, but only a built one shows it.
            if (BuildingIsBuit == true)
            {
                CharacterIsActive = true;
            }



            switch (piece.piecetype)
            {
                case MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    DrawRect = CharacterRectangles.CaptureDiceGuy;
                    charactertype = NPCCharacterType.CaptureDiceGuy;
                    vLocation += new Vector2(28, 0);
                    break;
                case MapPieceType.Structure_HomeVillage_DiceBuildingShop:
                    DrawRect = CharacterRectangles.DiceBuilder;
                    vLocation += new Vector2(30, 7);
                    charactertype = NPCCharacterType.DiceBuilder;
                    break;
                case MapPieceType.Structure_HomeVillage_EcoHouse:
                    DrawRect = CharacterRectangles.GetActivistMRect();

                    vLocation += new Vector2(13, 10);

                    charactertype = NPCCharacterType.EcoActivistGirl;
                    break;
                case MapPieceType.Structure_HomeVillage_DicePlansShop:
                    DrawRect = CharacterRectangles.DiceOlogistShopGuy;
                    vLocation += new Vector2(38, 10);
                    charactertype = NPCCharacterType.DiceOlogistShopGuy;
                    break;
                case MapPieceType.Structure_HomeVillage_HuntersHouse:
                    DrawRect = CharacterRectangles.MonsterHunter;
                    vLocation += new Vector2(42, 4);
                    charactertype = NPCCharacterType.MonsterHunter;
                    break;
                case MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:
                    DrawRect = CharacterRectangles.GetDiceSmasherGuysRect();

                    vLocation += new Vector2(8, -11);
                    charactertype = NPCCharacterType.DaceSmasherGuy;
                    break;
                case MapPieceType.Structure_HomeVillage_DNAEnhanceShop:
                    DrawRect = CharacterRectangles.Biologist;
                    vLocation += new Vector2(55, 4);
                    break;
                case MapPieceType.Structure_HomeVillage_inn:
                    vLocation += new Vector2(3, 8);
                    charactertype = NPCCharacterType.Hero;
                    DrawRect = CharacterRectangles.KingdomOfCourage;
                    break;
                case MapPieceType.Structure_HomeVillage_Itemsshop:
                    DrawRect = CharacterRectangles.ItemsKid;
                    vLocation += new Vector2(50,2);
                    FlightOffsetForlying = new Vector2(-1, 0);
                    charactertype = NPCCharacterType.ItemsKid;
                    break;
                case MapPieceType.Structure_HomeVillage_Mine:
                    DrawRect = CharacterRectangles.MinerGuy;
                    vLocation += new Vector2(55, -37);
                    FlightOffsetForlying = new Vector2(2, 0);
                    charactertype = NPCCharacterType.MinerGuy;
                    // The mine's character stays hidden while this game flag is set, even if the
                    // building is built.
                    if (Game1.Fature_MinerForUncutDiceHasBeenNotBeenFoundYet)
                    {
                        CharacterIsActive = false;
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_MonsterSelect:
                    vLocation += new Vector2(35,+5);
                    DrawRect = CharacterRectangles.Teacher;
                    break;
                case MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse:
                    DrawRect = CharacterRectangles.masseuse;
                    charactertype = NPCCharacterType.masseuse;
                    break;
                case MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
                    DrawRect = CharacterRectangles.ShopKeeperWife;
                    charactertype = NPCCharacterType.ShopKeeperWife;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    DrawRect = CharacterRectangles.Architect;
                    charactertype = NPCCharacterType.Architect;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_QuestHouse:
                    DrawRect = CharacterRectangles.QuestFreedomFighter;
                    charactertype = NPCCharacterType.QuestFreedomFighter;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_BargainHouse:
                    DrawRect = CharacterRectangles.GetMonsterBargainsRectangle();
                    charactertype = NPCCharacterType.MonsterBargainGirl;
                    vLocation += new Vector2(55, 3);
                    break;                   
                case MapPieceType.Structure_HomeVillage_Cinema:
                    DrawRect = CharacterRectangles.CinemaUsher;
                    charactertype = NPCCharacterType.CinemaPerson;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_CosplayConventionCenter:
                    DrawRect = CharacterRectangles.ConventionGirl;
                    charactertype = NPCCharacterType.ConventionGirl;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_CostumeStore:
                    DrawRect = CharacterRectangles.CostumeShopPerson();
                    charactertype = NPCCharacterType.CostumeShopPerson;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_CryoBuilding:
                    DrawRect = CharacterRectangles.CryoPerson;
                    charactertype = NPCCharacterType.CryoPerson;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_HallOfRecords:
                    DrawRect = CharacterRectangles.HallOfRecordsPerson;
                    charactertype = NPCCharacterType.HallOfRecordsPerson;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_JobCenter:
                    DrawRect = CharacterRectangles.JobCenterPerson;
                    charactertype = NPCCharacterType.JobCenterPerson;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_DyeShop:
                    DrawRect = CharacterRectangles.DyeGuy;
                    charactertype = NPCCharacterType.DyeGuy;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_MonsterPedia:
                    DrawRect =CharacterRectangles.MonsterpediaPerson;
                    charactertype = NPCCharacterType.MonsterpediaPerson;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_PunkRockClub:
                    DrawRect = CharacterRectangles.PunkRockClubGuy;
                    charactertype = NPCCharacterType.PunkRockClubGuy;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_SaleCamp:
                    DrawRect = CharacterRectangles.GetLarryGoogleRect();
                    charactertype = NPCCharacterType.LarryFromGoogle;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_GrowthChamber:
                    DrawRect = CharacterRectangles.GrowthChamberGuy;
                    charactertype = NPCCharacterType.GrowthChamberGuy;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_StickerMuseeum:
                    DrawRect = CharacterRectangles.StickerMuseeumPerson;
                    charactertype = NPCCharacterType.StickerMuseeumPerson;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_YardSale:
                    DrawRect = CharacterRectangles.YardSalePerson;
                    charactertype = NPCCharacterType.YardSalePerson;
                    vLocation += new Vector2(55, 3);
                    break;
                case MapPieceType.Structure_HomeVillage_PoliceStation:
                    DrawRect = CharacterRectangles.OfficerJoe;
                    charactertype = NPCCharacterType.OfficerJoe;
                    vLocation += new Vector2(55, 3);
                    break;
            }


            // Scale only the vertical offset by the screen ratio before adding the piece position.
            // For example, the item shop's (50, 2) with a Y multiplier of 1.5 becomes (50, 3).
            vLocation.Y *= Game1.ScreenRatioUpwardsMultiplier.Y;

            // Continuing the example, a piece at (100, 200) gives (150, 203).
            vLocation += piece.vLocation;
            // Move the anchor down by the building's scaled height so the character stands at the
            // building's base. A 40-pixel-high piece at multiplier 1.5 adds 60, giving (150, 263).
            vLocation.Y += piece.DrawRect.Height * Game1.ScreenRatioUpwardsMultiplier.Y;

          

            SetDrawOriginToCentre();

            // With the origin's Y at the full sprite height, vLocation marks the sprite's bottom
            // centre (its feet), so sprites of any height line up on the same ground line.
            DrawOrigin.Y = DrawRect.Height;




            Shadow = new GameObject();
            Shadow.scale = 1;
            // A fixed shadow sprite centred on its own rectangle, so the shadow is centred on the
            // character's feet.
            Shadow.DrawRect = new Rectangle(0, 97, 15, 7);
            Shadow.SetDrawOriginToCentre();
            Shadow.vLocation = vLocation + FlightOffsetForlying;


            // Must come last: the bubble reads this character's final vLocation and DrawRect to
            // place itself above the head.
            speechbubble = new CharacterSpeechBubble(this);

           
        }

        /// <summary>
        /// Starts the bubble fading out. It does not clear the bubble's contents; a later Activate
        /// replaces them.
        /// </summary>
        public void ResetHintData()
        {
            speechbubble.Deactivate();
        }
        
        
        /// <summary>
        /// Each branch calls speechbubble.Activate only when its condition holds. A character whose
        /// condition now fails keeps whatever bubble state it already had until ResetHintData runs.
        /// Character kinds that are not listed get no bubble at all.
        /// </summary>
        public void SetUpCharacterForBuildingBasedOnHintData(CharacterHintData autohintforthecurrentlyselectedCharacter, Player localplayer)
        {
            if (CharacterIsActive == false)
            {
                return;
            }

            switch (charactertype)
            {
                case NPCCharacterType.CaptureDiceGuy:
                    // Shows the smaller of shards held and empty capture-dice slots. For example,
                    // 5 shards and 3 empty slots give "x3".
                    if (autohintforthecurrentlyselectedCharacter.TotalShardsheldbyplayer > 0 && autohintforthecurrentlyselectedCharacter.CaptureDiceEmptySlots > 0)
                    {
                        speechbubble.Activate(charactertype, Math.Min(autohintforthecurrentlyselectedCharacter.TotalShardsheldbyplayer,autohintforthecurrentlyselectedCharacter.CaptureDiceEmptySlots),autohintforthecurrentlyselectedCharacter);
                    }
                    break;

                case NPCCharacterType.DaceSmasherGuy:

                    // Requires shards, empty capture slots and at least one uncut die; the number
                    // shown is the player's uncut dice count.
                    if (autohintforthecurrentlyselectedCharacter.TotalShardsheldbyplayer > 0 && autohintforthecurrentlyselectedCharacter.CaptureDiceEmptySlots > 0 && localplayer.UncutDiceCount>0)
                    {
                        speechbubble.Activate(charactertype, localplayer.UncutDiceCount, autohintforthecurrentlyselectedCharacter);
                    }
                    break;
                case NPCCharacterType.DiceBuilder:
                    if (autohintforthecurrentlyselectedCharacter.DIceThatCanBeBuiltWithExistingShards > 0)
                    {
                        speechbubble.Activate(charactertype, autohintforthecurrentlyselectedCharacter.DIceThatCanBeBuiltWithExistingShards, autohintforthecurrentlyselectedCharacter);
                    }
                    break;
                case NPCCharacterType.DiceOlogistShopGuy:
                    if (autohintforthecurrentlyselectedCharacter.DicePlansAvailableToBuy > 0)
                    {
                        speechbubble.Activate(charactertype, autohintforthecurrentlyselectedCharacter.DicePlansAvailableToBuy, autohintforthecurrentlyselectedCharacter);
                    }
                    break;
                case NPCCharacterType.EcoActivistGirl:
                    // Only offered while a hero, not a monster, is being customised. Activate then
                    // adds its own check on empty monster slots.
                    if(Game1.HeroSelectedForCustomizationRatherThanMonster)
                    speechbubble.Activate(charactertype, 0, autohintforthecurrentlyselectedCharacter);
                    break;
                case NPCCharacterType.ItemsKid:
                    // Always passed to Activate; whether anything appears depends on the item-slot
                    // checks inside Activate.
                    speechbubble.Activate(charactertype, 0, autohintforthecurrentlyselectedCharacter);
                    break;
                case NPCCharacterType.MinerGuy:
                    // The miner prompts while the player holds fewer than 10 uncut dice; 9 shows
                    // the bubble, 10 does not.
                    if (localplayer.UncutDiceCount < 10)
                    {
                        speechbubble.Activate(charactertype, 0, autohintforthecurrentlyselectedCharacter);
                    }
                    break;
                case NPCCharacterType.ShopKeeperWife:
                    // Activate counts which of three upgrade conditions hold and builds the bubble
                    // only if at least one does.
                    speechbubble.Activate(charactertype, 0, autohintforthecurrentlyselectedCharacter);
                    break;
                case NPCCharacterType.Hero:
                    // The inn character gets no bubble; it instead takes on the look of the
                    // selected character.
                    SetUpHeroCharacter(autohintforthecurrentlyselectedCharacter);
                    break;
            }
        }



        /// <summary>
        /// Replaces the sprite with the selected character's own rectangle, so the inn shows
        /// whoever is currently selected.
        /// </summary>
        void SetUpHeroCharacter(CharacterHintData autohintforthecurrentlyselectedCharacter)
        {
            DrawRect = autohintforthecurrentlyselectedCharacter.Character.DrawRect;
            SetDrawOriginToCentre();
            // Recomputes the origin exactly as the constructor does, so a taller or shorter sprite
            // still stands on the same ground point.
            DrawOrigin.Y = DrawRect.Height;

            //customise the shadow a tad
            Shadow.vLocation.X = vLocation.X;

            // A non-zero height lifts the sprite when drawn while the shadow stays on the ground.
            // The line above drops the constructor's shadow X nudge and puts the shadow straight
            // under the character.
            FlightHeight = autohintforthecurrentlyselectedCharacter.Character.FlightHeight;

            if (autohintforthecurrentlyselectedCharacter.Character is Hero)
            {
                Hero heroicharacter = autohintforthecurrentlyselectedCharacter.Character as Hero;

                // Template index 0 gets an extra 7-pixel shift of the shadow to the left.
                if (heroicharacter.TemplateCharacterArrayIndexID == 0)
                {
                    Shadow.vLocation.X -= 7;
                }
            }
        }
        
        /// <summary>
        /// Runs whether or not the character is active, so a fade-out started by ResetHintData
        /// keeps progressing.
        /// </summary>
        public void UpdateCharacterForBuilding(float DeltaTime)
        {
            speechbubble.UpdateSpeechBubble(DeltaTime);
        }

        public void DrawCharacterForBuildinG(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 OffsetInWorldSpace, Texture2D OverWorldSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont)
        {
            if (CharacterIsActive == false)
            {
                return;
            }
            // The shadow goes into the batch first, so the character drawn next covers it.
            Shadow.WorldOffsetDraw(pointspritebatch, OverWorldSheet, Shadow.vLocation + OffsetInWorldSpace, 1f, 0f, true);

            // Subtracting FlightHeight from Y raises the sprite on screen by that amount.
            WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation + OffsetInWorldSpace + new Vector2(0, -FlightHeight), 1f, 0f, true);

            
            // The bubble uses the separate top-layer batch passed in, not the batch the character
            // and shadow use.
            speechbubble.DrawSpeechBubble(OffsetInWorldSpace, pointspritebatchtoplayer,OverWorldSheet,SpriteSheet,GameFont);


           
        }


        public void DrawTopLevelElementsForCharacter(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 OffsetInWorldSpace, Texture2D OverWorldSheet)
        {

        }


    }
}
