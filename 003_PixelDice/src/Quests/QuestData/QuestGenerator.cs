using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld.MapPieceTypes;
using SEngine.Maths;
using PixelDice.New_Hero_Unlock;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SEngine.Graphics;
using PixelDice.Overworld;
using PixelDice.Monsters;
using SEngine.Audio;
using PixelDice.Challenges;
using PixelDice.Quests;
using PixelDice.ShopItems;
using SEngine;
using PixelDice.Items;
using SEngine.Animation;
using PixelDice.Combat;
using PixelDice;
using SEngine.Comms;
using PixelDice.Monsters.MonsterState;
using SEngine.Localization;
using SEngine.Particles;
using PixelDice.Photos;
using PixelDice.Combat.RoundEffectItems;
using SEngine.Replays;
using PixelDice.Items.InventorySlotItems;


namespace PixelDice.Quests.QuestData
{
    class QuestGenerator
    {
        /// <summary>
        /// Empty; setting a quest here has no effect.
        /// </summary>
        internal static void SetQuest(int QuestToSet)
        {
       
     
  
        }
        /// <summary>
        /// Empty; returns nothing and changes nothing.
        /// </summary>
        internal static void GetQuestDescriptionForActiveQuest(int QuestToSet)
        {


        }
    }
}
