/*
 * Runs the modal building hint screen: a faded backdrop with a text box, an enlarged building
 * image, a portrait, and a back button that can be relabelled as Build or Repair. Activation sets
 * up these parts for one map piece, and Update then moves the screen through showing the hint, an
 * optional reveal, and exiting, with Update's return value telling the caller when the screen can
 * close. When a building is waiting to be built from stored materials, a materials panel and a
 * second button are added, and finishing the reveal spends a piece, raises the construction level
 * and saves the player.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice;
using PixelDice.Overworld.MapPieceTypes;
using PixelDice.Overworld.MapPieceTypes.Building;

namespace PixelDice.Overworld
{
    /// <summary>
    /// This class is a manager class for all the hinting functions
    /// 
    /// </summary>
    class OverWorldHintManager : GameObject
    {
        TextBoxManager textboxmanager;
        BuildingImageManager buildingImage;
        PortraitForBuildingHint portrait;

        BackOKButton backbutton;
        BackOKButton buildbutton;
        LerpHandler_Float lerperforbackbutton;
        public bool OverWorldHintManagerIsActive;

        /// <summary>
        /// Static link flag and piece type, shared with other code. They are set only for random
        /// dialogue, and cleared on build screens and when a reveal starts.
        /// </summary>
        internal static bool BuildingHintThroughLinkReady = false;
        internal static MapPieceType BuildingHintThrough_PieceType;
        bool IsNewReveal;
        bool RevealActive;
        bool Exiting;
        /// <summary>
        /// Holds the value IsNewReveal had at activation, so it stays true after the reveal starts
        /// and makes backing out request a reset of all buildings.
        /// </summary>
        bool TheIsABuildScreen; 
        MapPieceType piecetypeHintIsFor;
        BuildingMaterialsDisplay buildingmaterialdisplay;
        bool ShowMaterials;
        /// <summary>
        /// In materials mode, the portrait stays hidden until a build reaches the last construction
        /// stage.
        /// </summary>
        bool BringOnCharacterAfterBuildingMaterialFromBuildingParts;
        /// <summary>
        /// Reported once through the out parameter of the next Update call and then cleared, so the
        /// caller sees true on exactly one frame.
        /// </summary>
        bool WasJustActivated;

        public OverWorldHintManager() 
        {
            BringOnCharacterAfterBuildingMaterialFromBuildingParts = false;

            RevealActive = false;
            OverWorldHintManagerIsActive = false;
            WasJustActivated = false;
            Exiting = false;
            lerperforbackbutton = new LerpHandler_Float();
            ShowMaterials = false;
            // The back button offset starts at -500 at both ends, so the button is off-screen
            // until activation moves it to 0.
            lerperforbackbutton.SetLerp(true, -500, -500, 3);
        }

        public void ActivateNewOverWorldHintManager(BuildingManager buildingmanager ,MapPiece mappiece, SpriteFont GameFont, Player localplayer, bool IsRandomDialogue)
        {
            piecetypeHintIsFor = mappiece.piecetype;

            BringOnCharacterAfterBuildingMaterialFromBuildingParts = false;

            // Every call rebuilds the text box, image, portrait and button, so nothing from an
            // earlier hint carries over.
            IsNewReveal = buildingmanager.IsWaitingForReveal;
            TheIsABuildScreen = IsNewReveal;
            BuildingHintThroughLinkReady = false;
            Exiting = false;
            SetAlpha(false, 0.2f, 0, 0.6f);
            OverWorldHintManagerIsActive = true;
            WasJustActivated = true;

            textboxmanager = new TextBoxManager(buildingmanager, mappiece, GameFont, IsRandomDialogue);
            buildingImage = new BuildingImageManager(mappiece);
            portrait = new PortraitForBuildingHint(buildingmanager.BuildingIsBuilt, buildingmanager.IsWaitingForReveal, mappiece.piecetype);
            backbutton = new BackOKButton(localplayer);
            backbutton.Back_OKButton.SetButtonType(true);
            ShowMaterials = false;
            // Materials mode is nested inside the reveal case, so it needs both IsWaitingForReveal
            // and IsWaitingToBeBuiltUsingBuildingMaterials.
            if (buildingmanager.IsWaitingForReveal)
            {
                if (buildingmanager.IsWaitingToBeBuiltUsingBuildingMaterials)
                {
                    backbutton.Back_OKButton.SetButtonText(false, TransitionalText.Build, " ");
                    buildingmaterialdisplay = new BuildingMaterialsDisplay();
                    backbutton.Back_OKButton.SetToGreen();
                    backbutton.Back_OKButton.GoldenFlashingText = true;

                    ShowMaterials = true;

                    buildbutton = new BackOKButton(localplayer);
                    buildbutton.Back_OKButton.SetButtonType(true);

                    // All four location fields are set to the same Y, so any later slide of the
                    // button still ends at y=600.
                    float Y = 600f;
                    backbutton.Back_OKButton.ActiveTargetLocation.Y = Y;
                    backbutton.Back_OKButton.TargetLocation.Y = Y;
                    backbutton.Back_OKButton.vLocation.Y = Y;
                    backbutton.Back_OKButton.OriginalLocation.Y = Y;
                    
                }
                else
                {
                    backbutton.Back_OKButton.SetButtonText(false, TransitionalText.Repair, " ");
                }
            }
            else
            {
                // Buildings that are not waiting for reveal get a plain back or close button.
                backbutton.Back_OKButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1017), " ");
            }
            lerperforbackbutton.SetLerp(false, 0, 0, 3);

            if (IsRandomDialogue)
            {
                BuildingHintThroughLinkReady = true;
                BuildingHintThrough_PieceType = mappiece.piecetype;
            }

            // A build screen always clears the link flag, even when the dialogue is random.
            if(TheIsABuildScreen)
            {
                BuildingHintThroughLinkReady = false;
            }
        }

        public bool UpdateOverWorldHintManager(float DeltaTime,out bool _WasJustActivated, Vector2[] MultiTouchTapArray, Game1 Game1Instance, Player localplayer, out bool ForceResetAllBuidings, SpriteFont GameFont)
        {
            bool HoldTapForBackButton = false;

            // Taps on the second button are passed into the same handling as back button taps,
            // further down in this method.
            if (ShowMaterials)
            {
                buildingmaterialdisplay.UpdateBuildingMaterialsDisplay(DeltaTime);
                HoldTapForBackButton = buildbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            }

            ForceResetAllBuidings = false;
            bool OKToCloseHint = false;
            _WasJustActivated = WasJustActivated;
            WasJustActivated = false;
            if (OverWorldHintManagerIsActive)
            {
               lerperforbackbutton.UpdateLerpHandler(DeltaTime);
               UpdateColours(DeltaTime);

                if (Exiting)
                {
                    // Exiting ends only once the fade has really reached 0, not merely when it is
                    // aiming there.
                    if (this.fAlpha == fTargetAlpha && fAlpha == 0)
                    {
                        OverWorldHintManagerIsActive = false;
                    }
                }

                // The building image advances only while the screen is active, but the text box
                // and portrait keep updating after that.
                buildingImage.UpdateBuildingImageManager(DeltaTime);
            }

            textboxmanager.UpdateTextBoxManager(DeltaTime, MultiTouchTapArray, localplayer);
            
            portrait.UpdatePortraitForBuildingHint(DeltaTime);

            // This block runs once per reveal, because it clears RevealActive, which only
            // ActivateReveal sets.
            if (RevealActive && buildingImage.newRevealIsComplete)
            {
                //Ok the reveal is complete!
                if (ShowMaterials)
                {
                    // Swapping in a fresh button drops the green Build styling and the y=600
                    // placement before the button is relabelled.
                    backbutton = new BackOKButton(localplayer);
                    backbutton.Back_OKButton.SetButtonType(true);

                    buildingmaterialdisplay.BuildComplete(localplayer);
                }

                RevealActive = false;
                backbutton.Back_OKButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1017), " ");
                lerperforbackbutton.SetLerp(false, 0, 0, 3);
                //Record that you revealed this building and placed it as a prop in the home village

                Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetypeHintIsFor)]++;

                SaveLoad.SaveThisPlayer(localplayer, 0);
            }

            // Either button can trigger this block. A tap on the second button always goes to the
            // close branch below, even during a new reveal.
            if (backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime) || HoldTapForBackButton)
            {
                
                if (IsNewReveal == true && HoldTapForBackButton == false)
                {
                    // In materials mode with no stored pieces, a back button tap does nothing: the
                    // outer condition matched, so the close branch is skipped as well.
                    if(!ShowMaterials || Player.NumberOfBuildingPiecesStored > 0)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.RepairBuilding);
                        ActivateReveal(GameFont);
                    }
                }
                else if (Exiting == false && Math.Abs(lerperforbackbutton.Value)<(3))
                {
                    // This branch is reached only when the back offset is within 3 of 0, so taps
                    // are ignored while the button is still sliding.
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    DeactivateHintManager();
                    if (TheIsABuildScreen)
                    {
                        //They just back out of the buildings and want to go back and build some of the other ones
                        ForceResetAllBuidings = true;
                    }

                }
                
            }

            // The screen can close only after the back button has slid, or is heading, to about
            // -500. A running reveal blocks this, even though ActivateReveal sends the button to
            // -500 too.
            if (lerperforbackbutton.Value < -490f  && lerperforbackbutton.TargetValue < -490f && RevealActive == false)
            {
                OKToCloseHint = true;
                OverworldManager.CancelReleaseTaps = true;
                Game1.CancelNextTapRelease = true;
                WorldMapHorizontalLocationManager.HintDeactivated = true;
            }

            return OKToCloseHint;
        }

        public void ActivateReveal(SpriteFont GameFont)
        {
            // Reveals the copy and slides the back button away; the reveal-complete block in
            // Update brings it back.
            buildingImage.RepairBuilding();
            BuildingHintThroughLinkReady = false;
            lerperforbackbutton.SetLerp(false, -500f, 0, 3);
            RevealActive = true;
            IsNewReveal = false;

            // True only for the build that will reach the minimum level once the completion
            // increment is applied. For example, with a minimum of 3, level 2 passes this check,
            // while level 1 only shows the next construction stage.
            if (ShowMaterials && (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetypeHintIsFor)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetypeHintIsFor)-1))
            {
               textboxmanager.SetUpReveal(piecetypeHintIsFor, GameFont);
               
               BringOnCharacterAfterBuildingMaterialFromBuildingParts = true;
               buildingmaterialdisplay.Deactivate(); 
               
                portrait.ForceNewLerp();
            }
           
        }

        public void DeactivateHintManager()
        {
            // Starts the fade to 0 that Update waits for before it marks the screen inactive.
            SetAlpha(true, 0.2f, 0, 0);
            Exiting = true;
            textboxmanager.DeactivateTextBox();
            buildingImage.LerpOffScreen();
            backbutton.Back_OKButton.LerpOffScreen();
            portrait.LerpOffScreen();
            // Moving this offset to -500 is what later lets Update report that the hint can close.
            lerperforbackbutton.SetLerp(false, -500f, 0, 3);

            if (ShowMaterials)
            {
                buildingmaterialdisplay.Deactivate();
                buildbutton.Back_OKButton.LerpOffScreen();
            }
        }

        public void DrawOverWorldHintManager(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Texture2D OverWorldSheet)
        {
            
            // Parts are drawn back to front: the backdrop, the text, the panel and the building
            // image, then the buttons and the portrait on top.
            ScreenFade.ForceDrawFade(pointspritebatchtoplayer, SpriteSheet, fAlpha);
            textboxmanager.DrawTextBoxManager(pointspritebatchtoplayer, GameFont, HUDSheet);

            if (ShowMaterials)
            {
                buildingmaterialdisplay.DrawBuildingDisplay(pointspritebatchtoplayer, HUDSheet, GameFont, SpriteSheet);
            }
            buildingImage.DrawBuildingImage(pointspritebatchtoplayer, OverWorldSheet);

            if(ShowMaterials)
            {
                buildbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(lerperforbackbutton.Value, 0));
            }

            if (!ShowMaterials || BringOnCharacterAfterBuildingMaterialFromBuildingParts == true)
            {
                portrait.DrawPortraitForBuildingHint(pointspritebatchtoplayer, SpriteSheet);
            }

            // In materials mode, the back or Build button is hidden while no building pieces are
            // stored.
            if (!ShowMaterials || Player.NumberOfBuildingPiecesStored > 0)
            {
                backbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(lerperforbackbutton.Value, 0));
            }
        }


        
    }
}
