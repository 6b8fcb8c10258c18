/*
 * Queues notification texts and shows them one at a time through a single reusable Notification, a
 * translucent black banner with a paragraph of text that slides down from above the screen.
 * AddNewNotifications queues an item and marks the manager active. Each frame,
 * UpdateNotificationManager advances the banner and, once it reports it has finished or a new
 * banner was requested, loads the next queued item or goes inactive. The banner's offset comes
 * from a float lerp where -1 is hidden and 0 is fully shown. Once shown, the banner leaves on a
 * tap inside its band or after four seconds.
 */
using System.Collections.Generic;
using SEngine;
using SEngine.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine.Player;
using SEngine.Rendering;

namespace TRC_Helper.Notifications
{
    /// <summary>
    /// One banner instance that ActivateNotification reloads for each queued item, so its fields
    /// are reset there rather than in the constructor.
    /// </summary>
    class Notification
    {
        public PixelDice.ParagraphTeletext paragraph;

        string MasterText;

        Vector2 Position;
        float HeightOfParagraph;

        public bool NotificationIActive;
        GameObject NotificationFrame;

        GameObject textobjetc;
        public Notification()
        {
            lerper = new LerpHandler_Float();
            // Update and Draw treat a lerp value of -1 as hidden and 0 as fully shown; both ends
            // start at -1.
            lerper.SetLerp(true, -1, -1, 3f);

            NotificationFrame = new GameObject();
            NotificationFrame.DrawRect = TRC_Main.WhitePixelRectangle;
            // Draw resets this to 1024 by 100 each frame and rescales Y, and Update reuses that Y
            // as the height of the tap band.
            vSCale = new Vector2(1024, 80);

            NotificationFrame.SetAllColours(0, 0, 0);
            NotificationFrame.SetAlpha(0.7f);

            textobjetc = new GameObject();
        }

        public void ActivateNotification(NotificationInfo _NotificationInfo, SpringFont gamefont)
        {
            NotificationIActive = true;
            IsExiting = false;
            // Restarts the four second countdown, which only runs once the slide-in has reached 0.
            AutoExitTimer = Notification.ExitTime;
            Txt = _NotificationInfo.MainText;
            // Slides in from -1 (above the screen) to 0.
            lerper.SetLerp(false, -1, 0, 3f, true);

            MasterText = _NotificationInfo.MainText;
            SetUp(gamefont);
        }

        Vector2 vSCale;

        LerpHandler_Float lerper;
        string Txt;
        float AutoExitTimer;
        bool IsExiting;

        const float ExitTime = 4;

        // returns true if COMPELETLEY done / destroyable
        public bool UpdateNotification(float DeltaTime, Player player)
        {
            if (NotificationIActive == true)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                if (IsExiting == false)
                {
                    if (lerper.Value == 0)
                    {
                        // A tap counts only if the first touch has X above zero and Y inside the
                        // banner band scaled by the screen ratio; for example, a band of 100 with
                        // a multiplier of 2 accepts touches with Y below 200.
                        if (player.touchinput.MultiTouchTapArray[0].X > 0 && player.touchinput.MultiTouchTapArray[0].Y < vSCale.Y * Sengine.ScreenRatioUpwardsMultiplier.Y)
                        {
                            Exit();
                        }
                        else
                        {
                            AutoExitTimer -= DeltaTime;
                            if (AutoExitTimer <= 0f)
                            {
                                Exit();
                            }
                        }
                    }
                }
                else // is IsExiting
                {
                    // Reports completion only when the slide-out reaches -1, so the manager waits
                    // for the animation before loading the next item.
                    if (lerper.Value == -1)
                    {
                        return true;
                    }
                }
            }
            // Also returned while the banner is still sliding or showing, or if it was never
            // activated.
            return false;
        }

        void Exit()
        {
            // The guard stops a second tap or timeout from restarting the slide-out.
            if (IsExiting == false)
            {
                IsExiting = true;
                lerper.SetLerp(false, 0, -1, 3f, true);
            }
        }

