/*
 * Parses one '~'-separated dungeon description into static fields that other code reads after the
 * call. SplitStringIntoDungeon walks the string once and uses a section counter to decide how each
 * character is handled. Most sections are collected character by character up to the next '~' and
 * then converted to a string, float, int or enum. The monster, boss and item sections hold several
 * values each. The monster and item sections are counted in the main pass and then re-read from a
 * saved start position, so their arrays can be allocated at the right size. The fields keep their
 * values between calls: a call overwrites only the sections it reaches, and only DungeonName is
 * cleared first.
 */
using System;
using System.Globalization;
using SEngine.Localization;
using System.Text;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    static class DailyDungeonStringConverter
    {
        internal static string DungeonName;
        /// <summary>
        /// Filled from the monster section, one entry per "a.b," pair. X is the number before the
        /// '.' and Y the number after it; both integers are stored as floats.
        /// </summary>
        internal static Vector2[] MonstersAndRarityForThisLevel;
        internal static float MonsterHealthMultiplier;
        internal static string BossName;
        /// <summary>
        /// Four integers from the boss section, in the order they appear. The array is allocated
        /// afresh each time the boss name section closes.
        /// </summary>
        internal static int[] BossIndex_scale_Health_Colour;
        internal static int SpecializationForDungeon;
        internal static int RoomCount;
        internal static int[] ItemsFromDungeon;
        /// <summary>
        /// The enum fields from here down are cast directly from the parsed integers, so a number
        /// with no named member is stored without error.
        /// </summary>
        internal static DungeonWallType dungeonWallType;
        internal static DungeonFloorType dungeonFloorType;
        internal static GrassState grasState;
        internal static SkyFeatureType skyFeatureType;
        internal static DungeonFarBackgroundType farBackgroungType;
        internal static DungeonFeatureType dungeonFeatureType;
        /// <summary>
        /// The colour fields are kept as the raw integers from their sections; nothing here turns
        /// them into colours.
        /// </summary>
        internal static int DungeonColour;
        internal static int SkyColour;
        internal static int SkyColourBase;

        /// <summary>
        /// Set from the last two integer sections before SkyColourBase. Unlike the fields above,
        /// these are public.
        /// </summary>
        public static int MinMonsters;
        public static int MaxMonsters;

        /// <summary>
        /// Expects all nineteen sections in the order listed below, each closed by '~', except the
        /// boss block, which is closed by four commas and one more character. An empty or
        /// non-numeric section makes Convert.ToInt32 or float.Parse throw, and any fields already
        /// parsed by that point keep their new values.
        /// </summary>
        internal static void SplitStringIntoDungeon(string DungeonString)
        {
            //dungeon name


            //monsters and their rarietyes
            //health muliplier
            //boss name
            //boss index, scale, health. colour
            //specialiazation
            //room count
            //items issued
            //DungeonWallType
            //DungeonFloorType
            //GrassState
            //SkyFeatureType
            //DungeonFarBackgroundType
            //DungeonFeatureType
            //DungeonColour
            //SkyColour
            //MinimumMonsters
            //MaximumMonsters
            //SkyColourBase
               DungeonName = "";
            int status = 0;//index of the section being read
            // Start position for the second pass over the monster and item sections, always set to
            // the character just after the '~' that closes the section before.
            int index = 0;
            // A counter shared by three sections: it counts '.' characters in the monster section,
            // boss values read in the boss section, and then ',' characters and item slots in the
            // items section.
            int MonsterStringIndex = 0;
            // Holds the text of the value being read. It is replaced with a new builder after each
            // value is converted.
            StringBuilder str = new StringBuilder("");

            for (int i = 0; i < DungeonString.Length; i++)
            {
                if (status == 0)
                {
                    // At the first '~' the name is everything read so far, and index moves to the
                    // first monster character. The builder is not cleared here, which does no harm
                    // because the monster section creates a new one before it reads any number.
                    if (DungeonString[i] == '~')
                    {
                        index = i + 1;
                        status += 1;
                        DungeonName = str.ToString();
                    }
                    else
                    {
                        str.Append(DungeonString[i]);
                    }
                }
                else if (status == 1)//monsters and rarities
                {
                    // The first pass over the monster section only counts '.' characters, one per
                    // pair, so "3.50,7.20,~" gives 2. No number is parsed until the closing '~'.
                    if (DungeonString[i] == '.')
                    {
                        MonsterStringIndex += 1;
                    }
                    else if (DungeonString[i] == '~')
                    {
                        // The second pass starts at index and reads exactly as many pairs as were
                        // counted.
                        MonstersAndRarityForThisLevel = new Vector2[MonsterStringIndex];
                        for (int j = 0; j < MonsterStringIndex; j++)
                        {
                            int SquadID = 0;
                            int Rarity = 0;
                            int Rarity2 = 0;

                            str = new StringBuilder("");
                            bool LoopisDone = false;
                            bool LoopisDone2 = false;
                            // Reads from index up to the '.' to get the first number; the loop
                            // leaves index one past the '.'.
                            while (!LoopisDone)
                            {
                                if (DungeonString[index] != '.')
                                {
                                    str.Append(DungeonString[index]);
                                }
                                else
                                {
                                    LoopisDone = true;
                                    Rarity = Convert.ToInt32(str.ToString());
                                    str = new StringBuilder("");
                                }
                                index++;
                            }
                            // Then reads up to the ',' to get the second number, which leaves
                            // index at the start of the next pair. This is why every pair,
                            // including the last, must end in ','. Tracing "3.50,7.20,", j = 0
                            // gives (3, 50) and j = 1 gives (7, 20).
                            while (!LoopisDone2)
                            {
                                if (DungeonString[index] != ',')
                                {
                                    str.Append(DungeonString[index]);
                                }
                                else
                                {
                                    LoopisDone2 = true;
                                    Rarity2 = Convert.ToInt32(str.ToString());
                                    str = new StringBuilder("");
                                }
                                index++;
                            }
                            MonstersAndRarityForThisLevel[j] = new Vector2(Rarity, Rarity2);
                        }

                        // The main loop's i is still on the closing '~', so the next character
                        // starts the health multiplier section.
                        status += 1;
                        str = new StringBuilder("");
                    }
                }
                else if (status == 2)//monster health muliplier
                {
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        // Parsed as a float with '.' as the decimal separator, so "1.5" is
                        // accepted.
                        MonsterHealthMultiplier = float.Parse(str.ToString(), CultureInfo.InvariantCulture);
                        status += 1;
                        str = new StringBuilder("");
                    }
                }
                else if (status == 3)//boss name
                {
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        BossName = str.ToString();
                        status += 1;
                        // Resets the counter and allocates the boss array now, because the boss
                        // section has no '~' check of its own and starts on the very next
                        // character.
                        MonsterStringIndex = 0;
                        str = new StringBuilder("");
                        BossIndex_scale_Health_Colour = new int[4];
                    }
                }
                else if (status == 4)//boss index, scale, health, colour
                {
                    // The boss section reads exactly four comma-terminated integers; "2,3,40,5,"
                    // fills slots 0 to 3.
                    if (MonsterStringIndex < 4)
                    {
                        if (DungeonString[i] != ',')
                        {
                            str.Append(DungeonString[i]);
                        }
                        else
                        {
                            BossIndex_scale_Health_Colour[MonsterStringIndex] = Convert.ToInt32(str.ToString());
                            str = new StringBuilder("");
                            MonsterStringIndex++;
                        }
                    }
                    else
                    {
                        // The character after the fourth ',' is consumed here without being read,
                        // and that is the '~' separator. The specialization section starts with
                        // the character after it.
                        status += 1;
                    }
                }
                else if (status == 5)//specialization
                {
                    
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        SpecializationForDungeon = Convert.ToInt32(str.ToString());
                        str = new StringBuilder("");
                        status += 1;
                    }
                }
                else if (status == 6)//room count
                {
                    //Room count
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        RoomCount = Convert.ToInt32(str.ToString());
                        str = new StringBuilder("");
                        status += 1;
                        // Prepares the items section's two passes: index marks the first item
                        // character and the counter is cleared for the comma count.
                        index = i + 1;
                        MonsterStringIndex = 0;
                    }
                }
                else if (status == 7)//items issued
                {//find out how many ',' there are, that is how many treasures to issue.
                    // The first pass counts ',' characters, so "12,40,~" allocates two slots and
                    // "~" alone allocates an empty array.
                    if (DungeonString[i] != '~')
                    {
                        if (DungeonString[i] == ',')
                        {
                            MonsterStringIndex++;
                        }
                    }
                    else
                    {
                        ItemsFromDungeon = new int[MonsterStringIndex];
                        str = new StringBuilder("");
                        MonsterStringIndex = 0;
                        // The second pass goes over the same text, from index to just before the
                        // '~', and stores each comma-terminated number. Digits after the last ','
                        // never reach the array, because the builder is replaced once this pass
                        // ends.
                        for (int j = index; j < i; j++)
                        {
                            if (DungeonString[j] != ',')
                            {
                                str.Append(DungeonString[j]);
                            }
                            else
                            {
                                ItemsFromDungeon[MonsterStringIndex] = Convert.ToInt32(str.ToString());
                                str = new StringBuilder("");
                                MonsterStringIndex++;
                            }
                        }

                        status += 1;
                        str = new StringBuilder("");
                    }
                }
                else if (status == 8)//DungeonWallType
                {
                    // From here to the end, each section uses the same pattern: collect up to '~',
                    // convert, clear the builder and move to the next section.
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        dungeonWallType = (DungeonWallType)Convert.ToInt32(str.ToString());
                        str = new StringBuilder("");
                        status += 1;

                    }
                }
                else if (status == 9)//DungeonFloorType
                {
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        dungeonFloorType = (DungeonFloorType)Convert.ToInt32(str.ToString());
                        str = new StringBuilder("");
                        status += 1;

                    }
                }
                else if (status == 10)//GrassState
                {
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        grasState = (GrassState)Convert.ToInt32(str.ToString());
                        str = new StringBuilder("");
                        status += 1;

                    }
                }
                else if (status == 11)//SkyFeatureType
                {
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        skyFeatureType = (SkyFeatureType)Convert.ToInt32(str.ToString());
                        str = new StringBuilder("");
                        status += 1;
                    }
                }
                else if (status == 12)//DungeonFarBackgroundType
                {
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        farBackgroungType = (DungeonFarBackgroundType)Convert.ToInt32(str.ToString());
                        str = new StringBuilder("");
                        status += 1;
                    }
                }
                else if (status == 13)//DungeonFeatureType
                {
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        dungeonFeatureType = (DungeonFeatureType)Convert.ToInt32(str.ToString());
                        str = new StringBuilder("");
                        status += 1;
                    }
                }
                else if (status == 14)//DungeonColour
                {
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        DungeonColour = Convert.ToInt32(str.ToString());
                        str = new StringBuilder("");
                        status += 1;
                    }
                }
                else if (status == 15)//SkyColour
                {
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        SkyColour = Convert.ToInt32(str.ToString());
                        str = new StringBuilder("");
                        status += 1;
                    }
                }
                else if (status == 16)//MinimumMonsters
                {
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        MinMonsters = Convert.ToInt32(str.ToString());
                        str = new StringBuilder("");
                        status += 1;
                    }
                }
                else if (status == 17)//MaximumMonsters
                {
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        MaxMonsters = Convert.ToInt32(str.ToString());
                        str = new StringBuilder("");
                        status += 1;
                    }
                }
                else if (status == 18)//SkyColourBase
                {
                    if (DungeonString[i] != '~')
                    {
                        str.Append(DungeonString[i]);
                    }
                    else
                    {
                        SkyColourBase = Convert.ToInt32(str.ToString());
                        str = new StringBuilder("");
                        // After this, status is 19 and no branch matches it, so any characters
                        // left in the string are skipped.
                        status += 1;
                    }
                }
            }
        }
    }
}
