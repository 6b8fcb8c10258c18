/*
 * Shows a shortcut button labelled "Free Dice", or "Free Kreds" on the web player. A tap opens the
 * free Kreds offer on the web player and the cinema interior elsewhere. Update and draw both skip
 * the button while a tutorial runs or the overworld hint manager is active, so it can be neither
 * seen nor tapped then.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.ShopInterirors;
using PixelDice.Overworld.MapPieceTypes;
using PixelDice.WebBuild;

namespace PixelDice.Overworld
{
    class CinemaButtonManager
    {
        BackOKButton CinemaShortCutButton;
        public CinemaButtonManager(Player localplayer)

        {
            CinemaShortCutButton = new BackOKButton(localplayer);
            CinemaShortCutButton.Back_OKButton.SetButtonText(true, "Free", "Dice");
            // On the web player, this replaces the label set on the line above.
            if (Game1.Platform_WebPlayer) { CinemaShortCutButton.Back_OKButton.SetButtonText(true, "Free", "Kreds"); }
            CinemaShortCutButton.Back_OKButton.ButtonText.scale = 3.6f;
        }
        public void UpdateCinemaButtonManager(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            if (Game1.tutorialmode == ActiveTutorialMode.None && !OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive)
            {
                bool Activated = CinemaShortCutButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
                if (Activated)
                {
                    if (Game1.Platform_WebPlayer) { WebFreeKreds.GoToFreeKredsOffer(); }
                    else
                    {
                        // The interior is not requested while a quest reward is showing. Setting
                        // the overlay mode and InteriorThatWillBeActivated together passes the
                        // cinema type on to the interior setup.
                        if (!OverWorldQuestRewardsManager.OverWorldQuestRewardActive)
                        {
                            Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                            ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_Cinema;
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        }
                    }
                }
            }
        }
        public void DrawCinemaButtonManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (Game1.tutorialmode == ActiveTutorialMode.None && !OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive)
            {
                // The offset follows the horizontal map lerper. At 1024 the button sits at its own
                // position, and at 0 it is shifted 1024 px left, so it slides with the town view.
                CinemaShortCutButton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(WorldMapHorizontalLocationManager.lerper.Value - 1024, 0));
            }
        }
    }
}
