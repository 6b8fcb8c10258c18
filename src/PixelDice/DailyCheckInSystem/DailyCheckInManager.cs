/*
 * Declares a class whose only member is an empty constructor, so creating one sets up no state and
 * has no effect.
 */
using Spring;
using System.Xml.Serialization;
using Spring.Comms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

using PixelDice;
using System.Net.NetworkInformation;
using AnalyticsWrapper;

namespace PixelDice.DailyCheckInSystem
{
    class DailyCheckInManager
    {
        public DailyCheckInManager()
        {

        }
    }
}
