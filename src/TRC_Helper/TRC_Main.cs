/*
 * Static hub that connects the helper's overlays to the game loop. InitializeTRC_Helper creates
 * the busy-message manager, the message renderer and the notification manager, and separate
 * setters supply the font and language. Each frame, UpdateTRCMain advances an active message and
 * returns true while one is showing, or else lets the busy checker raise one, then updates
 * notifications. DrawTRC_Main draws the message before the notification banner. Both entry points
 * do nothing until initialization has run.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Player;
using TRC_Helper.BusyMessages;
using TRC_Helper.MessageRenderer;
using TRC_Helper.MessageRenderer.Alert;
using TRC_Helper.Notifications;

namespace TRC_Helper
{
    public class TRC_Main
    {
        internal static Message_Renderer messageRenderer;
        public static BusyMessageManager BusyCheck;
        /// <summary>
        /// Set through SetLanguage and read by GameFlags.GetTextScale, which enlarges text by 1.5
        /// for Japanese.
        /// </summary>
        internal static Language language;
        /// <summary>
        /// Sprite-sheet source rectangle that the notification frame stretches and tints into its
        /// dark banner.
        /// </summary>
        internal static Rectangle WhitePixelRectangle; 
        static bool HasBeenInitialized;

        static SpringFont gamefontRef;

        public static void InitializeTRC_Helper(Rectangle WhitePixelRect, Language language)
        {
            WhitePixelRectangle = WhitePixelRect;
            BusyCheck = new BusyMessageManager();
            HasBeenInitialized = true;
            messageRenderer = new Message_Renderer();
            notificationmanager = new NotificationManager();
        }

        public static void SetAssetsOnLoad(SpringFont gamefont)
        {
            gamefontRef = gamefont;
        }

        public static void SetLanguage(Language _language)
        {
            language = _language;
        }

        public static void CreateAlert(AlertType alerttype, string Head = "", string Body = "")
        {
            // Uses the font stored by SetAssetsOnLoad, so that must run before any alert is
            // created.
            AlertHandler.SetUpAlert(alerttype, messageRenderer, gamefontRef, Head, Body);
        }

        public static ExitResult GetExitResult()
        {
            return Message_Renderer.exitResult;
        }

        public static NotificationManager notificationmanager;
        public static bool UpdateTRCMain(float DeltaTime, SpringFont gamefont, ref bool StateJustChanged, Player player)
        {
            if (!HasBeenInitialized)
            {
                return false;
            }

            bool gameShouldTerminate = false;


            if (messageRenderer.IsActive == true)
            {
                messageRenderer.UpdateMessageRenderer(DeltaTime);
                gameShouldTerminate = true;
                // Flags the frame on which the message closes; this method only ever sets the flag
                // to true and never clears it.
                if (!messageRenderer.IsActive)
                {
                    StateJustChanged = true;
                }
            }
            else
            {
                // The busy check only runs while no message is showing, so it cannot replace the
                // current one.
                BusyCheck.UpdateBusyMessageManager(messageRenderer, gamefont);
            }

            // Notifications keep updating whether or not a message is active.
            notificationmanager.UpdateNotificationManager(DeltaTime, player, gamefont);

            return gameShouldTerminate;
        }

        public static void DrawTRC_Main(SpringFont font, Texture2D SpriteSheet, SpriteBatch TopLayerSpriteBatch)
        {
            if (!HasBeenInitialized)
            {
                return;
            }

            if (messageRenderer.IsActive == true)
            {
                messageRenderer.DrawMessageRenderer(font, SpriteSheet, TopLayerSpriteBatch);
            }

            // Drawn after the message into the same top-layer batch.
            notificationmanager.DrawNotificationManager(font, SpriteSheet, TopLayerSpriteBatch);
        }
    }
}
