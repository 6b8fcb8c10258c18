/*
 * Runs a sign-in test as an ordered cue sheet of SignInEventType steps, advanced from an update
 * method that is polled again and again. SignInCueGenerator builds the list for a TestType. On
 * each poll, UpdateSignInTests checks whether the current cue's condition now holds on the
 * UserData, and if so calls DoNextEvent. DoNextEvent reads the cue at TestStep, starts its action
 * through SocialManagerMain or the user, and posts a notification. All progress sits in static
 * fields shared by these methods, so one sequence runs per process. The server deletion is
 * asynchronous: DoNextEvent sets IsWaitingForCallback and leaves TestStep alone until
 * ServerUnifiedCallback reports success.
 */
using System;
using System.Collections.Generic;
using Spring.Comms;
using BrasaVel.ServerQuery;
using Microsoft.Xna.Framework;
using Newtonsoft.Json.Linq;
using Microsoft.Xna.Framework.Input.Touch;
using BrasaVel.Notifications;
using BrasaVel.Server;
using BrasaVel.User;
using SocialManager_SocialType_Deprecate = Spring.Comms.SocialType;
namespace BrasaVel.UnitTests
{
    /// <summary>
    /// Each value names one cue: a sign-in or sign-out, a UID copy or comparison, a server or local
    /// clearing step, or the end marker. SignInCueGenerator decides the order they run in.
    /// </summary>
    enum SignInEventType
    {
        ClearAllTestDataFromServer,
        FacebookLogin,
        FacebookLogout,
        PlatformServiceLogin,
        PlatformServiceLogout,
        RemoveAllSocialsFromUser,
        CopySelvanexForComparrison,
        CopyGameUIDForComparrison,
        CompareSelvanexUID,
        CompareGameUID,
        TestComplete,
        AddGameSpecificUID,
        None
    }
    /// <summary>
    /// Selects which cue sheet SignInCueGenerator returns; None makes UpdateSignInTests do nothing.
    /// </summary>
    enum TestType
    {
        SignInGoogle_ThenfaceBook_WithNewAccount,
        None
    }

    /// <summary>
    /// State is static and persists across updates, so the test runs as one global sequence per
    /// process.
    /// </summary>
    internal class SignInTests
    {
        /// <summary>
        /// No line in this class assigns it, so it holds the enum's default, its first member, and
        /// UpdateSignInTests runs that sheet; only None would stop it.
        /// </summary>
        static TestType testtype;
        /// <summary>
        /// Matches the signature of ServerUnifiedCallback.
        /// </summary>
        public delegate void DEL_ServerCallback(ServerRequestErrorType resp);

