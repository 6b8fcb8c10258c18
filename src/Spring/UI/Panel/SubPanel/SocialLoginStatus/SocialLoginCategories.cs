/*
 * Three login categories, numbered SOCIAL 0, GAMES 1, SOCIALMEDIA 2.
 */
namespace Spring.UI.Panel.SubPanel.SocialLoginStatus
{
    enum SocialLoginCategories
    {
        SOCIAL,
        GAMES,
        SOCIALMEDIA
    }
}
