/*
 * Turns a game state into a short screen name for analytics and sends it as a screen-view event.
 * The mapping collapses each setup state and its running state onto one name, and groups several
 * related states under one label, so the event log sees screens rather than internal steps.
 * Sending happens only when a debug flag enables analytics events; otherwise the call does
 * nothing.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using System;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace PixelDice.Utils
{
    class ScreenStateAsString
    {

        //fuels "GetScreenStateToString" for firebase, part of the event spam log stuff
        internal static string GetScreenStateToString(GameState _gamestate)
        {
            // Several case labels falling through to one return share that name; the order of
            // labels within a group does not matter.
            switch (_gamestate)
            {
                case GameState.Initialize:
                    return "Initialize";
                case GameState.SplashSetUp:
                case GameState.Splash:
                    return "Splash";

                case GameState.forceupdate_setup:
                case GameState.forceupdate:
                    return "ForceUpdate";
                case GameState.MenuSetUp:
                case GameState.Menu:
                    return "Menu";
                case GameState.HuntingGrounds:
                case GameState.HuntingGroundsSetUp:
                    return "HuntingGrounds";

                case GameState.PreviewSetUp:
                case GameState.Preview:
                    return "Preview";
                case GameState.StickerViewerSetUp:
                case GameState.StickerViewer:
                    return "Sticker";
                case GameState.SignInChangeSetUp:
                case GameState.SignInChange:
                    return "SignInChange";

                case GameState.MonsterRevealedSetUp:
                case GameState.MonsterRevealed:
                    return "MonsterRevealed";
                case GameState.TipModeSetUp:
                case GameState.TipMode:
                    return "TipMode";
                // All five states of the tower flow, including its intro and reward screens,
                // report as one screen.
                case GameState.RiskyTowerRewardScreen:
                case GameState.RiskyTowerRewardScreenSetUp:
                case GameState.RiskyTowerRewardScreenSetUp_part2:
                case GameState.RiskyTowerIntroSetUp:
                case GameState.RiskyTowerIntro:
                    return "RiskyTower";
                case GameState.TutorialSetUp:
                case GameState.Tutorial:
                    return "Tutorial";

                case GameState.GameSetUp:
                case GameState.Game:
                    return "Game";

                case GameState.ResultsSetUp:
                case GameState.Results:
                    return "Results";


                case GameState.Outro:
                case GameState.OutroSetup:
                    return "Outro";


                case GameState.ShopSetUp:
                case GameState.Shop:
                    return "Shop";


                case GameState.WheelOfFortuneSetUp:
                case GameState.WheelOfFortune:
                    // Labels are sent exactly as written, so changing any string here changes the
                    // screen name recorded for every later event.
                    return "WheelofFortune";


                case GameState.HeroRevaled:
                case GameState.HeroRevaledSetUp:
                    return "HeroRevealed";

                // The island's tutorial state is counted as the island itself, not as a separate
                // tutorial screen.
                case GameState.MonsterIslandSetUp:
                case GameState.MonsterIslandTutorial:
                case GameState.MonsterIsland:
                    return "MonsterIsland";
                case GameState.QuestResultsSetUp:
                case GameState.QuestResults:
                    return "QuestResults";


                case GameState.WebSignInSetUp:
                case GameState.WebSignIn:
                    return "WebSignIn";

                case GameState.googlesplashsetup:
                case GameState.googlesplash:
                    return "GoogleSplash";

                case GameState.serverMigrationSetUp:
                case GameState.serverMigration:
                    return "ServerMigration";

                case GameState.google40SplashSetUp:
                case GameState.google40Splash:
                    return "Google40Splash";

                case GameState.CoppaSetUp:
                case GameState.Coppa:
                    return "Coppa";

                case GameState.SpringUISetUp:
                case GameState.SpringUI:
                    return "SpringUI";


                // Any state not listed, such as a newly added enum member, reports as UnknownState
                // instead of failing.
                default:
                    return "UnknownState";
            }
        }

        //gameplay active
        //screen views
        internal static void SetScreenViewForAnalytics(GameState gamestatetoset)
        {
            // When the flag is false, nothing is sent and nothing is printed.
            if (DebugFlags.SendFirebaseEvents == true)
            {
                //Send analytic screen view event
                string nameofscreentocheck = GetScreenStateToString(gamestatetoset);
                // The name comes from the mapping above, so a setup state and its running state
                // produce the same screen view.
                AnalyticsWrapper.AnalyticsEventLog.SetScreenView(Game1.refmainActivty, nameofscreentocheck);
                System.Console.WriteLine("[SCREENSTATE] new screenstate: " + nameofscreentocheck);
            }

        }
    }
}
