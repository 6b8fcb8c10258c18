/*
 * Declares two static methods, SetQuest and GetQuestDescriptionForActiveQuest, which take a quest
 * number and have empty bodies, so calling either one changes nothing.
 */
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld.MapPieceTypes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using PixelDice.Overworld;
using PixelDice.Quests;
using SEngine;
using PixelDice;
using SEngine.Localization;
using SEngine.Particles;


namespace PixelDice.Quests.QuestData
{
    class QuestGenerator
    {
        internal static void SetQuest(int QuestToSet)
        {
       
     
  
        }
        internal static void GetQuestDescriptionForActiveQuest(int QuestToSet)
        {


        }
    }
}
