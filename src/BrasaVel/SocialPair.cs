/*
 * Holds one linked social account (identifier, display name, access token, social type and a
 * server registration flag) and persists it through either the engine Writer/Reader or a
 * BinaryWriter/BinaryReader. Both save paths write the same five values in the same order, and
 * both load paths read them back in that order. The load paths take a version number that decides
 * two things: below 2 the stored type integer is translated from the older Spring.Comms enum, and
 * the registration flag is read only above 2. Saving writes all five values, so saved data needs a
 * load version above 2 to be read back in step.
 */
using System;
using System.IO;

using SEngine;
using Spring.Comms;
using SocialManager_SocialType_Deprecate = Spring.Comms.SocialType;

namespace BrasaVel
{
  public class SocialPair
  {
    public string UID;
    private string DisplayName;
    private string AccessToken;
    private SocialType socialtype;

    /// <summary>
    /// Set false by the four-argument constructor. Loads with version 2 or lower don't read it, so
    /// it keeps its current value, which is false on a freshly constructed object.
    /// </summary>
    public bool RegisteredWithServer;
    /// <summary>
    /// Leaves every string null. Saving through a BinaryWriter needs all three strings non-null,
    /// because BinaryWriter.Write(string) throws on null.
    /// </summary>
    public SocialPair()
    { }


    /// <summary>
    /// Copies only UID, type and display name. AccessToken stays null and RegisteredWithServer
    /// stays false on the copy.
    /// </summary>
    public SocialPair(SocialPair socialpairtodeepcopy)
    {
      UID = socialpairtodeepcopy.UID;
      socialtype = socialpairtodeepcopy.GetThisSocialtype();

      DisplayName = socialpairtodeepcopy.GetDisplayName();
    }

    public SocialPair(Reader reader, int VersionNumberForLoad)
    {
      LoadSocialPair(reader, VersionNumberForLoad);
    }



    /// <summary>
    /// Maps each of the twelve older enum members to its current SocialType, with None becoming
    /// GUEST. For example, an old record holding the None value loads as GUEST.
    /// </summary>
    public static SocialType GetSocialManager_SocialType_DeprecateToSocialType(SocialManager_SocialType_Deprecate social)
    {
      switch (social)
      {
        case SocialManager_SocialType_Deprecate.CampaignClicker_UID:
          return SocialType.CAMPAIGN_CLICKER;
        case SocialManager_SocialType_Deprecate.DIF_UID:
          return SocialType.DIF;
        case SocialManager_SocialType_Deprecate.EmailAddress:
          return SocialType.EMAIL;
        case SocialManager_SocialType_Deprecate.Facebook:
          return SocialType.FACEBOOK;
        case SocialManager_SocialType_Deprecate.FriendCode:
          return SocialType.FRIEND_CODE;
        case SocialManager_SocialType_Deprecate.Game:
          return SocialType.GAME;
        case SocialManager_SocialType_Deprecate.GooglePlayServices:
          return SocialType.GOOGLE_PLAY_SERVICES;
        case SocialManager_SocialType_Deprecate.IOS_GameCentre:
          return SocialType.IOS_GAME_CENTER;
        case SocialManager_SocialType_Deprecate.None:
          return SocialType.GUEST;
        case SocialManager_SocialType_Deprecate.PhoneNumber:
          return SocialType.PHONE_NUMBER;
        case SocialManager_SocialType_Deprecate.Selvanex:
          return SocialType.SELVANEX;
        case SocialManager_SocialType_Deprecate.Steam:
          return SocialType.STEAM;
      }
      // Reached by any value without a case, such as an integer from storage that matches no older
      // member, so that load fails with this exception.
      throw new Exception("MISSED");
    }

    public SocialPair(SocialType _socialtype, string _UID, string _DisplayName, string _AccessToken)
    {
      RegisteredWithServer = false;
      socialtype = _socialtype;
      UID = _UID;
      DisplayName = _DisplayName;
      AccessToken = _AccessToken;
    }

    public SocialPair(BinaryReader binaryreader, int VersionNumberForLoad)
    {
      LoadSocialPair(binaryreader, VersionNumberForLoad);
    }

    /// <summary>
    /// Overwrites whatever token is already held, without checking it.
    /// </summary>
    public void SetAccessTokenForTheFirstTime(string aToken)
    {
      AccessToken = aToken;
    }

    public string GetAccessToken()
    {
      return this.AccessToken;
    }

    /// <summary>
    /// The order here must match LoadSocialPair exactly. Every value uses the same key "s".
    /// </summary>
    public void SaveSocialPair(Writer writer)
    {
      writer.WriteString("s", UID);
      writer.WriteString("s", DisplayName);
      writer.WriteString("s", AccessToken);
      // Stores the current enum's integer. A loader given a version below 2 would read this value
      // as the older enum instead.
      writer.WriteInt("s", (int)socialtype);

      // Always written, so a load with version 2 or lower leaves this value unread in the stream.
      writer.WriteBool("s", RegisteredWithServer);
    }

    /// <summary>
    /// Same order as the Writer overload. The type is stored as four bytes.
    /// </summary>
    public void SaveSocialPair(BinaryWriter binarywriter)
    {
      binarywriter.Write(UID);
      binarywriter.Write(DisplayName);
      binarywriter.Write(AccessToken);
      binarywriter.Write((int)socialtype);

      binarywriter.Write(RegisteredWithServer);
    }
    public SocialType GetThisSocialtype()
    {
      return socialtype; ;
    }

    public string GetDisplayName()
    {
      return this.DisplayName;
    }

    public void SetDisplayName(string NewName)
    {
      DisplayName = NewName;
    }
    public void LoadSocialPair(Reader reader, int VersionNumberForLoad)
    {


      reader.ReadString("s", ref UID);
      reader.ReadString("s", ref DisplayName);
      reader.ReadString("s", ref AccessToken);
      //socialtype
      int cvalue = 0;
      reader.ReadInt("s", ref cvalue);
      // Version 0 or 1 means cvalue holds an older enum value, which goes through the translation
      // table.
      if (VersionNumberForLoad < 2)
      {
        socialtype = GetSocialManager_SocialType_DeprecateToSocialType((SocialManager_SocialType_Deprecate)cvalue);
      }
      else
      {
        socialtype = (SocialType)cvalue;
      }

      // Only versions 3 and up carry the flag. Version 2 reads the type directly but leaves the
      // flag unread.
      if (VersionNumberForLoad > 2)
      {
        reader.ReadBool("s", ref RegisteredWithServer);
      }
    }

    public void LoadSocialPair(BinaryReader binaryreader, int VersionNumberForLoad)
    {
    
      
      UID = binaryreader.ReadString();
      DisplayName = binaryreader.ReadString();
      AccessToken = binaryreader.ReadString();
      //socialtype
      int cvalue = 0;
      // ReadInt32 consumes the four bytes written by Write((int)socialtype).
      cvalue = binaryreader.ReadInt32();
      if (VersionNumberForLoad < 2)
      {
        socialtype = GetSocialManager_SocialType_DeprecateToSocialType((SocialManager_SocialType_Deprecate)cvalue);
      }
      else
      {
        socialtype = (SocialType)cvalue;
      }

      // Same version rule as the Reader overload.
      if (VersionNumberForLoad > 2)
      {
        RegisteredWithServer = binaryreader.ReadBoolean();
      }
    }
      }
  //end
  }
