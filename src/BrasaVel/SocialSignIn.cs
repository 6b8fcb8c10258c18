/*
 * Each call checks which pending sign-ins (Facebook, iOS Game Center, Google Play) have reached an
 * outcome and turns that outcome into changes on the user and the caller's variables. A raised
 * flag marks a provider as pending. While its provider is still pending or incomplete, the flag
 * stays set and a later call checks again. On success the account is added to the user, its type
 * goes into the output list, the caller's sub-account flag is set and the pending flag is cleared.
 * On failure or cancellation the flag is cleared and the state is set to failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SEngine;
using BrasaVel.PlayServices;
using GooglePlayServices;
using Spring.Comms;

namespace BrasaVel
{
  public class SocialSignIn
  {
    /// <summary>
    /// These are public, so a caller raises one to start watching a provider. Within this class,
    /// only the constructor and UpatdeSocialSignIn set them, and both only to false.
    /// </summary>
    public bool SigningInTofacebook_TempVariable;
    public bool SigningInToGameCenter_TempVariable;
    public bool SigningInToGooglePlayCenter_TempVariable;

    public SocialSignIn()
    {
      SigningInToGameCenter_TempVariable = false;
      SigningInTofacebook_TempVariable = false;
      SigningInToGooglePlayCenter_TempVariable = false;
    }


    /// <summary>
    /// signinstate changes only when a provider reaches an outcome, and the providers are checked
    /// in the order Facebook, Game Center, Google Play, so the last outcome wins. For example, if
    /// Facebook succeeds and Game Center fails in one call, the list holds FACEBOOK and signinstate
    /// ends as SigninInFailed. HasSubAccountToRegisterOnServer is only ever set true here, never
    /// reset.
    /// </summary>
    public void UpatdeSocialSignIn(UserData User, ref SocialSignInStateAndeErrors signinstate, out List<Spring.Comms.SocialType> SetTheseSocialsToUpdate, ref bool HasSubAccountToRegisterOnServer)
    {
      // Stays null when no sign-in succeeds during this call.
      SetTheseSocialsToUpdate = null;

      if (SigningInTofacebook_TempVariable)
      {
        // Success needs the success state plus non-null user info and friends. If the state is
        // success but either is null, neither branch runs and the flag stays set.
        if (SocialManagerMain.facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.SignInSuccess &&
          SocialManagerMain.facebookmanager.GetUserInfo() != null && SocialManagerMain.facebookmanager.GetUserFriends() != null)
        {
          SocialManagerMain.facebookmanager.GetUserFriends();

          SigningInTofacebook_TempVariable = false;
          signinstate = SocialSignInStateAndeErrors.SignInSuccess;

          User.AddSocialType(Spring.Comms.SocialType.FACEBOOK, SocialManagerMain.facebookmanager.GetUserInfo().name, SocialManagerMain.facebookmanager.GetUserInfo().id, SocialManagerMain.facebookmanager.GetUserInfo().accessToken, false);
          if (SetTheseSocialsToUpdate == null)
            SetTheseSocialsToUpdate = new List<Spring.Comms.SocialType>();
          HasSubAccountToRegisterOnServer = true;
          SetTheseSocialsToUpdate.Add(Spring.Comms.SocialType.FACEBOOK);

          TrySelvanex();
        }
        else if (SocialManagerMain.facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.SigninInFailed || SocialManagerMain.facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.UserCancelled)
        {
          // Only a cancellation is recorded on the user. A plain failure just clears the flag.
          if (SocialManagerMain.facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.UserCancelled)
            User.CanceledSIgnIn(Spring.Comms.SocialType.FACEBOOK);

          SigningInTofacebook_TempVariable = false;
          signinstate = SocialSignInStateAndeErrors.SigninInFailed;
        }
      }

      if (SigningInToGameCenter_TempVariable)
      {
        if (SocialManagerMain.iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.SignInSuccess)
        {
          SigningInToGameCenter_TempVariable = false;
          signinstate = SocialSignInStateAndeErrors.SignInSuccess;

          // No token is taken from Game Center, so "0" is stored.
          User.AddSocialType(Spring.Comms.SocialType.IOS_GAME_CENTER, SocialManagerMain.iOS_gamecentermanager.GetPlayerName(), SocialManagerMain.iOS_gamecentermanager.GetPlayerID(), "0", false);
          if (SetTheseSocialsToUpdate == null)
            SetTheseSocialsToUpdate = new List<Spring.Comms.SocialType>();
          // Only added if the type isn't already in the list.
          if (!SetTheseSocialsToUpdate.Contains(Spring.Comms.SocialType.IOS_GAME_CENTER))
            SetTheseSocialsToUpdate.Add(Spring.Comms.SocialType.IOS_GAME_CENTER);

          HasSubAccountToRegisterOnServer = true;

          TrySelvanex();
        }
        else if (SocialManagerMain.iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.SigninInFailed || SocialManagerMain.iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.UserCancelled)
        {
          if(SocialManagerMain.iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.UserCancelled)
            User.CanceledSIgnIn(Spring.Comms.SocialType.IOS_GAME_CENTER);
          SigningInToGameCenter_TempVariable = false;
          signinstate = SocialSignInStateAndeErrors.SigninInFailed;
        }
      }

      if (SigningInToGooglePlayCenter_TempVariable)
      {
        // While the status is SIGNING_IN nothing changes and the flag stays set.
        if (PlayServicesManager.lastKnownSignInStatus != SignInStatusKind.SIGNING_IN)
        {
          if (PlayServicesManager.lastKnownSignInStatus == SignInStatusKind.SIGN_IN_SUCCEEDED)
          {
            // If the status says succeeded but IsSignedIn is false, the flag stays set and the
            // next call checks again.
            if (SocialManagerMain.playservicesmanager.IsSignedIn())
            {
              SigningInToGooglePlayCenter_TempVariable = false;
              signinstate = SocialSignInStateAndeErrors.SignInSuccess;

              User.AddSocialType(Spring.Comms.SocialType.GOOGLE_PLAY_SERVICES, SocialManagerMain.playservicesmanager.GetPlayerName(), SocialManagerMain.playservicesmanager.GetPlayerUID(), "0", false);


              if (SetTheseSocialsToUpdate == null)
                SetTheseSocialsToUpdate = new List<Spring.Comms.SocialType>();
              SetTheseSocialsToUpdate.Add(Spring.Comms.SocialType.GOOGLE_PLAY_SERVICES);

              HasSubAccountToRegisterOnServer = true;

              TrySelvanex();
            }
          }
          else
          {
            // Any other finished status ends the attempt as failed, but only SIGN_IN_FAILED is
            // recorded on the user as a cancel.
            if (PlayServicesManager.lastKnownSignInStatus == SignInStatusKind.SIGN_IN_FAILED)
              User.CanceledSIgnIn(Spring.Comms.SocialType.GOOGLE_PLAY_SERVICES);

            SigningInToGooglePlayCenter_TempVariable = false;
            signinstate = SocialSignInStateAndeErrors.SigninInFailed;
          }
        }
      }
    }
    public void TrySelvanex()
    {
    }
  }
}