        private void SetUp(SpringFont gamefont)
        {
            paragraph = new PixelDice.ParagraphTeletext(false);


            float Scale = OrientationMath.GetScaleToMatchRotation(4f, false);


            // For example, a Scale of 4 gives micro 0.75, so the landscape width is 390 * 0.75 =
            // 292.5.
            float micro = 3f / Scale;

            float ParaagraphWidth = 210 * micro;

            if (Orientation.IsLandscape == false)
            {
                // Portrait ignores micro and scales a fixed 180 by the portrait width multiplier.
                ParaagraphWidth = 180 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                textobjetc.vLocation.X = 20;
            }
            else
            {
                ParaagraphWidth = 390 * micro;
                textobjetc.vLocation.X = 20;
            }

            paragraph.SetUpParagraph(gamefont, MasterText, ParaagraphWidth, Scale, TextSettings.LineHeightMultiplier);
            paragraph.AutoCompleteParagraph();

            HeightOfParagraph = paragraph.GetHeightOfParagraph();
        }

        public void DrawNotification(SpringFont gamefont, Texture2D SpriteSheet, SpriteBatch TopLayerSpriteBatch)
        {
            // Draws throughout both slides and while shown, and stops only at -1.
            if (lerper.Value > -1f)
            {
                vSCale = new Vector2(1024, 100);
                // The frame is drawn at Y = 100 * lerp, so it sits at 0 when shown and at -100
                // when hidden. It uses the unscaled 100 height, while the text offset below uses
                // the adjusted height.
                NotificationFrame.Draw(TopLayerSpriteBatch, SpriteSheet, new Vector2(0, vSCale.Y * lerper.Value), vSCale);
                if (Orientation.IsLandscape == true)
                {
                    vSCale.Y = vSCale.Y * Sengine.ScreenRationReductionMultiplier.Y;
                }
                else
                {
                    // In portrait the text offset height becomes 60 times the portrait multiplier,
                    // and the text is pushed 20 down.
                    vSCale.Y = 60f;
                    vSCale.Y = vSCale.Y * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                    textobjetc.vLocation.Y = 20;
                }

                // The text moves with the frame by the adjusted height times the lerp value.
                paragraph.DrawParagraphTeletext(gamefont, TopLayerSpriteBatch, textobjetc.vLocation + new Vector2(0, vSCale.Y * lerper.Value));
            }
        }
    }

    public class NotificationInfo
    {
        /// <summary>
        /// For FriendNotOnSpringServer the given text is treated as a name, and a fixed sentence is
        /// appended after it; other types keep the text unchanged.
        /// </summary>
        public NotificationInfo(string _MainText, NotificationType type = NotificationType.Generic)
        {
            MainText = _MainText;

            switch (type)
            {
                case NotificationType.FriendNotOnSpringServer:
                    MainText = MainText + " has not played any aldezo games, and is not registered on our server. please try again later";
                    break;
            }
        }
        public string MainText;
    }

    public class NotificationManager
    {
        public NotificationManager()
        {
            notifications = new List<NotificationInfo>();
        }


        List<NotificationInfo> notifications;
        bool IsActive;

        Notification notification;

        /// <summary>
        /// Lets the first item of a batch start on the next update even though no banner has
        /// finished.
        /// </summary>
        bool CreateNewNextFrame = false;

        public bool GetIsActive()
        {
            return IsActive;
        }

        public void UpdateNotificationManager(float DeltaTime, Player player, SpringFont gamefont)
        {
            if (IsActive == true)
            {
                if (notification.UpdateNotification(DeltaTime, player) || CreateNewNextFrame)
                {
                    CreateNewNextFrame = false;
                    if (notifications.Count > 0)
                    {
                        // Takes the oldest item first, so notifications appear in the order they
                        // were added.
                        notification.ActivateNotification(notifications[0], gamefont);
                        notifications.RemoveAt(0);
                    }
                    else
                    {
                        // The Notification object is kept and reused if more items arrive later.
                        IsActive = false;
                    }
                }
            }
        }

        public void DrawNotificationManager(SpringFont gamefont, Texture2D SpriteSheet, SpriteBatch TopLayerSpriteBatch)
        {
            if (IsActive == true)
            {
                notification.DrawNotification(gamefont, SpriteSheet, TopLayerSpriteBatch);
            }
        }

        public void AddNewNotifications(NotificationInfo _NotificationInfo)
        {
            IsActive = true;
            // The banner is created on the first add and reused after that.
            if (notification == null)
                notification = new Notification();
            if (notification.NotificationIActive == false)
            {
                // If the banner is idle, the next update starts this item at once; otherwise the
                // item waits behind the current one.
                CreateNewNextFrame = true;
            }
            notifications.Add(_NotificationInfo);
        }
    }
}
