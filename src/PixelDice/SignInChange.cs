/*
 * Detects when the identity stored in SignInController no longer matches the live provider
 * identity, from Game1.GameCenter or SollenexApple depending on the sign-in type, and shows a
 * blocking screen until the two agree again. CheckSignInForChange is static: when it finds a
 * conflict it stores the old name, new name and provider label in static fields and switches the
 * game to SignInChangeSetUp. SetUpSignInCHange then builds the message box, button and fallback
 * background from those fields, and it must run before UpdateSigninChange or DrawSigninCHange use
 * them. Each update re-runs the check, and once it returns false the game moves to SplashSetUp.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using System.Runtime.InteropServices;
using Spring.Comms;
using Microsoft.Xna.Framework.Input;

namespace PixelDice
{
    /// <summary>
    /// Manage logging into two accounts with same display name
    /// </summary>
    class SignInChange
    {

        /// <summary>
        /// Holds the stored primary display name at the moment a conflict is found. It is a name,
        /// not an ID, and is shown in the conflict message.
        /// </summary>
        static string OldID;
        static string NewConfictingID;
        /// <summary>
        /// Provider label inserted into the conflict message: "Google Play" for the GameCentre type
        /// and "Sollenex" for the Sollenex type.
        /// </summary>
        static string Type;
        TutorialBox tutbox;
        SolleviaButton kongbutton;
        ScrollingBackground ownBackground;
        /// <summary>
        /// Set false by a GameCentre conflict and true by a Sollenex conflict.
        /// </summary>
        static bool SolleviaLocked;

        /// <summary>
        /// Check if the display name has changed (managing the problem that two users might have the same display name).
        /// Could happen on local user name change or if network sends different ID with the same display name
        /// </summary>
        /// <returns></returns>
        internal static bool CheckSignInForChange(Player player)
        {
            // Only "GameCentre" and "Sollenex" are handled. Any other value leaves NeedLogIn
            // false, so the method returns false and changes no state.
            string SignInType = SignInController.mInstance.GetSignInType();

            bool NeedLogIn = false;

            if (SignInType == "GameCentre")
            {
                Type = "Google Play";

                //If no signin, nothing to change
                if ((SignInController.mInstance.GetPlayerID() != Game1.GameCenter.PlayerID  || SignInController.mInstance.GetDisplayName() != Game1.GameCenter.PlayerDisplayName) && Game1.GameCenter.IsAuthenticated(player))
                {
                    //Check Primary and secondary NAME first
                    bool NameBottomNoMatch = false;
                    // A live name equal to either the stored primary or secondary name is
                    // accepted, and the live ID and name become the primary pair. For example,
                    // with stored names "A"/"B" and live name "B", the primary becomes the live ID
                    // with "B" and no conflict is raised.
                    if (SignInController.mInstance.GetSecondaryDisplayName() == Game1.GameCenter.PlayerDisplayName || SignInController.mInstance.GetDisplayName() == Game1.GameCenter.PlayerDisplayName)
                    {
                        SignInController.mInstance.SetPlayerID(Game1.GameCenter.PlayerID);
                        SignInController.mInstance.SetDisplayName(Game1.GameCenter.PlayerDisplayName);
                        NameBottomNoMatch = true;
                    }

                    //Check Primary and secondary ID 
                    if (SignInController.mInstance.GetSecondaryID() == Game1.GameCenter.PlayerID || SignInController.mInstance.GetPlayerID() == Game1.GameCenter.PlayerID)
                    {
                        // The ID check runs even when the name check already matched; in that case
                        // it writes the same ID and name again.
                        SignInController.mInstance.SetPlayerID(Game1.GameCenter.PlayerID);
                        SignInController.mInstance.SetDisplayName(Game1.GameCenter.PlayerDisplayName);
                        NameBottomNoMatch = true;
                    }

                    //If neither match, we have a name conflict
                    if (!NameBottomNoMatch)
                    {
                        // Reached only when neither the name nor the ID matches the stored primary
                        // or secondary values, so this is a different account.
                        NeedLogIn = true;
                        OldID = SignInController.mInstance.GetDisplayName();
                        NewConfictingID = Game1.GameCenter.PlayerDisplayName;
                        SolleviaLocked = false;

                        // On a GameCentre conflict, sign-in to the Facebook social type is also
                        // requested with false.
                        player.socialmanager.SignInTo(SocialType.kFacebook, false);
                    }
                }  
            }
            else if (SignInType == "Sollenex")
            {
                Type = "Sollenex";

                //If no signin, nothing to change
                if (SignInController.mInstance.GetPlayerID() != SollenexApple.mInstance.GetUserID().ToString() || SignInController.mInstance.GetDisplayName() != SollenexApple.mInstance.GetUsername())
                {
                    // A user ID of 0 is treated as no Sollenex sign-in.
                    if (SollenexApple.mInstance.GetUserID() != 0)
                    {
                        //Check Primary and secondary NAME first
                        bool NameBottomNoMatch = false;
                        if (SignInController.mInstance.GetSecondaryDisplayName() == SollenexApple.mInstance.GetUsername() || SignInController.mInstance.GetDisplayName() == SollenexApple.mInstance.GetUsername())
                        {
                            // The numeric user ID is converted to a string because
                            // SignInController compares and stores IDs as strings.
                            SignInController.mInstance.SetPlayerID(SollenexApple.mInstance.GetUserID().ToString());
                            SignInController.mInstance.SetDisplayName(SollenexApple.mInstance.GetUsername());
                            NameBottomNoMatch = true;
                        }

                        //Check Primary and secondary ID 
                        if (SignInController.mInstance.GetSecondaryID() == SollenexApple.mInstance.GetUserID().ToString() || SignInController.mInstance.GetPlayerID() == SollenexApple.mInstance.GetUserID().ToString())
                        {
                            SignInController.mInstance.SetPlayerID(SollenexApple.mInstance.GetUserID().ToString());
                            SignInController.mInstance.SetDisplayName(SollenexApple.mInstance.GetUsername());
                            NameBottomNoMatch = true;
                        }

                        //If neither match, we have a name conflict
                        if (!NameBottomNoMatch)
                        {
                            NeedLogIn = true;
                            OldID = SignInController.mInstance.GetDisplayName();
                            NewConfictingID = SollenexApple.mInstance.GetUsername();
                            // Unlike the GameCentre branch, no social sign-in call is made here.
                            SolleviaLocked = true;
                        }
                    }
                }
            }

            // The state is not reset while already on the SignInChange screen, so the per-update
            // re-check does not restart setup.
            if ((NeedLogIn) && (Game1.gamestate != GameState.SignInChange))
            {
                Game1.nextgamestate = GameState.SignInChangeSetUp;
                Game1.gamestate = GameState.SignInChangeSetUp;
            }

            // Returns true while a conflict remains. UpdateSigninChange relies on a false result
            // to leave the screen.
            return NeedLogIn;
        }


        /// <summary>
        /// Setup Sign In Change
        /// </summary>
        /// <param name="GameFont"></param>
        public void SetUpSignInCHange(SpriteFont GameFont, ScrollingBackground scrollingBG1)
        {
            tutbox = new TutorialBox();
            // The message is assembled from localized fragments 1951 to 1954, interleaved with the
            // provider label, the new name and then the old name taken from the static fields.
            tutbox.SetUpTutorial(Localization.GetText(1951) + Type + Localization.GetText(1952) + NewConfictingID + Localization.GetText(1953) + OldID + Localization.GetText(1954),
                GameFont, ActiveTutorialMode.None, true, new Vector2(200, 180),
                "KKKKKKKKKKKKKKKKKKKKKKKKKKKKKKKK", 4.0f, false);

            kongbutton = new SolleviaButton();
            kongbutton.vLocation = new Vector2(512, 600);
            // Sets the button's alpha parameters before its first UpdateColours call.
            kongbutton.SetAlpha(false, 1.0f, 0.0f, 1.0f);       

            // Without a supplied background, the screen creates its own so that update and draw
            // still have one. A supplied background is kept as the fallback too.
            if (scrollingBG1 == null)
            {
                Random Ran = new Random();
                scrollingBG1 = new ScrollingBackground(Ran);
            }
            ownBackground = scrollingBG1;
        }


        /// <summary>
        /// Update Sign In Change
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <param name="scrollingbackgroundformenu"></param>
        public void UpdateSigninChange(float DeltaTime, ScrollingBackground scrollingbackgroundformenu, Vector2[] MultiTouchTapArray, Player player)
        {
            (scrollingbackgroundformenu ?? ownBackground).UpdateScrollingBackGround(DeltaTime);
            // The message box is updated before input is checked, so its animation keeps running
            // while the screen waits.
            tutbox.UpdateTutorialBox(DeltaTime);

            kongbutton.UpdateColours(DeltaTime);

            
            // Re-acticate sollenex login
            if ((kongbutton.CheckButtonSelected(MultiTouchTapArray, false, Vector2.Zero)) && (SollenexApple.mInstance.GetReadyFlag()) )
            {
                // The Sollenex window opens only when the button is tapped and SollenexApple
                // reports its ready flag.
                SollenexApple.mInstance.OpenSollenexWindow();
            }

            //Check game centre / Sollevia login status is automatically resolved
            if (!CheckSignInForChange(player))
            {
                // The conflict has cleared, because either the provider now reports a matching
                // identity or the stored values were updated by the check, so the game returns to
                // the splash setup.
                Game1.gamestate = GameState.SplashSetUp;
                Game1.nextgamestate = GameState.SplashSetUp;
            }
        }

        /// <summary>
        /// Draw Signin Change
        /// </summary>
        /// <param name="GameFont"></param>
        /// <param name="pointspritebatch"></param>
        /// <param name="HUDSheet"></param>
        /// <param name="scrollingBG"></param>
        public void DrawSigninCHange(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, ScrollingBackground scrollingBG, Texture2D SpriteSheet)
        {
            (scrollingBG ?? ownBackground).DrawScrollingBackGround(pointspritebatch, SpriteSheet);
            // Drawn after the background so that the message box sits on top of it.
            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
            // Heading text from localized entry 1955, centred at the top and flashing with a
            // shared colour value from CharacterSelect.
            TextFunctions.DrawJustifiedText(Localization.GetText(1955), 7.0f, new Vector2(512, 100), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);

            // Drawn last so that the button appears above the message box.
            kongbutton.DrawSolleviaButton(pointspritebatch, HUDSheet, Vector2.Zero);
        }


    }
}
