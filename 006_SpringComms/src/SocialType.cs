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
        Kartridge
    }
}
