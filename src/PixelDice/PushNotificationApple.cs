#region Using Statements
using System.IO.IsolatedStorage;
using SEngine;
using Amazon;
using SEngine.Localization;
#endregion

namespace PixelDice
{
    public class DeviceToken
    {
        public static void SetToken()
        {
        }

        public static string RetrieveToken()
        {
            return "";
        }
    }

    /// <summary>
    /// Push notification hooks; on this platform they do not talk to any service.
    /// </summary>
    public class PushNotificationApple
    {
        /// <summary>
        /// Singleton instance of PushNotification class
        /// </summary>
        public static PushNotificationApple mInstance = new PushNotificationApple();
        bool mIsDeviceTokenChanged;

        /// <summary>
        /// Class constructor
        /// </summary>
        public PushNotificationApple()
        {
        }

        public void SubscribeToPushNotification()
        {
        }

        public void UnsubscribeToPushNotification()
        {
        }

        /// <summary>
        /// Setter for device token changed member variable.
        /// </summary>
        /// <param name="_flag">flag to set.</param>
        public void SetDeviceToken(bool _flag)
        {
            mIsDeviceTokenChanged = _flag;
        }

        /// <summary>
        /// Getter for IsDeviceTokenChanged boolean flag.
        /// </summary>
        public bool IsDeviceTokenChanged()
        {
            return mIsDeviceTokenChanged;
        }

        /// <summary>
        /// Clears the device token changed flag for a valid player and token.
        /// </summary>
        /// <param name="_playerID">Player ID</param>
        /// <param name="_deviceToken">Device Token</param>
        public void CreateNewEndPoint(string _playerID, string _deviceToken)
        {
            // A player ID equal to the text "NULL" counts as no player, so nothing is done.
            if(_playerID == "NULL" || _deviceToken == null)
            {
                return;
            }
            if (!mIsDeviceTokenChanged)
            {
                return;
            }

            // Only the flag is cleared; no endpoint request is made here.
            mIsDeviceTokenChanged = false;
        }

        public void PublishMessage(string _playerID, string _message)
        {
        }

        public void CheckForNotificationWhenAppIsTurnedOn()
        {
        }
    }
}
