/*
 * Lets the player scroll the world map sideways into the town view and back, using a single arrow
 * button. The constructor resets the view, and UpdateHorizontalScrollManager runs every frame. It
 * decides whether the arrow is blocked, consumes one-shot static flags that other code raises,
 * handles an arrow tap or the back button, and advances a scroll lerp. The lerp's value, plus the
 * swipe manager's page lerper, is written to WorldMap.ScrollOffestForMap. The lerper is static, so
 * ForceReset can snap the map back without an instance, and DrawHorizontalScrollManager uses the
 * blocking and sale state from the latest update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using PixelDice.Overworld;
using PixelDice.SaleSystem;
using PixelDice.Overworld.OverworldAutoHintUI;

namespace PixelDice
{
    internal class WorldMapHorizontalLocationManager
    {
        SpaArrowButton arrowbutton;
        /// <summary>
        /// Shared by every instance and by the static ForceReset, so any of them can replace it.
        /// Its value is the horizontal scroll fed into WorldMap.ScrollOffestForMap.
        /// </summary>
        public static LerpHandler_Float lerper;

        /// <summary>
        /// One-shot signals raised elsewhere: each is cleared by the next update after it has
        /// nudged the arrow on or off screen.
        /// </summary>
        internal static bool HintActivated;
        internal static bool HintDeactivated;

		/// <summary>
		/// Only read when HintDeactivated is handled, so it unblocks the arrow only when a hint
		/// closes.
		/// </summary>
		internal static bool ForceUnBlockArrowForEcoHouseTutorial;

        /// <summary>
        /// While set, the arrow is unblocked once no overlay and no tutorial are active, and the
        /// flag then clears itself.
        /// </summary>
        internal static bool IneteriorExitid_HoldBlockArrowUntilOverLay;

        /// <summary>
        /// Hides the arrow and stops it taking input. Once the update sets it, only the two static
        /// flags above clear it again.
        /// </summary>
        bool BlockArrow;

        /// <summary>
        /// Refreshed at the start of every update, and read by the draw method to show the sale
        /// label.
        /// </summary>
        bool HasSale;
        public WorldMapHorizontalLocationManager(Game1 GameInstance)
        {
            
            WorldMap.ViewingOverWorldTown = false;

            arrowbutton = new SpaArrowButton(true, new Vector2(65, 520));

            lerper = new LerpHandler_Float();

            HintActivated = false;
            HintDeactivated = false;

            // Tutorial progress may block the arrow, but any active tutorial mode clears the block
            // straight away. The update then re-blocks it for the specific tutorial steps it
            // checks.
            BlockArrow = TutorialArrayConverter.ShouldTheMapButtonOrHeroSHortCutButtonBeBlocked(GameInstance);

            if (Game1.tutorialmode != ActiveTutorialMode.None)
            {
                BlockArrow = false;
            }
        }

        public void ForceToTown()
        {
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, -1024, 0, 3);
        }

        /// <summary>
        /// Returns true only on the frame an arrow tap opens the town view. Returning to the map,
        /// or pressing back, returns false.
        /// </summary>
        public bool UpdateHorizontalScrollManager(Vector2[] MultiTouchTapArray, float DeltaTime, MenuStatusBar menustatusbar, bool ViewingMapNotQuests, bool WorldMapRevealActive, ref ContentManager MusicMngr, Player localplayer)
        {
            HasSale = SaleManager.SaleQuickCheck(localplayer);

            bool ReturnValue = false;

            if (Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown)
            {
                BlockArrow = true;
            }

            if (Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding)
            {
                BlockArrow = true;
            }

			if (OverWorldQuestRewardsManager.OverWorldQuestRewardActive)
			{
				BlockArrow = true;
			}

			if (Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
			{
				BlockArrow = true;
			}


			if (Game1.tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse)
			{
				BlockArrow = true;
			}

			// These checks only ever set the block; none of them lifts it once its condition ends.
			if (Game1.overlaymode == OverlayMode.BuildingInterior)
            {
                BlockArrow = true;
            }


            if (HintActivated)
            {
                HintActivated = false;
                arrowbutton.QuickLerpOffScreenWhenOnRight(true);
            }

            if (HintDeactivated)
            {
                HintDeactivated = false;

                // Checked inside the hint branch, so the eco-house unblock waits until a hint has
                // been dismissed.
                if(ForceUnBlockArrowForEcoHouseTutorial)
                {
                    ForceUnBlockArrowForEcoHouseTutorial = false;
                    BlockArrow = false;
                }

                arrowbutton.QuickLerpOffScreenWhenOnRight(false);
            }

            if(IneteriorExitid_HoldBlockArrowUntilOverLay)
            {
                if(Game1.overlaymode == OverlayMode.None && Game1.tutorialmode == ActiveTutorialMode.None)
                {
                    IneteriorExitid_HoldBlockArrowUntilOverLay = false;

                    BlockArrow = false;
                }
            }
            

            // During the map reveal the arrow is parked off screen, and neither input nor the
            // scroll lerp is processed.
            if (WorldMapRevealActive)
            {
                arrowbutton.HoldOffScreen();
            }
            else
            {

                if (ViewingMapNotQuests)
                {
                    bool ExecuteAction = true;

                    // An active overworld hint still lets the arrow animate and register taps, but
                    // suppresses the view switch.
                    if (OverworldManager.overworldhintmanager != null)
                    {
                        if(OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive)
                        {
                            ExecuteAction = false;
                        }
                    }

                    if(BlockArrow == false)
                    {
                        bool bDidArrow = arrowbutton.UpdateArrowButton(MultiTouchTapArray, new Vector2(0, 0), DeltaTime);
                        bool backbuttonPressed = localplayer.playerinput.BackbuttonPressed;

                        if (bDidArrow|| backbuttonPressed)
                        {
                            if (ExecuteAction)
                            {
                                if (WorldMap.ViewingOverWorldTown)
                                {
                                    ReturnToMap(menustatusbar);
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                                }
                                else
                                {
                                    // Back on the map view does nothing here, so it is left for
                                    // other handlers. Only a real arrow tap opens the town.
                                    if(backbuttonPressed)
                                    {

                                    }
                                    else
                                    {
                                        ActivateTownView(menustatusbar, ref MusicMngr);
                                        ReturnValue = true;
                                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                                    }
                                }
                            }
                        }
                    }

                    // The step is capped at 0.03 s, so a long frame cannot make the scroll jump
                    // ahead.
                    lerper.UpdateLerpHandler(Math.Min(DeltaTime, .03f));
                    WorldMap.ScrollOffestForMap = new Vector2(lerper.Value + PixelDice.Overworld.Mobile_SwipeToTownManager.lerperforpagesonMap.Value, 0);
                }
                else
                {
                    // On the quest view, an arrow still on the left (town side) is slid out to
                    // -512, and the map offset is reset once.
                    if (arrowbutton.IsOnLeft)
                    {
                        if (arrowbutton.lerper.TargetValue >= 0)
                        {
                            arrowbutton.lerper.SetLerp(false, -512.0f, 0, 2);
                            EnsureReset();
                        }
                        arrowbutton.UpdateLerp(DeltaTime);
                    }
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Replaces the lerper only when it is away from zero, so calling it every frame costs
        /// nothing once the map is settled.
        /// </summary>
        public void EnsureReset()
        {
            if(lerper.Value != 0)
            {
                lerper = new LerpHandler_Float();
                WorldMap.ScrollOffestForMap = new Vector2(0, 0);
            }
        }

        internal static void ForceReset()
        {
            lerper = new LerpHandler_Float();
            WorldMap.ScrollOffestForMap = new Vector2(0, 0);
        }


        /// <summary>
        /// Rebuilds the arrow at its map-side position (65, 520) and starts the scroll lerp back
        /// toward 0. It also brings the status bar back and hides the auto-hint bar.
        /// </summary>
        void ReturnToMap(MenuStatusBar menustatusbar)
        {
            menustatusbar.LerpStatusBarOffScreen(false);
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
            WorldMap.ViewingOverWorldTown = false;
            arrowbutton = new SpaArrowButton(true, new Vector2(65, 520));
            lerper.SetLerp(false, 0, 0, 3);



			AutoHintUIManager.LerpBarOffScreen();
        }

		public void ActivateTownView(MenuStatusBar menustatusbar, ref ContentManager MusicMngr)
		{
			// Town music starts only outside tutorials, so a tutorial keeps its own soundtrack.
			if (Game1.tutorialmode == ActiveTutorialMode.None)
			{
				MusicManager.playsong(SongTitle.Town, ref MusicMngr, false);
			}

			// Stops the tap that opened the town from also landing on the overworld.
			OverworldManager.CancelReleaseTaps = true;
			menustatusbar.LerpStatusBarOffScreen(true);
			Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.HomeTown);
			WorldMap.ViewingOverWorldTown = true;
			// The arrow is recreated on the other side of the screen, facing back toward the map.
			arrowbutton = new SpaArrowButton(false,
				new Vector2(959, 690	));
			lerper.SetLerp(true, 1024, 0, 3);


			
		}

        public void DrawHorizontalScrollManager(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, bool ViewingMapNotQuests, SpriteFont GameFont)
        {
            // A blocked arrow hides its sale label as well.
            if (BlockArrow == false)
            {
                arrowbutton.DrawArrowButton(pointspritebatchtoplayer, HUDSheet, new Vector2(0, 0), GameFont);

                if (HasSale)
                {

                    if (ViewingMapNotQuests)
                    {
                        if (WorldMap.ViewingOverWorldTown == false)
                        {
                            // Only shown on the map side of the map tab, offset from the arrow's
                            // animated position. Its alpha pulses with a shared flashing colour.
                            TextFunctions.DrawJustifiedText("SALE!", 5, arrowbutton.vLocation + new Vector2(25, 10) + arrowbutton.LerpOffset, Color.White, 0.5f + (CharacterSelect.MidFlashingForSelect.fRed * 0.5f), GameFont, pointspritebatchtoplayer, true, true);
                        }
                    }
                }
            }
        }
    }
}
