namespace Spring.Comms
{
    /// <summary>
    /// No explicit values, so each number depends on position; inserting before Count shifts every
    /// later value, and Discord and Kartridge come after Count so they are left out of counts.
    /// </summary>
    public enum SocialType
    {
        Selvanex,                     
        Facebook,                
        PhoneNumber,                 
        Vikings_UID,                 
        EmailAddress,                
        Game,          
        None, 
        GooglePlayServices, 
        IOS_GameCentre,              
        FriendCode, 
        CampaignClicker_UID,         
        DIF_UID,                     
        Steam,                     
        Pix_FriendCode,
        Playstation4,
        TDD2_UID,
        Nuclien,
        TLE_UID,
        TDDTCG,
        PixoCities,
        TDD1_UID,
        PrisonPlanet_UID,   
        DND_UID,     
        Count,
        Discord,
        Kartridge,

        // The names the callers use for the values above; an alias keeps the value, so saves and
        // the wire are unchanged.
        SELVANEX = Selvanex,
        PixID = Selvanex,
        PIX = Selvanex,
        Pix = Selvanex,
        Local = Selvanex,
        Gamecenter = Selvanex,
        SelvanexServer = Selvanex,
        SpringServer = Selvanex,
        SPRING = Selvanex,
        FACEBOOK = Facebook,
        kFacebook = Facebook,
        FaceBook = Facebook,
        PHONE_NUMBER = PhoneNumber,
        EMAIL = EmailAddress,
        GAME = Game,
        GUEST = None,
        NoSocialPlatform = None,
        GOOGLE_PLAY_SERVICES = GooglePlayServices,
        GooglePlayGamesGPGSPlugin = GooglePlayServices,
        PLAY_SERVICES = GooglePlayServices,
        Google_Play = GooglePlayServices,
        GooglePlay = GooglePlayServices,
        Google = GooglePlayServices,
        GoogleCloud = GooglePlayServices,
        IOS_GAME_CENTER = IOS_GameCentre,
        GameCenter = IOS_GameCentre,
        GAME_CENTER = IOS_GameCentre,
        Apple_Game_Centre = IOS_GameCentre,
        FRIEND_CODE = FriendCode,
        FRIENDCODE = FriendCode,
        SELVANEX_NUMERIC_CODE = FriendCode,
        CompletePixon = FriendCode,
        CAMPAIGN_CLICKER = CampaignClicker_UID,
        DIF = DIF_UID,
        STEAM = Steam,

        // Kinds the callers name that none of the above is.
        Server,
        SpringGames,
        STANDALONE,
        Android,
        All,
        NOTIFICATIONS,
        MOBILE_RATING,
        PixelDiceForumsLogin
    }
}
