/*
 * Builds and runs the event dungeon menu screen. The constructor places the stamina bar, monster
 * list, evolution cube panel, difficulty selector, title frames, countdown and hero portal at
 * fixed points, and the update and draw methods drive them each frame. UpdateEventMenuMain works
 * as a stack of modal layers: a running advert, then a message box, then the information overlay
 * each take the whole frame and return false before any menu widget is updated. It returns true
 * only when the back button reports a press while the screen fade alpha is zero; starting play
 * sets the next game state instead and returns false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.AdPlayer.NewAds;
using PixelDice.GenericUI;
using PixelDice.NewContentHUB.EventMenu.Difficulty;
using PixelDice.NewContentHUB.EventMenu.EvoCube;
using PixelDice.NewContentHUB.EventMenu.Informayytion;
using PixelDice.NewContentHUB.EventMenu.PortalRendering;
using PixelDice.NewContentHUB.MainHUBMenu;
using PixelDice.ShopInterirors;

namespace PixelDice.NewContentHUB.EventMenu
{
    class EventMenuMain
    {
        PixelDice.GenericUI.BackButton backbutton;
        PixelDice.GenericUI.TextButton playbuttom;

        MonstersToFind monsterstofind;

        PixelDice.NewContentHUB.MainHUBMenu.StaminaBarThing staminabar;

        DifficultySelector difficultyselect;

        TimeRemain timeleft;
        EventHeading heading;

        EvolutionCubes evoinfo;

        PixelDice.NewContentHUB.MainHUBMenu.heroAndPortal heroandportal;

        TitleFrame titleframe;
        TitleFrame mainTitleframe;


        EventInformation eventinfo;

        SimpleAdPlayer simpleadplayer;

        BlackOut blackout;

        SimpleTextBox textframeblock;

        /// <summary>
        /// The stamina bar is built before the play button because its IsAdvert flag decides
        /// whether PLAY starts in the red state. The main title starts red when the last chosen
        /// event difficulty was 1.
        /// </summary>
        public EventMenuMain(Player player)
        {
            staminabar = new PixelDice.NewContentHUB.MainHUBMenu.StaminaBarThing(player);
            staminabar.Location = new Vector2(256, 50);

            titleframe = new PixelDice.NewContentHUB.EventMenu.TitleFrame("MONSTERS FOUND HERE",true);
            titleframe.vLocation = new Vector2(256, 150);


            monsterstofind = new PixelDice.NewContentHUB.EventMenu.PortalRendering.MonstersToFind(player);
            monsterstofind.vLocation = new Vector2(256, 290);

            evoinfo = new EvolutionCubes(player);
            evoinfo.Location = new Vector2(256, 550);

            bool WasServerTime;
            // Only the out flag is used here; it tells heroAndPortal whether the date came from
            // the server.
            player.stats.GetServerCorrectDateTime(out WasServerTime, false);

            backbutton = new PixelDice.GenericUI.BackButton();

            heroandportal = new MainHUBMenu.heroAndPortal(player, WasServerTime);




            playbuttom = new TextButton("PLAY", 150);
            playbuttom.vLocation = new Vector2(924f, 700);

            // When the stamina bar offers an advert instead of stamina, PLAY is drawn red. A later
            // tap on it plays the wrong-button sound instead of starting the dungeon.
            if(staminabar.IsAdvert == true)
            {
                playbuttom.SetRedActive(true);
            }

            difficultyselect = new PixelDice.NewContentHUB.EventMenu.Difficulty.DifficultySelector(player);




            mainTitleframe = new PixelDice.NewContentHUB.EventMenu.TitleFrame(EventDungeonData.GetEventDungeonName(EventDungeonData.currentevent),false);
            mainTitleframe.vLocation = new Vector2(768, 50);

            timeleft = new TimeRemain();
            timeleft.Position = new Vector2(768, 260);

            heading = new EventHeading();

            if(player.stats.LastDifficultyForEvent == 1)
            {
                mainTitleframe.SetRed();
            }
        }

        public bool UpdateEventMenuMain(Player player,float DeltaTime,Vector2[] MultiTouchTapArray, SpriteFont GameFont)
        {
            // While an advert is active, it owns the frame and nothing else updates until
            // simpleadplayer is cleared.
            if(simpleadplayer != null)
            {
                var Result = simpleadplayer.UpdateSimpleAdPlayer(DeltaTime);

                // Results are only acted on once the ad player's StartTimer passes 3.
                if (simpleadplayer.StartTimer > 3)
                {
                    // ERROR, NOT_PREPARED and ALREADY_PLAYED leave simpleadplayer in place, so the
                    // advert keeps being polled on later frames. Every other result shows a
                    // message box and clears the ad player.
                    if (Result != SpringAdvert.AdvertResult.ERROR && Result != SpringAdvert.AdvertResult.NOT_PREPARED && Result != SpringAdvert.AdvertResult.ALREADY_PLAYED)
                    {

                        if (Result == SpringAdvert.AdvertResult.SUCCESS)
                        {
                            textframeblock = new SimpleTextBox("SUCCESS!", 1f, 200);
                            player.stats.WatchedAddForStamina();
                            // The stamina bar is rebuilt so it reads the stamina just granted by
                            // WatchedAddForStamina. The player is then saved straight away.
                            staminabar = new StaminaBarThing(player);
                            staminabar.Location = new Vector2(256, 50);
                            playbuttom.Deactivate(true);
                            SaveLoad.SaveThisPlayer(player, 0);

                        }
                        else if (Result == SpringAdvert.AdvertResult.USER_CLOSED)
                        {
                            textframeblock = new SimpleTextBox("You must watch the advert until the end in order to earn the reward. If the advert failed to play, please try again after waiting a while.", 1f, 200);
                        }
                        else if (Result == SpringAdvert.AdvertResult.NO_VIDEOS_AVAILABLE)
                        {
                            textframeblock = new SimpleTextBox("Error: no more videos are available.", 1f, 200);
                        }
                        else
                        {
                            textframeblock = new SimpleTextBox("Error: Unknown issue.", 1f, 200);
                        }
                        simpleadplayer = null;
                   }
                    // This runs on every frame after the timer passes 3, so a result that keeps
                    // the ad player alive is reported again each frame.
                    PixelDice.Metrics.advert_results.OnAdvertResult(PixelDice.Metrics.advert_results.AdvertLocation.Cinema, Result);
                }




                return false;
            }

            if (textframeblock != null)
            {
                textframeblock.UpdateSimpleTextBox(DeltaTime);

                // Any tap (first touch X above zero) or the hardware back button dismisses the
                // message box.
                if (MultiTouchTapArray[0].X > 0 || player.playerinput.BackbuttonPressed == true)
                {
                    textframeblock = null;
                }
                return false;
            }

            if(eventinfo != null)
            {
                // The overlay returns true once its back button has been pressed, which closes it
                // here.
                if(eventinfo.UpdateEventInformation(DeltaTime,MultiTouchTapArray,player) == true)
                {
                    eventinfo = null;
                }
                return false;
            }

            heroandportal.UpdateHeroAndPortal(DeltaTime);

            monsterstofind.UpdateMonstersToFind();

            // A true result is treated as a difficulty change. The main title is recoloured to
            // match: default colours for difficulty 0, red for any other value.
            if (difficultyselect.UpdateDifficultySelector(player, MultiTouchTapArray, DeltaTime) == true)
            {
                if(player.stats.LastDifficultyForEvent == 0)
                {
                    mainTitleframe.SetDefaultColours();
                }
                else
                {
                    mainTitleframe.SetRed();
                }
            }

            // A press on the panel's "?" button opens the event information overlay on the next
            // frame.
            if (evoinfo.Updateevoinfo(Vector2.Zero,  MultiTouchTapArray, DeltaTime) == true)
            {
                eventinfo = new PixelDice.NewContentHUB.EventMenu.Informayytion.EventInformation(GameFont);
            }

            // A true result starts an advert and ends the frame, so the play and back buttons are
            // not checked in the same frame.
            if (staminabar.UpdateStaminaBarThing(player, DeltaTime, MultiTouchTapArray) == true)
            {
                simpleadplayer = new SimpleAdPlayer();
                return false;
            }

            // The play button is shifted horizontally by the back button's lerp value times 300,
            // so both slide together; the draw uses the same offset.
            if (playbuttom.UpdateTextButton(DeltaTime, MultiTouchTapArray,new Vector2(backbutton.lerper.Value * 300,0)) == true)
            {
                if(staminabar.IsAdvert == true)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Wrong);
                }
                else
                {
                    // Starting play begins a fade, sets GameSetUp as the next state and then
                    // consumes event stamina.
                    Game1.screenfade.BeginFade(true);
                    Game1.nextgamestate = GameState.GameSetUp;
                    player.stats.UseEventStamina();
                    return false;
                }
            }

            // The back button is only consulted while the fade alpha is exactly zero.
            if(Game1.screenfade.fAlpha == 0)
            {
                return backbutton.UpdateBackButton(MultiTouchTapArray,DeltaTime);
            }        
            return false;
        }

        /// <summary>
        /// Draw order sets the layering: menu widgets first, then the information overlay, then the
        /// message box on top of everything.
        /// </summary>
        public void DrawEventMenuMain(SpriteFont GameFont,Player localplayer)
        {
            staminabar.DrawStaminaBarThing();

            titleframe.DrawTitleFrame();

            monsterstofind.DrawMonstersToFind(Vector2.Zero);

            evoinfo.DrawEvolutionCubes(Vector2.Zero);

            mainTitleframe.DrawTitleFrame();

            difficultyselect.DrawDifficultySelector();

            heroandportal.DrawHeroAndPortal(new Vector2(768,470));

            backbutton.DrawBackButton(false);
            playbuttom.DrawTextButton(new Vector2(backbutton.lerper.Value * 300, 0),false);

            timeleft.DrawTimeLeft(localplayer);
            heading.DrawTimeLeft();

            if (eventinfo != null)
            {
                eventinfo.DrawEventInformation(GameFont);
            }

            if (textframeblock != null)
            {
                textframeblock.DrawSimpleTextBox();
            }
        }
    }
}
