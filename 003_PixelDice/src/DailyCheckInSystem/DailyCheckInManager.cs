using Spring;
using System.Xml.Serialization;
using Spring.Utility;
using Spring.Comms.Client;
using Spring.Comms;
using Spring.Comms.Fallback;
using Spring.SAL;
using Spring.Array;
using Spring.Extension.Log;
using Spring.Json;
using GA;
using Spring.Comms.Packets;
using AWSSDKSrc;
using AWSSDKSrc.cognito;
using AWSSDKSrc.identity;
using AWSSDKSrc.mobileanalytics;
using AWSSDKSrc.utility;
using AWSSDKSrc.dynamodb;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Storage;
using SEngine.Serialization;
using Spring.SerializedData;

using Spring.SAL.Settings;
using PixelDice;
using Device = Spring.SAL.Device;
using Spring.Comms.Server.DB;
using GameAnalyticsSDK;
using Spring.SocialSharing;
using Spring.SocialSharing.SocialSerializedData;
using System.Net.NetworkInformation;
using AnalyticsWrapper;

namespace PixelDice.DailyCheckInSystem
{
    /// <summary>
    /// Has no state or behaviour; constructing it has no effect.
    /// </summary>
    class DailyCheckInManager
    {
        public DailyCheckInManager()
        {

        }
    }
}
