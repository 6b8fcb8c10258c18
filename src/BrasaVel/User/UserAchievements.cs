/*
 * Tracks achievement state per social platform in an array whose index is the social type cast to
 * int. Holders are created by SetUpAchievements or by loading, and Selvanex is rejected in both
 * paths. AchievementProgressMade and ResynchAllAchievements set a pending flag. UpdateAchievements
 * then collects the entries that are not yet submitted and passes them to the AchievementManager.
 * Saving writes a count followed by each non-null holder, and loading puts each holder back into
 * the slot given by its own stored type.
 */
using System;

using System.Collections.Generic;




namespace BrasaVel.User

{
    public class UserAchievements

    {

        /// <summary>
        /// There are 23 slots, so a social type whose int value is above 22 throws
        /// IndexOutOfRangeException wherever it is used as an index.
        /// </summary>
        BrasaVel.User.Cheevs.AchievementHolder[] achievementsbyplatform;
        /// <summary>
        /// Set by progress or a resync. It is cleared only in UpdateAchievements, and only when
        /// that platform's holder exists.
        /// </summary>
        bool HasAchievementProgressToSubmit;



        public UserAchievements()

        {

            HasAchievementProgressToSubmit = false;

            achievementsbyplatform = new Cheevs.AchievementHolder[23];



        }



        /// <summary>
        /// Only the count of AchievementID is used here; the IDs themselves are not read. The list
        /// only grows: a holder with 5 entries given 8 IDs gains entries 5, 6 and 7, while a holder
        /// given 3 IDs stays unchanged.
        /// </summary>
        public void SetUpAchievements(List<string> AchievementID, Spring.Comms.SocialType socialtype)

        {

            if (socialtype == Spring.Comms.SocialType.Selvanex)

            {

                throw new Exception("THIS IS BAD, you cant have selvanex Achievements");

            }

            // Holders are created lazily, the first time a platform is set up.
            if (achievementsbyplatform[(int)socialtype] == null)

            {

                achievementsbyplatform[(int)socialtype] = new Cheevs.AchievementHolder(socialtype);

            }





            //check if we need to add more, but don't want to rip apart whats there...

            if (achievementsbyplatform[(int)socialtype].achievements.Count < AchievementID.Count)

            {

                //add in more

                for (int i = achievementsbyplatform[(int)socialtype].achievements.Count; i < AchievementID.Count; i++)

                {

                    achievementsbyplatform[(int)socialtype].achievements.Add(new AchievementStatus());

                }

            }



        }


        public void UpdateAchievements(Spring.Comms.SocialType socialtype, BrasaVel.Achievements.AchievementManager achievementmanager)

        {
            if (HasAchievementProgressToSubmit)
            {
                if (achievementsbyplatform[(int)socialtype] != null)
                {
                    // The flag is cleared before collecting, even if nothing turns out to qualify.
                    // If the holder is null, the flag stays set for a later call.
                    HasAchievementProgressToSubmit = false;

                    List<AchievementStatus> Achievements_ToWin = new List<AchievementStatus>();

                    List<int> Index_ToWin = new List<int>();

                    for (int i = 0; i < achievementsbyplatform[(int)socialtype].achievements.Count; i++)
                    {
                        // An entry qualifies if it has not been submitted and is either earned or
                        // has progress above 0. This method does not change Submitted itself.
                        if ((achievementsbyplatform[(int)socialtype].achievements[i].Earned == true && achievementsbyplatform[(int)socialtype].achievements[i].Submitted == false) ||
                            (achievementsbyplatform[(int)socialtype].achievements[i].ProgressAsPercent > 0 && achievementsbyplatform[(int)socialtype].achievements[i].Submitted == false))
                        {
                            Achievements_ToWin.Add(achievementsbyplatform[(int)socialtype].achievements[i]);
                            Index_ToWin.Add(i);


                        }

                    }
                    if (Index_ToWin.Count > 0)
                    {
                        // The two lists are parallel: Index_ToWin[k] is the position of
                        // Achievements_ToWin[k] in the platform's list.
                        achievementmanager.SubmitAchievement(Achievements_ToWin, Index_ToWin, socialtype);
                    }
                }
            }
                
            

        }
        public void ResynchAllAchievements(Spring.Comms.SocialType socialtype, BrasaVel.Achievements.AchievementManager achievementmanager)
        {
            // This needs the holder for this platform to exist already, through SetUpAchievements
            // or a load, because the slot is dereferenced before any check.
            if (achievementsbyplatform[(int)socialtype].achievements != null)
            {
                for (int i = 0; i < achievementsbyplatform[(int)socialtype].achievements.Count; i++)
                {
                    //make it so that all the achievements that have been earned, are reposted
                    if (achievementsbyplatform[(int)socialtype].achievements[i].Earned)
                    {
                        // Resetting Submitted on every earned entry makes the next
                        // UpdateAchievements send them all again.
                        achievementsbyplatform[(int)socialtype].achievements[i].Submitted = false;
                        HasAchievementProgressToSubmit = true;

                    }
                }
            }
        }
        public bool GetAchievementStatus(int Index, Spring.Comms.SocialType socialtype)
        {
            if (achievementsbyplatform[(int)socialtype].achievements != null)
            {
                // Index is not range-checked here, so an index past the end throws from the list
                // itself.
                return achievementsbyplatform[(int)socialtype].achievements[Index].Earned;


            }
            else
            {
                throw new Exception("YOU REQUESTED AN ACHIEVEMENT THAT IS OUT OF THE RANGE, OR FROM AN UNINITIALIZED PLATFORM");
            }
        }
        public bool GetAchievementStatus(int Index, Spring.Comms.SocialType socialtype, out float Progress)
        {

            // Progress is assigned first so that the out parameter is set before any return or
            // throw.
            Progress = 0;
            if (achievementsbyplatform[(int)socialtype].achievements != null)
            {
                Progress = achievementsbyplatform[(int)socialtype].achievements[Index].ProgressAsPercent;
                return achievementsbyplatform[(int)socialtype].achievements[Index].Earned;


            }
            else
            {
                throw new Exception("YOU REQUESTED AN ACHIEVEMENT THAT IS OUT OF THE RANGE, OR FROM AN UNINITIALIZED PLATFORM");
            }
        }