        static bool IsWaitingForCallback = false;
        /// <summary>
        /// Index into TestEventsToRun of the next cue DoNextEvent will start. It is bumped before
        /// the action runs, or by the callback for the server cue.
        /// </summary>
        static int TestStep = 0;
        /// <summary>
        /// The cue most recently started; UpdateSignInTests switches on it to choose what to poll
        /// for.
        /// </summary>
        static SignInEventType CurrentEvent = SignInEventType.None;
        static List<SignInEventType> TestEventsToRun;
        /// <summary>
        /// Scratch pair reused by the Facebook and platform checks, which overwrite it with each
        /// lookup.
        /// </summary>
        static SocialPair SP;
        /// <summary>
        /// Selvanex UID captured by CopySelvanexForComparrison and read back by CompareSelvanexUID.
        /// </summary>
        static string PixUID;
        /// <summary>
        /// Game-specific UID captured for CompareGameUID to check against.
        /// </summary>
        static string GameUID;
        /// <summary>
        /// Receives the found flag of whichever lookup ran last.
        /// </summary>
        static bool HasThisSocial;
        /// <summary>
        /// Polled repeatedly; each case waits until its condition holds and only then advances to
        /// the next cue.
        /// </summary>
        public static void UpdateSignInTests(SocialManagerMain manager, UserData user)
        {
            if (testtype != TestType.None)
            {
                // The cue sheet is rebuilt on each update until TestStep moves past the first
                // cue.
                if (TestStep == 0)
                {
                    Console.WriteLine("STARTING THE TEST");
                    // For the shown test type, the first cue is AddGameSpecificUID, which does not
                    // wait, so DoNextEvent moves TestStep to 1 and adds the game UID. It then
                    // recurses into PlatformServiceLogin at index 1 and returns with TestStep at 2
                    // and CurrentEvent set to that login.
                    TestEventsToRun = SignInCueGenerator.GetCueSheetForTest(testtype);

                    DoNextEvent(manager, user);
                }
               
                // RemoveAllSocialsFromUser and AddGameSpecificUID never reach this switch as
                // CurrentEvent, because DoNextEvent recurses past them. A current cue with no case
                // here, such as None or a logout, throws NotImplementedException.
                switch (CurrentEvent)
                {
                    case SignInEventType.ClearAllTestDataFromServer:
                    // TestComplete is the last cue, and nothing here calls DoNextEvent, so the
                    // sequence stops.
                    case SignInEventType.TestComplete:
                        break;
                    case SignInEventType.FacebookLogin:
                        // When the Facebook pair is not yet registered nothing happens and the
                        // check repeats on the next update.
                        SP = user.GetThisSocialPair(SocialType.Facebook, out HasThisSocial);
                        if (HasThisSocial && SP.RegisteredWithServer)
                        {
                            string msg = "FACEBOOK ID REGISTERED ON SERVER";
                            // SP is reused for the Selvanex lookup only to label whether that ID
                            // is present yet.
                            SP = user.GetThisSocialPair(SocialType.Selvanex, out HasThisSocial);
                            if (HasThisSocial)
                            {
                                msg += ", HAS PIX ID";
                            }
                            else
                            {
                                msg += ", NO PIX ID";
                            }

                            TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo(msg, TRC_Helper.Notifications.NotificationType.Success));

                            DoNextEvent(manager, user);
                        }
                        break;
                    case SignInEventType.CopySelvanexForComparrison:
                        // The copied UID is kept for CompareSelvanexUID later in the cue sheet.
                        SocialPair PixPair = user.socialpaircontainer.GetThisSocialPair(SocialType.Selvanex, out HasThisSocial);
                        if (HasThisSocial)
                        {
                            PixUID = PixPair.UID;
                            TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("PIX ID COPIED", TRC_Helper.Notifications.NotificationType.Success));

                            DoNextEvent(manager, user);
                        }
                        break;
                    case SignInEventType.CompareSelvanexUID:
                        SocialPair CurrentPixPair = user.socialpaircontainer.GetThisSocialPair(SocialType.Selvanex, out HasThisSocial);
                        if (HasThisSocial)
                        {
                            // Both outcomes are posted with the Success notification type; only
                            // the message text tells them apart.
                            if (PixUID == CurrentPixPair.UID)
                            {
                                TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("PIX UIDS MATCH", TRC_Helper.Notifications.NotificationType.Success));
                            }
                            else
                            {
                                TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("PIX UIDS DO NOT MATCH", TRC_Helper.Notifications.NotificationType.Success));
                            }
                            DoNextEvent(manager, user);
                        }
                        break;
                    case SignInEventType.CopyGameUIDForComparrison:
                        // ThisGameSocial selects the game-specific pair that AddGameSpecificUID
                        // created.
                        SocialPair GamePair = user.socialpaircontainer.GetThisSocialPair(SocialManagerMain.ThisGameSocial, out HasThisSocial);
                        if (HasThisSocial)
                        {
                            GameUID = GamePair.UID;
                            TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("PIX ID COPIED", TRC_Helper.Notifications.NotificationType.Success));

