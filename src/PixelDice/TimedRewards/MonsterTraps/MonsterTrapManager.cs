/*
 * Declares a class with only an empty constructor and no fields, so making an instance holds no
 * data and runs no code.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using Spring.Comms;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Spring;
using Microsoft.Xna.Framework.Media;
using AnalyticsWrapper;

namespace PixelDice.TimedRewards.MonsterTraps
{
    class MonsterTrapManager
    {
        
        //constructor
       public MonsterTrapManager()
        {

        }

    }
}