        public bool AchievementProgressMade(int Index, float Progress, Spring.Comms.SocialType socialtype, BrasaVel.Achievements.AchievementManager achievementmanager)
        {

            // For NoSocialPlatform the array is never touched and the method returns false.
            if (socialtype != Spring.Comms.SocialType.NoSocialPlatform)
            {

                if (achievementsbyplatform[(int)socialtype].achievements != null)
                {
                    //this extra part is to catch the case where a an achievement based on location is added inbetween patchesS
                    if (Index >= achievementsbyplatform[(int)socialtype].achievements.Count)
                    {
                        //if so, add more categories

                        int TotalNum = achievementmanager.GetNumberForThisPlatform(socialtype);
                        // For example, a holder has 10 entries, Index is 12 and the manager
                        // reports 14: entries 10 to 13 are added and progress is then set at 12.
                        // If the manager reports 12 or fewer, Index stays out of range and the
                        // method returns false.
                        for (int i = achievementsbyplatform[(int)socialtype].achievements.Count; i < TotalNum; i++)
                        {
                            achievementsbyplatform[(int)socialtype].achievements.Add(new AchievementStatus());


                        }
                    }
                    if (Index < achievementsbyplatform[(int)socialtype].achievements.Count)
                    {
                        bool WasGreater = achievementsbyplatform[(int)socialtype].achievements[Index].SetProgress(Progress);
                        if (WasGreater == true)
                        {
                            HasAchievementProgressToSubmit = true;
                        }
                        // Returns what SetProgress reports. The pending flag is raised only when
                        // that is true.
                        return WasGreater;
                    }
                }
                else
                {
                    //the achievements are not setup, do not save this nto the userdata, heres the trick
                    throw new Exception("NOOOOoo");
                }
            }
            return false;
            
        }

        #region Serialization

        public void SaveUserAchievements(SEngine.Writer writer)
        {
            int TotalNumber = 0;
            // A first pass counts the non-null holders so the count can be written ahead of them;
            // the load methods read it to know how many holders follow.
            for (int i = 0; i < achievementsbyplatform.Length; i++)
            {
                if (achievementsbyplatform[i] != null)
                {
                    TotalNumber++;
                }
            }
            writer.WriteInt("a", TotalNumber);
            for (int i = 0; i < achievementsbyplatform.Length; i++)
            {
                if (achievementsbyplatform[i] != null)
                {
                    // Holders are written in ascending slot order, and each one carries its own
                    // social type, which the load methods read back.
                    achievementsbyplatform[i].SaveAchievementHolder(writer);
                }
            }


        }
        /// <summary>
        /// Uses the same layout as the SEngine version, written through a BinaryWriter.
        /// </summary>
        public void SaveUserAchievements(System.IO.BinaryWriter binarywriter)
        {
            int TotalNumber = 0;
            for (int i = 0; i < achievementsbyplatform.Length; i++)
            {
                if (achievementsbyplatform[i] != null)
                {
                    TotalNumber++;
                }
            }
            binarywriter.Write(TotalNumber);
            for (int i = 0; i < achievementsbyplatform.Length; i++)
            {
                if (achievementsbyplatform[i] != null)
                {
                    achievementsbyplatform[i].SaveAchievementHolder(binarywriter);
                }
            }

        }
        public void LoadUserAchievements(SEngine.Reader reader, int VersionNumberFromSave)
        {
            int NumberToLoad = 0;
            reader.ReadInt("a", ref NumberToLoad);
            for (int i = 0; i < NumberToLoad; i++)
            {
                // NoSocialPlatform is only a placeholder; the social type loaded into the holder
                // decides its slot.
                Cheevs.AchievementHolder acn = new Cheevs.AchievementHolder(Spring.Comms.SocialType.NoSocialPlatform);
                acn.LoadAchievementHolder(reader, VersionNumberFromSave);
                if (acn.socialtype == Spring.Comms.SocialType.Selvanex)
                {
                    throw new Exception("NOOOOoo  selvanex achievements should npt exists");
                }
                else
                {
                    // If two loaded holders share a type, the later one replaces the earlier in
                    // that slot.
                    achievementsbyplatform[(int)acn.socialtype] = acn;
                }
            }



        }
        /// <summary>
        /// Reads the BinaryWriter layout with the same per-holder rules as the SEngine version.
        /// </summary>
        public void LoadUserAchievements(System.IO.BinaryReader binaryreader, int VersionNumberFromSave)
        {
            int NumberToLoad = 0;
            NumberToLoad = binaryreader.ReadInt32();
            for (int i = 0; i < NumberToLoad; i++)
            {
                Cheevs.AchievementHolder acn = new Cheevs.AchievementHolder(Spring.Comms.SocialType.NoSocialPlatform);
                acn.LoadAchievementHolder(binaryreader, VersionNumberFromSave);
                if (acn.socialtype == Spring.Comms.SocialType.Selvanex)
                {
                    throw new Exception("NOOOOoo  selvanex achievements should npt exists");
                }
                else
                {
                    achievementsbyplatform[(int)acn.socialtype] = acn;
                }
            }

        }

        
        #endregion




    }

}