                            DoNextEvent(manager, user);
                        }
                        break;
                    case SignInEventType.CompareGameUID:
                        SocialPair CurrentGamePair = user.socialpaircontainer.GetThisSocialPair(SocialManagerMain.ThisGameSocial, out HasThisSocial);
                        if (HasThisSocial)
                        {
                            // Compares against the UID captured earlier by
                            // CopyGameUIDForComparrison; both outcomes move to the next cue.
                            if (GameUID == CurrentGamePair.UID)
                            {
                                TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("PIX UIDS MATCH", TRC_Helper.Notifications.NotificationType.Success));
                            }
                            else
                            {
                                TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("PIX UIDS DO NOT MATCH", TRC_Helper.Notifications.NotificationType.Success));
                            }
                            DoNextEvent(manager, user);
                        }
                        break;
                    case SignInEventType.PlatformServiceLogin:
                        // The platform pair is chosen at run time: Google Play or otherwise the
                        // Apple service.
                        SP = user.GetThisSocialPair(SocialManagerMain.GetBestSocialTypeForThisPlatform(), out HasThisSocial);
                        // As in the Facebook case, the cue advances only once the pair exists and
                        // is marked registered with the server.
                        if (HasThisSocial && SP.RegisteredWithServer)
                        {
                            string msg = GetBestSocialTypeAsString() + " ID REGISTERED ON SERVER";
                            SP = user.GetThisSocialPair(SocialType.Selvanex, out HasThisSocial);
                            if (HasThisSocial)
                            {
                                msg += ", HAS PIX ID";
                            }
                            else
                            {
                                msg += ", NO PIX ID";
                            }

                            TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo(msg, TRC_Helper.Notifications.NotificationType.Success));

                            DoNextEvent(manager, user);
                        }
                        break;
                    default:
                        throw new NotImplementedException();
                }



            }
        }

        /// <summary>
        /// Starts the cue at TestStep. A cue that needs no server reply advances TestStep before
        /// its action runs.
        /// </summary>
        private static void DoNextEvent(SocialManagerMain manager, UserData user)
        {
            // Only one event may be in flight; the flag is held only while a server request
            // awaits a successful ServerUnifiedCallback.
            if (IsWaitingForCallback) { return; }
            // TestStep must index inside TestEventsToRun.
            CurrentEvent = TestEventsToRun[TestStep];
            // Only ClearAllTestDataFromServer waits on a server reply. For it, TestStep stays put
            // so ServerUnifiedCallback can advance it, while every other cue advances now.
            IsWaitingForCallback = CurrentEvent == SignInEventType.ClearAllTestDataFromServer;
            if (!IsWaitingForCallback) { TestStep++; }
            switch(CurrentEvent)
            {
                case SignInEventType.ClearAllTestDataFromServer:
                    ClearAllTestDataFromServer(user);
                    CurrentEvent = SignInEventType.ClearAllTestDataFromServer;
                    break;
                case SignInEventType.FacebookLogin:
                    // The sign-in result is not awaited here; UpdateSignInTests instead polls for
                    // a registered Facebook pair.
                    manager.SignInTo(SocialType.Facebook, false);
                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("FACEBOOK SignIn", TRC_Helper.Notifications.NotificationType.Success));
                    break;
                case SignInEventType.FacebookLogout:
                    manager.SignOutOf(SocialManager_SocialType_Deprecate.Facebook);
                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("FACEBOOK LOGOUT", TRC_Helper.Notifications.NotificationType.Success));
                    break;
                case SignInEventType.PlatformServiceLogin:
                    SocialType type = SocialManagerMain.GetBestSocialTypeForThisPlatform();
                    string msg = GetBestSocialTypeAsString();
                    manager.SignInTo(type, false);

                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo(msg + " SIgn In", TRC_Helper.Notifications.NotificationType.Success));
                    break;
                case SignInEventType.CopySelvanexForComparrison:
                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("Copy PixID", TRC_Helper.Notifications.NotificationType.Success));
                    break;
                case SignInEventType.CopyGameUIDForComparrison:
                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("Copy GameUID", TRC_Helper.Notifications.NotificationType.Success));
                    break;
                case SignInEventType.CompareSelvanexUID:
                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("Compare PixID", TRC_Helper.Notifications.NotificationType.Success));
                    break;
                case SignInEventType.RemoveAllSocialsFromUser:
                    // Replaces the whole container, dropping every social pair the user held.
                    user.socialpaircontainer = new SocialPairListHolder();
                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("DELETING ALL SOCIAL PAIRS", TRC_Helper.Notifications.NotificationType.Success));
                    // Recursing starts the next cue at once. In the shown sheet, index 5 clears
                    // the socials, index 6 AddGameSpecificUID recurses again, and FacebookLogin at
                    // index 7 becomes the current cue.
                    DoNextEvent(manager, user);
                    break;
                case SignInEventType.AddGameSpecificUID:
                    AddGameUID(user);
                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("ADD GAME UIS", TRC_Helper.Notifications.NotificationType.Success));
                    // Recurses like the clearing cue, so a fresh game UID is added and the
                    // following cue starts in the same update.
                    DoNextEvent(manager, user);
                    break;
                case SignInEventType.TestComplete:
                    TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo("TEST IS COMPLETE", TRC_Helper.Notifications.NotificationType.Success));
                    break;
            }
        }

        /// <summary>
        /// The signature matches DEL_DoDeleteRequestCallBack, so this can be passed to the deletion
        /// request.
        /// </summary>
        static void ServerUnifiedCallback(ServerRequestErrorType resp)
        {
            // Success advances the cue and releases the in-flight guard; any other response
            // throws.
            if (resp == ServerRequestErrorType.Sucess)
            {
                TestStep++;
                IsWaitingForCallback = false;
            }
            else
            {
                throw new Exception("ALEX YOU SUCK DICK");
            }
        }
        private static void ClearAllTestDataFromServer(UserData user)
        {
            // A Selvanex pair is required because its UID keys the server deletion; without it
            // this throws.
            bool DidFind = false;
            SocialPair Pixpair = user.GetThisSocialPair(SocialType.Selvanex, out DidFind);
            if (!DidFind)
            {
                throw new Exception();
            }
            // Asks for CloudSave deletion for that Selvanex UID, with ServerUnifiedCallback
            // receiving the result.
            SocialSereverQueries.DoDeleteRequest(new SocialSereverQueries.DEL_DoDeleteRequestCallBack(ServerUnifiedCallback), ServerQuery.DeletionRequests.TypeOfDeletion.CloudSave, Pixpair.UID, null);
        }
        private static void AddGameUID(UserData user)
        {
            // A new GUID on each call, so the game UID differs every time this runs.
            user.AddSocialType(SocialManagerMain.ThisGameSocial, "", Guid.NewGuid().ToString(), "", false);
        }
        private static void SignInToGooglePlay_OrGameCentre(UserData user, SocialManagerMain socialmanager)
        {
            socialmanager.SignInTo(SocialType.Facebook, false);
        }
        /// <summary>
        /// Any platform type other than Google_Play is labelled Apple.
        /// </summary>
        private static string GetBestSocialTypeAsString()
        {
            string msg;
            SocialType t = SocialManagerMain.GetBestSocialTypeForThisPlatform();
            // For example, a platform type of Google_Play gives "Google", and any other value
            // gives "Apple".
            if (t == SocialType.Google_Play)
            {
                msg = "Google";
            }
            else
            {
                msg = "Apple";
            }
            return msg;
        }
    }
    /// <summary>
    /// Maps a TestType to the ordered cue list that SignInTests steps through by index.
    /// </summary>
    internal class SignInCueGenerator
    {
        /// <summary>
        /// An unlisted test type yields an empty cue sheet.
        /// </summary>
        internal static List<SignInEventType> GetCueSheetForTest(TestType testtype)
        {
            List<SignInEventType> resp = new List<SignInEventType>();

            switch (testtype)
            {
                case TestType.SignInGoogle_ThenfaceBook_WithNewAccount:
                    // The sheet holds ten cues, indices 0 to 9, ending with TestComplete. The
                    // platform sign-in comes before the first Facebook sign-in.
                    resp.Add(SignInEventType.AddGameSpecificUID);
                    resp.Add(SignInEventType.PlatformServiceLogin);
                    resp.Add(SignInEventType.FacebookLogin);
                    // The UIDs are copied before the socials are removed, so the later comparison
                    // checks whether signing in again restores the same Selvanex account.
                    resp.Add(SignInEventType.CopySelvanexForComparrison);
                    resp.Add(SignInEventType.CopyGameUIDForComparrison);
                    // After clearing, a new game UID is added and Facebook signs in again before
                    // the comparison.
                    resp.Add(SignInEventType.RemoveAllSocialsFromUser);
                    resp.Add(SignInEventType.AddGameSpecificUID);
                    resp.Add(SignInEventType.FacebookLogin);
                    // CompareSelvanexUID starts only after the second FacebookLogin poll sees a
                    // registered Facebook pair. It then waits until a Selvanex pair exists before
                    // comparing.
                    resp.Add(SignInEventType.CompareSelvanexUID);
                    resp.Add(SignInEventType.TestComplete);
                    break;
            }

            return resp;
        }
    }
}
