/*
 * Holds the sprite-sheet source areas for town characters. Fixed characters are static fields that
 * callers read directly. Animated characters are methods that draw from the shared Game1.Rnd on
 * every call and return one of several frames, so each call also moves that shared random sequence
 * on. Frames of the same character can differ in width and height, so whatever draws them gets a
 * different size per pick.
 */
using SEngine.Localization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Input;

namespace PixelDice
{
	/// <summary>
	/// Source areas on the shared sprite sheet for town characters: x, y, width, height in pixels.
	/// Several characters share the same area.
	/// </summary>
	class CharacterRectangles
	{
        /// <summary>
        /// This area matches CryoPerson's. Rectangle is a struct, so each field holds its own copy,
        /// and changing one leaves the other as it is.
        /// </summary>
        internal static Rectangle EskimoRect = new Rectangle(774, 880, 23, 16);
        internal static Rectangle DiceOlogistShopGuy = new Rectangle(699, 998, 13, 11);
        internal static Rectangle MonsterHunter = new Rectangle(680, 993, 18, 16);
        internal static Rectangle ConventionGirl = new Rectangle(654, 951, 14, 12);
        internal static Rectangle Architect = new Rectangle(775, 868, 13, 11);
        internal static Rectangle MinerGuy = new Rectangle(682, 954, 22, 18);
        internal static Rectangle SolleviaAnts = new Rectangle(692, 973, 17, 19);
        internal static Rectangle OfficerJoe = new Rectangle(680, 1010, 12, 12);
        internal static Rectangle Teacher = new Rectangle(690, 920, 11, 13);
        internal static Rectangle SpiritWorld = new Rectangle(810, 914, 19, 19);
        internal static Rectangle QuestFreedomFighter = new Rectangle(644, 934, 17, 16);
        /// <summary>
        /// Same 17 by 16 size as QuestFreedomFighter but at another spot on the sheet, so the two
        /// can be swapped as frames without changing the drawn size.
        /// </summary>
        internal static Rectangle QuestFreedomFighterFrame1 = new Rectangle(669, 901, 17, 16);
        /// <summary>
        /// The 763, 868, 11 by 11 area is reused by CosPlayDoorman and the other fields down to
        /// YardSalePerson. Repointing one of them means editing that field alone.
        /// </summary>
        internal static Rectangle CinemaUsher = new Rectangle(763, 868, 11, 11);
        internal static Rectangle Linc = new Rectangle(638, 951, 15, 15);
        internal static Rectangle Mario = new Rectangle(624, 951, 13, 15);
        internal static Rectangle Jour = new Rectangle(625, 936, 18, 14);
        internal static Rectangle Tyrant = new Rectangle(646, 898, 22, 20);
        internal static Rectangle CosPlayDoorman = new Rectangle(763, 868, 11, 11);
        internal static Rectangle CryoPerson = new Rectangle(774, 880, 23, 16);
        internal static Rectangle HallOfRecordsPerson = new Rectangle(763, 868, 11, 11);
        internal static Rectangle JobCenterPerson = new Rectangle(763, 868, 11, 11);
        internal static Rectangle DyeGuy = new Rectangle(763, 868, 11, 11);
        internal static Rectangle MonsterpediaPerson = new Rectangle(763, 868, 11, 11);
        internal static Rectangle PunkRockClubGuy = new Rectangle(763, 868, 11, 11);
        internal static Rectangle SaleCampOperator = new Rectangle(763, 868, 11, 11);
        internal static Rectangle GrowthChamberGuy = new Rectangle(763, 868, 11, 11);
        internal static Rectangle StickerMuseeumPerson = new Rectangle(763, 868, 11, 11);
        internal static Rectangle YardSalePerson = new Rectangle(763, 868, 11, 11);
        /// <summary>
        /// These fields are not readonly, so an assignment anywhere changes the area for every
        /// later read.
        /// </summary>
        internal static Rectangle TheInsuranceDog = new Rectangle(835, 881, 15, 16);
        internal static Rectangle ShopKeeperWife = new Rectangle(813, 898, 14, 15);
        internal static Rectangle ShopKeeper = new Rectangle(707, 895, 20, 21);
        internal static Rectangle ActivistJ = new Rectangle(711, 1010, 15, 14);
        internal static Rectangle masseuse = new Rectangle(678, 921, 11, 12);
        internal static Rectangle ItemsKid = new Rectangle(706, 960, 17, 12);
        internal static Rectangle KingdomOfCourage = new Rectangle(760, 880, 13, 15);
        internal static Rectangle DiceBuilder = new Rectangle(635, 921, 14, 12);
        internal static Rectangle CaptureDiceGuy = new Rectangle(662, 934, 17, 16);
        internal static Rectangle Biologist = new Rectangle(669, 951, 12, 12);
        /// <summary>
        /// At 46 by 36 this is far larger than the character areas around it.
        /// </summary>
        internal static Rectangle GoogleSign = new Rectangle(752, 807, 46, 36);

