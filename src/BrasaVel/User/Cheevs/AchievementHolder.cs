/*
 * Holds the achievement statuses for one social type and reads or writes them in two equivalent
 * forms, the keyed Writer/Reader and BinaryWriter/BinaryReader. The layout is the social type as
 * an int, then the count, then each status in order. Loads must read in that same order. Both save
 * methods write the current SocialType value, while loads for versions below 2 convert the stored
 * int from the deprecated enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SEngine;
using Spring.Comms; 
using System.IO;
using SocialManager_SocialType_Deprecate = Spring.Comms.SocialType;

namespace BrasaVel.User.Cheevs
{
    internal class AchievementHolder{

        
        public SocialType socialtype;
        public List<AchievementStatus> achievements;

        public AchievementHolder(SocialType _socialtype)
        {
            achievements = new List<AchievementStatus>();
            socialtype = _socialtype;
        }

        /// <summary>
        /// Every value is written under the same key "a", so only the order separates them when
        /// read back.
        /// </summary>
        public void SaveAchievementHolder(Writer writer)
        {
            writer.WriteInt("a", (int)socialtype);
            // The count comes before the statuses so the loader knows how many AchievementStatus
            // entries to read.
            writer.WriteInt("a", achievements.Count);

            for(int i = 0; i < achievements.Count; i++)
            {
                achievements[i].SaveAchievementStatus(writer);
            }
        }

        public void SaveAchievementHolder(BinaryWriter binarywriter)
        {
            binarywriter.Write((int)socialtype);
            binarywriter.Write( achievements.Count);

            for (int i = 0; i < achievements.Count; i++)
            {
                achievements[i].SaveAchievementStatus(binarywriter);
            }
        }

        /// <summary>
        /// VersionNumberForLoad only changes how the first int is read; the count and statuses are
        /// read the same way for every version.
        /// </summary>
        public void LoadAchievementHolder(Reader reader, int VersionNumberForLoad)
        {
            int temp = 0;
           reader.ReadInt( "a", ref temp);

           // For example, version 1 data passes the int through
           // GetSocialManager_SocialType_DeprecateToSocialType, while version 2 or later casts it
           // directly.
           if (VersionNumberForLoad < 2) //socialtype was not stored prior to version 2 :: so before that we were using SocialManager_SocialType_Deprecate in ach holder - so need to convert to new socialtype
            {
                socialtype = SocialPair.GetSocialManager_SocialType_DeprecateToSocialType((SocialManager_SocialType_Deprecate)temp);
            }
            else
            {
                socialtype = (SocialType)temp;
            }
            reader.ReadInt( "a",ref temp);
            // A new list replaces the old one, so loading into a used holder discards its earlier
            // entries. A count of 0 leaves the list empty.
            achievements = new List<AchievementStatus>();
            for (int i = 0; i < temp; i++){ 
                AchievementStatus newach = new AchievementStatus();
                newach.LoadAchievementStatus(reader);
                achievements.Add(newach);
            }
        }

        /// <summary>
        /// Reads the same layout as the keyed loader, using raw 32-bit ints in the order
        /// SaveAchievementHolder(BinaryWriter) wrote them.
        /// </summary>
        public void LoadAchievementHolder(BinaryReader binaryreader, int VersionNumberForLoad)
        {
            int temp = 0;
            temp = binaryreader.ReadInt32();

            if (VersionNumberForLoad < 2) //socialtype was not stored prior to version 2 :: so before that we were using SocialManager_SocialType_Deprecate in ach holder - so need to convert to new socialtype
            {
                socialtype = SocialPair.GetSocialManager_SocialType_DeprecateToSocialType((SocialManager_SocialType_Deprecate)temp);
            }
            else
            {
                socialtype = (SocialType)temp;
            }
            // temp is reused here to hold the status count.
            temp = binaryreader.ReadInt32();
            achievements = new List<AchievementStatus>();
            for (int i = 0; i < temp; i++)
            {
                AchievementStatus newach = new AchievementStatus();
                newach.LoadAchievementStatus(binaryreader);
                achievements.Add(newach);
            }
        }

    }
}
