/*
 * Runs one overworld building piece from setup to tap handling. At setup it decides whether the
 * building counts as built, whether it may be revealed, and whether it is waiting for architect
 * materials. It then swaps the piece's rectangles for unbuilt or scaffold frames. Each frame,
 * UpdateBuilding passes mobile taps through tutorial rules and a random roll, and each tap ends as
 * nothing, a hint dialogue or an activation. Activation goes through AttemptToActivateBuilding,
 * which dispatches by piece type to a menu state, an overlay or an interior via Game1 and other
 * static state. The static canPlaySound flag and the static character field are shared by every
 * instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.Overworld.MapPieceTypes.Building
{
    class BuildingManager
    {
        /// <summary>
        /// Created only on mobile. UpdateBuilding reads it only inside its mobile branch, so on
        /// other platforms it stays null and is never touched.
        /// </summary>
        MobileBuilding mobilebuilding;
        /// <summary>
        /// Null for piece types without a component, so both UpdateBuilding and
        /// DrawBuildingComponents check for null before using it.
        /// </summary>
        BuildingComponent buildingcomponent;
        /// <summary>
        /// Static, so every BuildingManager shares it and it holds only the character from the most
        /// recent SetUpNewShopKeeper call.
        /// </summary>
        private static CharacterForBuilding characterforbuilding;
        /// <summary>
        /// True once the player's construction level for this type reaches the type's minimum, as
        /// computed by IsThisBuildingVisuallyLocked.
        /// </summary>
        public bool BuildingIsBuilt;
        /// <summary>
        /// Filled from the IsReadyForUnlock output, so it is true when the building is not yet
        /// built but nothing blocks its reveal. When it is true, SetUpBuildingState creates a
        /// ReadyToBuildTool.
        /// </summary>
        public bool IsWaitingForReveal;
        /// <summary>
        /// True when the level is still below a minimum above 1 and the architect already has this
        /// building ready.
        /// </summary>
        public bool IsWaitingToBeBuiltUsingBuildingMaterials;

        /// <summary>
        /// Only exists for pieces waiting for reveal. Update and draw check it for null.
        /// </summary>
        ReadyToBuildTool buildtool;

        /// <summary>
        /// Shared by all buildings. UpdateBuilding resets it to true at the start of each call, and
        /// tutorial rules may then clear it for the current piece.
        /// </summary>
        public static bool canPlaySound;

        /// <summary>
        /// The starting values of BuildingIsBuilt and IsWaitingForReveal are overwritten by
        /// SetUpBuildingState. The shopkeeper is created last so it receives the computed built
        /// flag rather than the placeholder true.
        /// </summary>
        public BuildingManager(MapPiece mappiece)
        {

            if (Game1.Platform_IsMobile)
            {
                this.mobilebuilding = new MobileBuilding(mappiece);
                

            }
            BuildingIsBuilt = true;
            // Only some piece types carry a component; for the others the field stays null.
            if (BuildingComponent.DoesThisBuildinghaveAComponent(mappiece.piecetype))
            {
                this.buildingcomponent = new BuildingComponent(mappiece);
            }
            IsWaitingForReveal = false;
            SetUpBuildingState(mappiece);

            SetUpNewShopKeeper(mappiece);
        }

        /// <summary>
        /// Builds the building's character from the current BuildingIsBuilt and appends it to
        /// OverWorldCharacterManager's shared list. Calling this again adds another character
        /// rather than replacing the first one.
        /// </summary>
        public void SetUpNewShopKeeper(MapPiece mappiece)
        {
            characterforbuilding = new CharacterForBuilding(BuildingIsBuilt, mappiece);
           

            OverWorldCharacterManager.charactersforbuilding.Add(characterforbuilding);

        }

        /// <summary>
        /// Returns true when the construction level has reached the type's minimum, and the caller
        /// treats that as built. Both out values are reset at the top, so nothing from an earlier
        /// call survives.
        /// </summary>
        internal static bool IsThisBuildingVisuallyLocked(MapPieceType piecetype, out bool IsReadyForUnlock, out bool IsWaitingToBeBuiltUsingBuildingMaterials)
        {
            bool returntrue = false;
            IsWaitingToBeBuiltUsingBuildingMaterials = false;
            IsReadyForUnlock = true;
            
            
            // Example: minimum 3 with stored level 3 counts as built, so the method returns true
            // and clears IsReadyForUnlock.
            if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
            {
                returntrue = true;
                IsReadyForUnlock = false;
            }
            else
            {
                // An unbuilt type with a minimum above 1 depends on the architect. If the
                // architect has it ready, it waits for materials and stays unlockable; otherwise
                // it is not unlockable yet. Example: minimum 3, level 1, architect ready returns
                // false, with IsReadyForUnlock true and waiting true. A type with minimum 1 or
                // less keeps IsReadyForUnlock true.
                if (BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype) > 1)
                {
                    if (Architect_BuildingAvailable.IsThisBuildingReadyToBuildFromTheArchitect(piecetype))
                    {
                        IsWaitingToBeBuiltUsingBuildingMaterials = true;
                    }
                    else
                    {
                        IsReadyForUnlock = false;
                    }
                }
            }
            // These feature and progress gates run for every type after the level check. They can
            // only clear IsReadyForUnlock and never touch the return value, so a built building
            // stays built even when its feature flag is on.
            switch (piecetype)
            {

                
                case MapPieceType.Structure_HomeVillage_EcoHouse:
                    if (Game1.Feature_MonsterFreedom_releasesystemDisabled)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_DNAEnhanceShop:
                    if (Game1.Feature_Enhance_FuseDisabled)
                    {
                        IsReadyForUnlock =  false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:
                    if (Game1.Feature_Customization_DiceSmasherDisabled)
                    {

                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    if (Game1.Feature_Customization_CaptureDiceDisabled)
                    {

                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
                    if (Game1.Feature_TrainShopIsDisabled)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_HuntersHouse:
                    if (Game1.MonsterHunterBuildingDisabled)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_DiceBuildingShop:
                    if (Game1.Feature_Customization_DiceCustomizationDisabled)
                    {

                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_DicePlansShop:
                    if (Game1.Feature_Customization_DiceCustomizationDisabled)
                    {
                        IsReadyForUnlock =  false;
                    }
                    break;


                case MapPieceType.Structure_HomeVillage_MonsterSelect:
                    // The monster pen stays unrevealable until at least one level in area index 0
                    // is completed.
                    if (Player.CompletedLevelsPerArea[0] < 1)
                    {
                            IsReadyForUnlock =  false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_Itemsshop:
                    if (Game1.Feature_Customization_ItemCustomiation_Disabled)
                    {
                        IsReadyForUnlock = false;
                    }

                    break;

                case MapPieceType.Structure_HomeVillage_Mine:
                    if (Game1.Fature_MinerForUncutDiceHasBeenNotBeenFoundYet)
                    {
                        IsReadyForUnlock = false;
                    }

                    break;

                    
                case MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    // Both conditions must hold to block the office. Area 3 at 1 with area 2 at 3
                    // blocks it; area 2 at 4 lets it through.
                    if (Player.UnlockedLevelsPerArea[3] <= 1 && Player.UnlockedLevelsPerArea[2]<=3)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;



                default:
                    break;
                    

            }

            return returntrue;
        }


        /// <summary>
        /// Recomputes all three state flags from saved progress. It applies the unbuilt frames when
        /// the level falls short, and creates the build tool for revealable pieces.
        /// </summary>
        public void SetUpBuildingState(MapPiece mappiece)
        {
            // The return value becomes BuildingIsBuilt, and the IsReadyForUnlock result lands in
            // IsWaitingForReveal.
            this.BuildingIsBuilt = IsThisBuildingVisuallyLocked(mappiece.piecetype, out this.IsWaitingForReveal, out this.IsWaitingToBeBuiltUsingBuildingMaterials);
            if (!this.BuildingIsBuilt)
            {
                SetMapPieceToUnbuiltState(mappiece);
                
            }
            // Only revealable pieces get a ReadyToBuildTool. Built pieces and blocked pieces have
            // none.
            if (IsWaitingForReveal)
            {
                this.buildtool = new ReadyToBuildTool(mappiece.piecetype);
            }




        }

        /// <summary>
        /// Hands the rectangles back to the piece's own SetUpPieceRectangles, the counterpart of
        /// the hard-coded unbuilt frames below.
        /// </summary>
        internal static void SetBuildingToFullyBuilt(MapPiece mappiece)
        {
            mappiece.SetUpPieceRectangles();
            

        }


        /// <summary>
        /// Replaces the piece's rectangles with unbuilt frames for the listed types, then layers
        /// construction-stage frames on top for types whose minimum is above 1. Each listed case
        /// writes PieceElements[0], so those types need at least one element. Types without a case
        /// keep their rectangles.
        /// </summary>
        internal static void SetMapPieceToUnbuiltState(MapPiece mappiece)
        {
            switch (mappiece.piecetype)
            {
                case MapPieceType.Structure_HomeVillage_DNAEnhanceShop:

                    // The element strip sits directly above the main frame, since 208 + 16 = 224;
                    // only the element's Y changes and its X and size are kept.
                    mappiece.DrawRect = new Rectangle(0, 224, 58, 64);
                    mappiece.PieceElements[0].DrawRect.Y = 208;
                    break;
                    
                case MapPieceType.Structure_HomeVillage_EcoHouse:

                    // The eco house only swaps its main frame; its elements keep their rectangles.
                    mappiece.DrawRect = new Rectangle(645, 218, 77, 70);
                    break;

                case MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    // Only X, Y and width change here. The main height and the element's width and
                    // height stay as the piece set them.
                    mappiece.DrawRect.Y = 224;
                    mappiece.DrawRect.X = 177;
                    mappiece.DrawRect.Width = 76;
                    mappiece.PieceElements[0].DrawRect.X = 177;
                    mappiece.PieceElements[0].DrawRect.Y = 208;
                    break;

                case MapPieceType.Structure_HomeVillage_DiceBuildingShop:

                    mappiece.DrawRect = new Rectangle(59, 224, 58, 64);
                    mappiece.PieceElements[0].DrawRect = new Rectangle(59, 208, 58, 16);
                    break;

                case MapPieceType.Structure_HomeVillage_DicePlansShop:

                    mappiece.DrawRect = new Rectangle(118, 224, 57, 64);
                    mappiece.PieceElements[0].DrawRect = new Rectangle(118, 208, 57, 16);
                    break;

                case MapPieceType.Structure_HomeVillage_MonsterSelect:

                    mappiece.DrawRect = new Rectangle(435, 224, 63, 64);
                    mappiece.PieceElements[0].DrawRect = new Rectangle(435, 208, 63, 16);
                    break;

                case MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:

                    // The dice smasher frame is larger, at 145 wide. Its 48-high element starts at
                    // Y 209 and ends at 257, where the main frame begins.
                    mappiece.DrawRect = new Rectangle(499, 257, 145, 64);
                    mappiece.PieceElements[0].DrawRect =new Rectangle(499, 209, 145, 48);
                    break;

                case MapPieceType.Structure_HomeVillage_HuntersHouse:

                    // The hunter's house element is only 9 high, running from 215 to 224.
                    mappiece.DrawRect = new Rectangle(723, 224, 59, 64);
                    mappiece.PieceElements[0].DrawRect = new Rectangle(723, 215, 59, 9);
                    break;

                case MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:

                    mappiece.DrawRect = new Rectangle(313, 224, 62, 64);

                    mappiece.PieceElements[0].DrawRect = new Rectangle(313, 208, 62, 16);
                    break;

                case MapPieceType.Structure_HomeVillage_Itemsshop:

                    mappiece.DrawRect = new Rectangle(254, 224, 58, 66);
                    mappiece.PieceElements[0].DrawRect = new Rectangle(254, 208, 58, 16);
                    break;

                case MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    // The architect's office uses a lower sheet row: a 24-high element from 296
                    // meets the main frame at 320.
                    mappiece.DrawRect = new Rectangle(352, 320, 59, 64);
                    mappiece.PieceElements[0].DrawRect = new Rectangle(352, 296, 59, 24);

                    break;

              
                 default:
                    break;
            }

            // Runs after the switch, so for these types the stage frames or the 1x1 rectangles
            // override the unbuilt frames set above.
            if (BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(mappiece.piecetype) > 1)
            {
                int constructionlevel = Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(mappiece.piecetype)];
                SetBuildingUnderConstruction(constructionlevel, mappiece, mappiece.piecetype);
            }
        }

        /// <summary>
        /// For architect types that are not ready, it shrinks both rectangles to 1x1 at the sheet
        /// origin. For ready types, it picks a scaffold frame by BuildLevel 0, 1 or 2. Any other
        /// level leaves the rectangles as they were.
        /// </summary>
        internal static void SetBuildingUnderConstruction(int BuildLevel, MapPiece mappiece, MapPieceType piecetype)
        {
            // Returns before any rectangle change, so non-architect types keep the unbuilt frames
            // from SetMapPieceToUnbuiltState.
            if (!Architect_BuildingAvailable.DoesThisBuildingRequireTheArchitectToBuild(piecetype))
            {
                return;
            }
            if (!Architect_BuildingAvailable.IsThisBuildingReadyToBuildFromTheArchitect(piecetype))
            {
                mappiece.DrawRect = new Rectangle(0,0,1,1);
                mappiece.PieceElements[0].DrawRect = new Rectangle(0, 0, 1, 1);
            }
            else
            {


                if (BuildLevel == 0)
                {
                    // This reads the old width before DrawRect is replaced. It reduces
                    // DrawOrigin.X by half the width difference to centre the narrower frame; a
                    // 58-wide shop at level 0 gives (58 - 50) * 0.5 = 4. The change is relative,
                    // so each call shifts the origin again.
                    mappiece.DrawOrigin.X -= (mappiece.DrawRect.Width - 50) * 0.5f;
                    mappiece.PieceElements[0].DrawOrigin.X = mappiece.DrawOrigin.X;
                    // Elements share the main origin on X and use Y 11, matching the 11-high
                    // scaffold top strip that ends at 332, where the main frame starts.
                    mappiece.PieceElements[0].DrawOrigin.Y = 11;
                    mappiece.DrawRect = new Rectangle(593, 332, 50, 51);
                    mappiece.PieceElements[0].DrawRect = new Rectangle(593, 321, 50, 11);
                }
                else if (BuildLevel == 1)
                {
                    // Same centring for the 55-wide stage: a 63-wide frame gives (63 - 55) * 0.5 =
                    // 4.
                    mappiece.DrawOrigin.X -= (mappiece.DrawRect.Width - 55) * 0.5f;
                    mappiece.PieceElements[0].DrawOrigin.X = mappiece.DrawOrigin.X;
                    mappiece.PieceElements[0].DrawOrigin.Y = 11;
                    mappiece.DrawRect = new Rectangle(537, 332, 55, 52);
                    mappiece.PieceElements[0].DrawRect = new Rectangle(537, 321, 55, 11);
                }
                else if (BuildLevel == 2)
                {
                    // For the 62-wide stage, a 58-wide frame gives (58 - 62) * 0.5 = -2, so the
                    // origin grows by 2.
                    mappiece.DrawOrigin.X -= (mappiece.DrawRect.Width - 62) * 0.5f;
                    mappiece.PieceElements[0].DrawOrigin.X = mappiece.DrawOrigin.X;
                    mappiece.PieceElements[0].DrawOrigin.Y = 11;
                    mappiece.DrawRect = new Rectangle(473, 332, 62, 52);
                    mappiece.PieceElements[0].DrawRect = new Rectangle(473, 321, 62, 11);

                }
            }
        }
        /// <summary>
        /// Acts only in three tutorial steps. In those steps it allows the sound just for the
        /// step's target building and blocks it for every other piece. Outside them, canPlaySound
        /// keeps whatever UpdateBuilding set.
        /// </summary>
        public void CheckWhetherCanPlaySound(MapPiece piece)
        {
            if (Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding)
            {
                if (piece.piecetype == MapPieceType.Structure_HomeVillage_MonsterSelect)
                {
                    canPlaySound = true;
                }
                else
                {
                    canPlaySound = false;
                }
            }
            else if (Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
            {
                if (piece.piecetype == MapPieceType.Structure_HomeVillage_MonsterSelect)
                {
                    canPlaySound = true;
                }
                else
                {
                    canPlaySound = false;
                }
            }
            else if (Game1.tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse)
            {
                if (piece.piecetype == MapPieceType.Structure_HomeVillage_EcoHouse)
                {
                    canPlaySound = true;
                }
                else
                {
                    canPlaySound = false;
                }
            }
        }
        /// <summary>
        /// Per-frame handler. On mobile, a tap on this piece becomes nothing, a hint or an
        /// activation, and the hint path always clears activation for that frame. Component and
        /// build-tool updates run on every platform afterwards.
        /// </summary>
        public void UpdateBuilding(Vector2[] ReleaseTapArray, float DeltaTime , MapPiece piece, Vector2 OffsetInWorldSpace, Player localplayer, 
            SpriteFont GameFont, int SelectedLocalPlayerID)
        {
            // Reset every frame because the flag is static and shared between pieces.
            // CheckWhetherCanPlaySound may clear it again for this piece.
            BuildingManager.canPlaySound = true;
            bool ButtonWasTappedFree = false;
            if (Game1.Platform_IsMobile)
            {
                // During the eco-house build tutorial, only the eco house has its taps checked and
                // every other piece ignores input.
                if (Game1.tutorialmode != ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse || piece.piecetype == MapPieceType.Structure_HomeVillage_EcoHouse)
                {
                   
                    
                        ButtonWasTappedFree = mobilebuilding.UpdateMobileBuilding(ReleaseTapArray, piece, OffsetInWorldSpace);
                    
                   
                    
                }


                // Marks that the tap should show a hint rather than open the building.
                bool UpdateDebugFree = false;
                if (ButtonWasTappedFree)
                {
                    ButtonWasTappedFree = true;
                }
                // Sound gating only applies in tutorial modes; otherwise the reset to true above
                // stands.
                if (Game1.tutorialmode != ActiveTutorialMode.None)
                {
                    this.CheckWhetherCanPlaySound(piece);
                }
                    
                // The navigate sound plays for any accepted tap, before it is decided whether the
                // tap becomes a hint or an activation.
                if (ButtonWasTappedFree && BuildingManager.canPlaySound)
                {

                    
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);

                }

                bool RandomMessage = false;
                // Tapping a building that is not yet built always asks for a hint.
                if (ButtonWasTappedFree && !BuildingIsBuilt)
                {
                    UpdateDebugFree = true;
                }

                // A built building may still answer a tap with a random dialogue instead of
                // opening.
                if (ButtonWasTappedFree && BuildingIsBuilt)
                {
                    bool forcedTriggerOnSpecialBuilding = false;
                    
                    // While the miner flag is set the mine always takes the dialogue path, and the
                    // bargain house always does.
                    if (piece.piecetype == MapPieceType.Structure_HomeVillage_Mine && Game1.Fature_MinerForUncutDiceHasBeenNotBeenFoundYet)
                    {
                        forcedTriggerOnSpecialBuilding = true;
                    }

                    if (piece.piecetype == MapPieceType.Structure_HomeVillage_BargainHouse)
                    {
                        forcedTriggerOnSpecialBuilding = true;
                    }

                    // Next(0, 6) yields 0 to 5, so 0, 1 and 2 give a 3-in-6 chance of dialogue
                    // instead of opening. The forced types always get it.
                    if (Game1.Rnd.Next(0, 6) < 3 || forcedTriggerOnSpecialBuilding)
                    {
                        RandomMessage = true;
                        UpdateDebugFree = true;
                        ButtonWasTappedFree = false;
                    }

                    // These four types undo the roll and always open directly. The check must stay
                    // after the roll for that to work.
                    if (piece.piecetype == MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse ||
                        piece.piecetype == MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop ||
                        piece.piecetype == MapPieceType.Structure_HomeVillage_MonsterSelect ||
                        piece.piecetype == MapPieceType.Structure_HomeVillage_Itemsshop)
                    {// dont force
                        RandomMessage = false;
                        UpdateDebugFree = false;
                        ButtonWasTappedFree = true;
                    }

                }

                // In the monster-pen tutorial step, only the pen can be activated and no hint is
                // shown.
                if (Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
                {
                    if (piece.piecetype != MapPieceType.Structure_HomeVillage_MonsterSelect)
                    {
                        ButtonWasTappedFree = false;
                    }
                    UpdateDebugFree = false;
                }

                // TUTORIAL PARTS: Disable the activatingbuildingHint for certain cases.
                if (UpdateDebugFree)
                {// learn about the monster pen
                    // In the town-reveal steps, a hint is allowed only for the monster pen and
                    // only while its construction level is still 0.
                    if (Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView)
                    {
                        if (piece.piecetype != MapPieceType.Structure_HomeVillage_MonsterSelect)
                        {
                            UpdateDebugFree = false;
                        }
                        if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_MonsterSelect)] != 0)
                        {
                            UpdateDebugFree = false;
                        }

                    }

                    if (Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
                    {
                        UpdateDebugFree = false;
                    }

                    // Once this path is entered the tap never activates the building, even when
                    // the hint itself was suppressed.
                    ButtonWasTappedFree = false;

                    if (UpdateDebugFree)
                    {
                        ActivateBuildingHint(piece, GameFont, localplayer, RandomMessage);
                    }
                }
                        // Until two levels in area index 0 are completed, taps never open any
                        // building. A hint may still have been shown above.
                        if(Player.CompletedLevelsPerArea[0] <2)
                        {
                            ButtonWasTappedFree = false;
                        }


                        // tutorial mode
                        if (Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen && piece.piecetype != MapPieceType.Structure_HomeVillage_MonsterSelect)
                        {
                            ButtonWasTappedFree = false;
                            UpdateDebugFree = false;
                        }
                
            }

            // Runs on every platform, whether or not anything was tapped.
            if (buildingcomponent != null)
            {
                buildingcomponent.UpdateBuildingComponent(DeltaTime, piece);

            }
            // Reached only when every filter above kept the tap. Off mobile the flag stays false,
            // so activation here comes only from the mobile path.
            if (ButtonWasTappedFree)
            {
                AttemptToActivateBuilding(piece, localplayer, GameFont, SelectedLocalPlayerID);
            }
            // The flag is public and can be set without a tool existing, so the null check guards
            // the update.
            if (this.IsWaitingForReveal)
            {
                if (this.buildtool != null)
                buildtool.UpdateBuildTool(DeltaTime);

            }
            




        }

        /// <summary>
        /// Components are drawn with pointspritebatch and SpriteSheet. The build tool uses
        /// spritebatchtoplayer and the overworld sheet, positioned with the piece's centre offset
        /// and scale.
        /// </summary>
        public void DrawBuildingComponents(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 PieceLocationPlusOffetInWorldSpace, Texture2D OverWorldSheet, 
            MapPiece piece, SpriteBatch spritebatchtoplayer, SpriteFont GameFont)
        {
            if (buildingcomponent != null)
            {
                buildingcomponent.DrawBuildingComponent(pointspritebatch, SpriteSheet, PieceLocationPlusOffetInWorldSpace, GameFont, spritebatchtoplayer);

            }
            if (this.IsWaitingForReveal)
            {
                if (this.buildtool != null)
                {
                    this.buildtool.DrawBuildTool(spritebatchtoplayer, OverWorldSheet, PieceLocationPlusOffetInWorldSpace, 
                        piece.OffsetToCenter, piece.scale);
                }
            }
        }

        /// <summary>
        /// Architect types that the architect has not made ready get no hint; these are the pieces
        /// SetBuildingUnderConstruction shrank to 1x1. Otherwise the hint manager receives this
        /// manager and the piece, with IsRandomDialogue passed through.
        /// </summary>
        public void ActivateBuildingHint(MapPiece piece, SpriteFont GameFont, Player localplayer, bool IsRandomDialogue)
        {
            bool WorldOverlayIsActive = true;

                if (Architect_BuildingAvailable.DoesThisBuildingRequireTheArchitectToBuild(piece.piecetype) && !Architect_BuildingAvailable.IsThisBuildingReadyToBuildFromTheArchitect(piece.piecetype))
                {
                    WorldOverlayIsActive = false;
                }
                if (WorldOverlayIsActive == true)
                {
                    OverworldManager.overworldhintmanager.ActivateNewOverWorldHintManager(this, piece,
                    GameFont, localplayer, IsRandomDialogue);
                }
           



        }


        /// <summary>
        /// Activates only when no overlay is open and the purchase viewer is closed, so a tap never
        /// opens a building on top of another overlay.
        /// </summary>
        public void AttemptToActivateBuilding(MapPiece piece, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
        {

            if (Game1.overlaymode == OverlayMode.None)
            {
                if (IAP_OverLayController.IAPViewerActive == false)
                {

                    ActivateBuilingShortcutByPieceType(piece.piecetype, localplayer, GameFont, SelectedLocalPlayerID);
                }
            }
        }

        /// <summary>
        /// Each type does one of three things. It sets Game1.forcemenustatetoThis together with
        /// ForcedStateCameFromTownMapShortCut, switches Game1.overlaymode, or opens the purchase
        /// overlay. Interior types also set InteriorThatWillBeActivated for the interior setup to
        /// read. Types without a case do nothing.
        /// </summary>
        internal static void ActivateBuilingShortcutByPieceType(MapPieceType piecetype, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
        {
            switch (piecetype)
            {

                case MapPieceType.Structure_HomeVillage_inn:
                    // The inn opens hero select. DiceSmasher.CameFromTownMap is also set here, as
                    // for the monster pen, eco house and hunter's house.
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroSelect;
                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    DiceSmasher.CameFromTownMap = true;
                    break;

                case MapPieceType.Structure_HomeVillage_DiceBuildingShop:

                    // The dice menu follows whether customization currently targets a hero or a
                    // monster.
                    if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroDiceSelect;
                    }
                    else
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToMonsterDiceSelect;
                    }
                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    break;

                // The net result matches the dice building shop: hero dice select when a hero is
                // selected, monster dice select otherwise.
                case MapPieceType.Structure_HomeVillage_DicePlansShop:
                    if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroDiceSelect;
                    }
                    else
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroDiceSelect;
                    }
                    
                    if(!Game1.HeroSelectedForCustomizationRatherThanMonster)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToMonsterDiceSelect;
                    }
                    
                   
                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    break;

                case MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    Game1.forcemenustatetoThis = CustomizationMode.ForeToCaptureDice;
                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    break;

                case MapPieceType.Structure_HomeVillage_MonsterSelect:
                    
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToMonsterSelect;
                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    DiceSmasher.CameFromTownMap = true;
                    break;

                case MapPieceType.Structure_HomeVillage_Mine:
                    
                    // The mine opens the purchase overlay rather than a menu.
                    Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
                    break;

                case MapPieceType.Structure_HomeVillage_Itemsshop:
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToItemSelect;
                    Game1.ForcedStateCameFromTownMapShortCut = true;

                    break;
                
                case MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:

                    
                    // The dice smasher switches the overlay directly instead of forcing a menu
                    // state.
                    Game1.overlaymode = OverlayMode.DiceSmashingSetUp;
                    DiceSmasher.CameFromTownMap = true;
                    break;

                case MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
                    
                    // The phoenix shop and the architect's office open interiors without the
                    // construction-level check that the later interior types make.
                    Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                    ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop;


                    break;

                // The eco house runs the monster selection, which may change
                // SelectedPetMonsterControllerID, then always forces the free-monster eco view.
                case MapPieceType.Structure_HomeVillage_EcoHouse:
                    DiceSmasher.CameFromTownMap = true;
                    bool free = AttemptToSelectAmonsterIfHeroActive(localplayer, SelectedLocalPlayerID);
                    
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToFreeMonsterEcoView;
                    CharacterSelect_MonsterSellSystem.CameFromTownMap = true;

                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    break;


                case MapPieceType.Structure_HomeVillage_DNAEnhanceShop:

                    // The DNA view opens only when customization targets a monster, or when a
                    // hero's selected slot holds a living monster.
                    bool SelectedAMonsterToDefuse = AttemptToSelectAmonsterIfHeroActive(localplayer, SelectedLocalPlayerID);
                    if (SelectedAMonsterToDefuse)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToDNAView;
                        Game1.ForcedStateCameFromTownMapShortCut = true;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_HuntersHouse:
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToHuntersHouse;
                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    DiceSmasher.CameFromTownMap = true;
                    break;

                case MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                    ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_ArchitectsOffice;

                    break;

               case MapPieceType.Structure_HomeVillage_PoliceStation:
                    // Each interior type below rechecks the construction level against its
                    // minimum, so tapping one that is still unbuilt does nothing.
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_PoliceStation;
                    }


                    break;

                case MapPieceType.Structure_HomeVillage_QuestHouse:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_QuestHouse;
                    }

                    break;

                case MapPieceType.Structure_HomeVillage_Cinema:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_Cinema;
                    }

                    break;

                case MapPieceType.Structure_HomeVillage_CosplayConventionCenter:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_CosplayConventionCenter;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_CostumeStore:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_CostumeStore;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_BargainHouse:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        // The bargain house sets purchase-overlay flags and opens that overlay
                        // instead of switching to the interior setup overlay.
                        IAP_OverLayController.ForceMonsterBargains = true;
                        FirstTimeBuyer_bargains.FirstTimeBuyerSystem.EnableThisItemHouseView = true;
                        Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_QuestHouse;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_CryoBuilding:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_CryoBuilding;
                    }

                    break;

                case MapPieceType.Structure_HomeVillage_HallOfRecords:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_HallOfRecords;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_JobCenter:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_JobCenter;
                    }

                    break;

                case MapPieceType.Structure_HomeVillage_DyeShop:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_DyeShop;
                    }

                    break;
                case MapPieceType.Structure_HomeVillage_MonsterPedia:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_MonsterPedia;
                    }
                    break;


                case MapPieceType.Structure_HomeVillage_PunkRockClub:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_PunkRockClub;
                    }

                    break;

                case MapPieceType.Structure_HomeVillage_SaleCamp:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_SaleCamp;
                    }
                    break;
                    
                case MapPieceType.Structure_HomeVillage_GrowthChamber:

                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_GrowthChamber;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_StickerMuseeum:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_StickerMuseeum;
                    }

                    break;

                case MapPieceType.Structure_HomeVillage_YardSale:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_YardSale;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true at once when customization targets a monster. For a hero, it makes sure a
        /// pet slot index is set and returns true only if the selected slot holds a living monster.
        /// </summary>
        internal static bool AttemptToSelectAmonsterIfHeroActive(Player localplayer, int SelectedLocalPlayerID)
        {
            bool SelectedAMonsterToDefuse = false;
            if (Game1.HeroSelectedForCustomizationRatherThanMonster)
            {
                bool FoundLivingMonster = false;

               

                if (CharacterSelect.SelectedPetMonsterControllerID == -1)
                {
                    // -1 means no slot is chosen. Defaulting to 0 keeps the PetMonsters index
                    // below in range.
                    CharacterSelect.SelectedPetMonsterControllerID = 0;


                    // just assume whoever is clickign the monster has a petmonster in thier hands. In the rare case that they dont, select the first one

                }
                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID] != null)
                {
                    // A living monster needs a petmonster object, a MonsterID other than -1 and a
                    // template index other than -1.
                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster != null
                         && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].MonsterID != -1
                         && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.TemplateCharacterArrayIndexID != -1)
                    {

                        FoundLivingMonster = true;
                    }

                    if (!FoundLivingMonster)
                    {
                        for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
                        {
                            if (!FoundLivingMonster)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].MonsterID != -1 && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].MonsterID != -1)
                                {
                                    CharacterSelect.SelectedPetMonsterControllerID = i;
                                }
                            }

                        }
                    }

                }

                if (FoundLivingMonster)
                {
                    SelectedAMonsterToDefuse = true;
                }

            }
            else
            {
                // Monster customization needs no selection step, so the caller may proceed.
                SelectedAMonsterToDefuse = true;
            }
            return SelectedAMonsterToDefuse;
        }
    }
}