        /// <summary>
        /// Picks one of two poses with even odds each call, so the sprite can change every time it
        /// is asked for.
        /// </summary>
        internal static Rectangle CostumeShopPerson()
        {
            // Kept when Next(0, 2) returns 1. Next's upper bound is exclusive, so only 0 or 1 can
            // come back, each at even odds.
            Rectangle RetRect = new Rectangle(706, 866, 25, 16);
             int rand = Game1.Rnd.Next(0, 2);
             if (rand < 1)
             {
                 RetRect = new Rectangle(716, 844, 20, 21);
             }
             return RetRect;
        }

        internal static Rectangle GetMonsterBargainsRectangle()
        {
            // Rand 0 keeps this 23-pixel-tall frame. The other two frames are 19 tall, so the
            // height changes between picks.
            Rectangle RetRect = new Rectangle(801, 874, 33, 23);
            // Three frames with equal odds: 0 keeps the default, 1 and 2 move up by 20 pixels
            // each.
            int rand = Game1.Rnd.Next(0, 3);
            if (rand == 1)
            {
                RetRect = new Rectangle(801, 854, 33, 19);
            }
            if (rand == 2)
            {
                RetRect = new Rectangle(801, 834, 33, 19);
            }
            return RetRect;
        }
        internal static Rectangle GetWeeklyHunterRect()
        {
            // Rand 0 keeps this 22 by 17 frame, and rand 1 switches to a 17 by 21 frame. The two
            // frames differ in both width and height.
            Rectangle RetRect = new Rectangle(693, 848, 22, 17);
            int rand = Game1.Rnd.Next(0, 2);
            if (rand == 1)
            {
                RetRect = new Rectangle(675, 846, 17, 21);
            }
            return RetRect;
        }
        internal static Rectangle GetActivistMRect()
        {
            // The default frame is 13 wide at y 896, unlike the 11-wide frames at y 883. For rand
            // 5 the last frame sits at x 748 and ends at x 759.
            Rectangle RetRect = new Rectangle(687, 896, 13, 12);
            // Six frames 12 pixels apart, starting at x 688, for rand 0 to 5: rand 3 gives x 724.
            // Rand 6, one chance in seven, keeps the default frame.
            int rand = Game1.Rnd.Next(0, 7);
            if (rand < 6)
            {
                RetRect = new Rectangle(688 + 12 * rand, 883, 11, 12);
            }
            return RetRect;
        }
        internal static Rectangle GetDiceSmasherGuysRect()
        {
            // Rand 1 keeps this 13 by 14 frame, and rand 0 replaces it with the 13 by 12 frame
            // beside it.
            Rectangle RetRect = new Rectangle(650, 919, 13, 14);
            int rand = Game1.Rnd.Next(0, 2);
            if (rand < 1)
            {
                RetRect = new Rectangle(664, 921, 13, 12);
            }
            return RetRect;
        }
        internal static Rectangle GetMasterChefRect()
        {
            // Rand 0 picks the 17-wide frame at x 745 and rand 1 keeps this 12-wide one. Both
            // frames sit on row 869 with height 13.
            Rectangle RetRect = new Rectangle(732, 869, 12, 13);
            int rand = Game1.Rnd.Next(0, 2);
            if (rand < 1)
            {
                RetRect = new Rectangle(745, 869, 17, 13);
            }
            return RetRect;
        }
        /// <summary>
        /// Two frames with even odds; rand 0 picks the second frame.
        /// </summary>
        internal static Rectangle GetLarryGoogleRect()
        {
            // This 11-wide frame and the 14-wide one at x 679 both sit on row 868, 14 pixels tall.
            Rectangle RetRect = new Rectangle(694, 868, 11, 14);
            int rand = Game1.Rnd.Next(0, 2);
            if (rand < 1)
            {
                RetRect = new Rectangle(679, 868, 14, 14);
            }
            return RetRect;
        }
	}
}
