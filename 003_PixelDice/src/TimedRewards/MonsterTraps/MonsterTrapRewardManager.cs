using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using System;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using Spring.SerializedData;
using Spring.Comms.Fallback;
using Spring.Comms;
using Spring.Utility;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Spring;
using Spring.Comms.Client;
using Spring.SAL;
using AWSSDKSrc;
using AWSSDKSrc.cognito;
using AWSSDKSrc.identity;
using AWSSDKSrc.mobileanalytics;
using AWSSDKSrc.utility;
using AWSSDKSrc.dynamodb;
using Spring.Queuing.Flow;
using Spring.SocialSharing.SocialSerializedData;
using Spring.SocialSharing;
using Spring.Extension.Log;
using Microsoft.Xna.Framework.GamerServices;
using CoppaManager;
using Spring.SAL.Settings;
using SEngine.Serialization;
using Spring.Array;
using Microsoft.Xna.Framework.Media;
using SocialManager.SocialSerializedData;
using AnalyticsWrapper;

namespace PixelDice.TimedRewards.MonsterTraps
{
    /// <summary>
    /// Has no behaviour; the DateTime field keeps its default value because nothing assigns it.
    /// </summary>
    class MonsterTrapRewardManager
    {
        
        DateTime TimrFromInternet;




        //Constructor
        public MonsterTrapRewardManager()
        {

        }

    }
}
