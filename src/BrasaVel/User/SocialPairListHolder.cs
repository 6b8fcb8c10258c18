using System;

using System.Collections.Generic;
using SocialManager_SocialType_Deprecate = Spring.Comms.SocialType;




namespace BrasaVel.User

{
    /// <summary>
    /// Keeps the user's linked social accounts, at most one pair per SocialType as AddSocialType
    /// maintains it, plus the primary display name.
    /// </summary>
    public class SocialPairListHolder

    {
        List<SocialPair> socials;
        public String PrimaryDisplayName;
        public SocialManager_SocialType_Deprecate SourceOfDisplayName;
        public Boolean DisplayNameHasBeenUploadedToServer;
        /// <summary>
        /// Set when a Selvanex pair is added, loaded or saved; removing that pair does not clear
        /// it.
        /// </summary>
        private Boolean HasSelvanexID;

        public SocialPairListHolder()
        {
            PrimaryDisplayName = "";
            SourceOfDisplayName = SocialManager_SocialType_Deprecate.None;
            socials = new List<SocialPair>();

        }

        public bool HasPixID()
        {
            return HasSelvanexID;

        }        
        /// <summary>
        /// The returned list is a new copy; GetAllAvaialbleSocialPairs returns the live list
        /// instead.
        /// </summary>
        public List<Spring.Comms.SocialType> GetAllAvaialbleSocials()
        {
            List<Spring.Comms.SocialType> returnd = new List<Spring.Comms.SocialType>();
            for (int i = 0; i < socials.Count; i++)
            {
                returnd.Add(socials[i].GetThisSocialtype());

            }
            return returnd;

        }
        /// <summary>
        /// Only the Selvanex pair holding OldPixID is changed; returns false if none matches.
        /// </summary>
        public bool PixIDWasChanged(string OldPixID, string NewPixID)
        {
            for (int i = socials.Count - 1; i > -1; i--)
		    {
                if (socials[i].UID == OldPixID && socials[i].GetThisSocialtype() == Spring.Comms.SocialType.Selvanex)
                {
                    socials[i].UID = NewPixID;
                    return true;
                }
		    }
            return false;
        }
        //make sure that all sub socials we have registered can be found, if it cant find it or its not regsitered, remove them

        public bool TryToDeleteThisSocial(Spring.Comms.SocialType socialtype)
        {
            int dFindexes = 0;
            // Walks backwards so RemoveAt does not shift entries still to be visited. A second
            // match throws, but only after the first one is already removed.
            for (int i = socials.Count -1; i > -1; i--)
            {
                if (socials[i].GetThisSocialtype() == socialtype)
                {
                    if (dFindexes > 0)
                    {
                        throw new Exception("WE FOUND THIS UID TWICE");
                    }
                    dFindexes++;


                    socials.RemoveAt(i);

                }
            }
            return dFindexes > 0;

            
        }
        public bool TryToDeleteThisSocial(string _UID)
        {
            int dFindexes = 0;
            for (int i = socials.Count - 1; i > -1; i--)
            {
                if (socials[i].UID == _UID)
                {
                    if (dFindexes > 0)
                    {
                        throw new Exception("WE FOUND THIS UID TWICE");
                    }
                    dFindexes++;

                    socials.RemoveAt(i);
                    

                }
            }
            return dFindexes > 0;


        }
        /// <summary>
        /// Marks the matching pair as registered. If the stored Selvanex UID differs from the one
        /// the server returned, an account conflict is recorded. If no Selvanex pair exists, one is
        /// added from the reply. Throws when the registered pair is not in the list.
        /// </summary>
        public void JustRegsisteredThisSubAccountOnServer(Spring.Comms.SocialType socialtype, String OriginalSocialUID, String SelvanexUID, String PixAccessToken, ref Boolean ThisUserWantsToSave, ref Boolean HasSubAccountToRegisterOnServer, out Boolean JustGotPixID, UserData user)
        {
            Boolean Found = false;
            HasSubAccountToRegisterOnServer = false;
            JustGotPixID = false;
            Boolean FoundSelvanexChange = false;
            //if we detect a missmatch between selvanex IDS then we need to delete the previous 

            //THIS IS ONLY ENTERED RIGHT WHEN WE HAVE A CONFLICTED ID
            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].GetThisSocialtype() == Spring.Comms.SocialType.Selvanex)
                {
                    FoundSelvanexChange = true;
                    if (null != SelvanexUID && SelvanexUID != "")
                    {
                        if (socials[i].UID != SelvanexUID)
                        {
                            string OverWriter = "";
                            bool HasFacebook = false;
                            // This looks up the GameCenter pair; its UID, when present, is passed
                            // to the conflict as the overwriter.
                            BrasaVel.SocialPair ppair = GetThisSocialPair(Spring.Comms.SocialType.GameCenter, out HasFacebook);

                            if (HasFacebook)
                            {
                                OverWriter = ppair.UID;

                            }

                            BrasaVel.AccountConflict.AccountConflictStatus.SetAccountConflict(socials[i].UID, SelvanexUID, OverWriter);
                        }
                    }

                }
            }
            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].GetThisSocialtype() == socialtype && socials[i].UID == OriginalSocialUID)
                {
                    socials[i].RegisteredWithServer = true;
                    ThisUserWantsToSave = true;
                    Found = true;
                }
            }

            if (!Found)
            {
                throw new Exception("This Social Wss Not actually found in the user data, but is was retruend as registeted on serevr");

            }
            if (!FoundSelvanexChange)
            {
                AddSocialType(Spring.Comms.SocialType.Selvanex, "", SelvanexUID, PixAccessToken, false, user.Partylists, true);
                JustGotPixID = true;
                ThisUserWantsToSave = true;
            }


            // The save flag is recomputed from every pair, so it stays true while any pair, of any
            // type, is still unregistered.
            HasSubAccountToRegisterOnServer = false;
            //to see if theres more stuff to register, its not just saying it got regsitered if this users doiensnt have a link to an selvanex 
            for (int i = 0; i < socials.Count; i++)
            {
                if (!socials[i].RegisteredWithServer)
                {
                    HasSubAccountToRegisterOnServer = true;
                }
            }
        }
        public List<SocialPair> GetAllAvaialbleSocialPairs()
        {
            return socials;
        }

        /// <summary>
        /// One pair per type: a new UID either replaces just the UID (UpdateUIDIfConflicted) or
        /// resets the name, token and registration too. For Selvanex the party lists are updated to
        /// match either way.
        /// </summary>
        public void AddSocialType(Spring.Comms.SocialType socialtype, String DisplayName, String UID, String AccessToken, Boolean UpdateUIDIfConflicted, BrasaVel.Friends.PartyLists partylists, Boolean GotFromServer = false)
        {

            Boolean Found = false;
            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].GetThisSocialtype() == socialtype)
                {
                    Found = true;
                    if (UID != socials[i].UID)
                    {
                        //this happen when we dowload an id to overl.write ours, so lets just update it in the pari lists

                        
                        if (UpdateUIDIfConflicted)
                        {
                            if (socialtype == Spring.Comms.SocialType.Selvanex)
                            {
                                if (null != partylists)
                                    partylists.ReplaceThisPixID(socials[i].UID, UID);
                                
                            }



                            socials[i].UID = UID;
                            socials[i].UID = UID;

                        }
                        else
                        {
                            if (socialtype == Spring.Comms.SocialType.Selvanex)
                            {
                                if (null != partylists)
                                    partylists.ReplaceThisPixID(socials[i].UID, UID);

                            }
                            
                            socials[i].UID = UID;
                            socials[i].SetDisplayName(DisplayName);
                            socials[i].SetAccessTokenForTheFirstTime(AccessToken);
                            socials[i].RegisteredWithServer = false;
                        }
                    }

                }
            }
            if (!Found)
            {

                SocialPair tosav = new SocialPair(socialtype, UID, DisplayName, AccessToken);
                // GotFromServer marks the pair as already registered so it is not uploaded again.
                tosav.RegisteredWithServer = GotFromServer;
                socials.Add(tosav);
                if (socialtype == Spring.Comms.SocialType.Selvanex)
                {
                    HasSelvanexID = true;
                }
            }
            // The primary display name is only filled when empty, so the first non-empty name
            // added is kept.
            if (String.IsNullOrEmpty(PrimaryDisplayName) || PrimaryDisplayName.Length < 1)
            {
                PrimaryDisplayName = DisplayName;


            }

        }

        /// <summary>
        /// Server, Selvanex and GameCenter are left out even when unregistered;
        /// HasAccountToRegisterOnSelvanexServer covers the last two.
        /// </summary>
        public List<Spring.Comms.SocialType> GetSocialsNotRegisteredOnServer()
        {

            List<Spring.Comms.SocialType> returndSocials = new List<Spring.Comms.SocialType>();
            for (int i = 0; i < socials.Count; i++)
            {
                if (!socials[i].RegisteredWithServer)
                {
                    if (socials[i].GetThisSocialtype() == Spring.Comms.SocialType.Server ||
                        socials[i].GetThisSocialtype() == Spring.Comms.SocialType.Selvanex ||
                        socials[i].GetThisSocialtype() == Spring.Comms.SocialType.GameCenter)
                    {
                        continue;

                    }
                    returndSocials.Add(socials[i].GetThisSocialtype());
                }


            }
            return returndSocials;

        }












        //*** COLLECTION AND SORTING FUNCTIONS***


        public SocialPair GetThisSocialPair(Spring.Comms.SocialType socialtype, out Boolean HasThisSocial)
        {
            HasThisSocial = false;
            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].GetThisSocialtype() == socialtype)
                {

                    HasThisSocial = true;
                    return socials[i];
                }
            }
            return null;

        }

        /// <summary>
        /// This is to make sure that a user has only one friend per platform  (for right nowe we want to)
        /// 
        /// The displayname is also given, so if that ever happends then fix that
        /// 
        /// subaccounts ignore this, we must stay unique
        /// </summary>


        //only used for UIDS for now
        public Boolean AlreadyHasThisUID(Spring.Comms.SocialType socialtype, String UID, String DisplayName_NotChecked, Boolean DoNotChangeDisplayNameIfDifferent = false)
        {
            Boolean Found = false;

            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].GetThisSocialtype() == socialtype)
                {
                    //to catch a rare case... i hope... if your account was created on amazon, but you go to google adn load selvanex, this code will come up... 

                    if (socials[i].UID == UID)
                    
                    {
                        if (!DoNotChangeDisplayNameIfDifferent)
                        {
                            if (DisplayName_NotChecked != socials[i].GetDisplayName())
                            {
                                // This reads DisplayName_NotChecked.Length, so a null name throws
                                // here.
                                if (DisplayName_NotChecked.Length > 0) // If-statement: stick to the previous name if we were unable to determine a new display name
                                {
                                    socials[i].SetDisplayName(DisplayName_NotChecked);
                                }
                            }
                        }
                        Found = true;
                    }

                }
            }
            return Found;
        }
        /// <summary>
        /// Replaces the list and recomputes HasSelvanexID from the pairs loaded. Saves from version
        /// 1 on also carry the display name source and the primary name.
        /// </summary>
        public void LoadSocials(SEngine.Reader reader, int VersionNumberFromLoad)
        {
            int NumberToLoad = 0;
            HasSelvanexID = false;
            socials = new List<SocialPair>();
            reader.ReadInt("s", ref NumberToLoad);

            for (int i = 0; i < NumberToLoad; i++)
            {
                SocialPair spair = new SocialPair();
                spair.LoadSocialPair(reader, VersionNumberFromLoad);
                socials.Add(spair);
                if (spair.GetThisSocialtype() == Spring.Comms.SocialType.Selvanex)
                {
                    HasSelvanexID = true;
                }
            }

            //loads all the other socialfriends


            //add the other guys here the socials already exist
            if (VersionNumberFromLoad > 0)
            {
                LoadSocialsV1(reader);
            }



        }

        public void LoadSocials(System.IO.BinaryReader binaryreader, int VersionNumberFromLoad)
        {
            int NumberToLoad = 0;
            HasSelvanexID = false;
            socials = new List<SocialPair>();
            NumberToLoad = binaryreader.ReadInt32();

            for (int i = 0; i < NumberToLoad; i++)
            {
                SocialPair spair = new SocialPair();
                spair.LoadSocialPair(binaryreader, VersionNumberFromLoad);
                socials.Add(spair);
                if (spair.GetThisSocialtype() == Spring.Comms.SocialType.Selvanex)
                {
                    HasSelvanexID = true;
                }
            }

            //loads all the other socialfriends


            //add the other guys here the socials already exist
            if (VersionNumberFromLoad > 0)
            {
                LoadSocialsV1(binaryreader);
            }

        }


        /// <summary>
        /// True only when a Selvanex or GameCenter pair is still unregistered.
        /// </summary>
        public Boolean HasAccountToRegisterOnSelvanexServer()
        {
            Boolean returned = false;
            for (int i = 0; i < socials.Count; i++)
            {
                if (!socials[i].RegisteredWithServer)
                {

                    //only these ones get regsitered for now, shoplifters and scoundrels should not hack their firends lists
                    if (socials[i].GetThisSocialtype() == Spring.Comms.SocialType.Selvanex|| socials[i].GetThisSocialtype() == Spring.Comms.SocialType.GameCenter)
                    {
                        returned = true;

                    }
                }
            }
            return returned;

        }
        #region Serialization

        private void LoadSocialsV1(SEngine.Reader reader)
        {
            int tosaveindex = 0;
            reader.ReadInt("s", ref tosaveindex);
            SourceOfDisplayName = (SocialManager_SocialType_Deprecate)tosaveindex;
            reader.ReadString("s", ref PrimaryDisplayName);

        }

        private void LoadSocialsV1(System.IO.BinaryReader binaryreader)
        {
            int tosaveindex = 0;
            tosaveindex = binaryreader.ReadInt32();
            SourceOfDisplayName = (SocialManager_SocialType_Deprecate)tosaveindex;
            PrimaryDisplayName = binaryreader.ReadString();

        }


        //called from savedatav0
        public void SaveSocials(SEngine.Writer writer)
        {

            writer.WriteInt("s", socials.Count);
            for (int i = 0; i < socials.Count; i++)
            {
                socials[i].SaveSocialPair(writer);
                if (socials[i].GetThisSocialtype() == Spring.Comms.SocialType.Selvanex)
                {
                    HasSelvanexID = true;
                }
            }
            writer.WriteInt("s", (int)SourceOfDisplayName);
            writer.WriteString("s", PrimaryDisplayName);
        }

        //called from savedatav0
        public void SaveSocials(System.IO.BinaryWriter binarywriter)
        {
            
            binarywriter.Write(socials.Count);
            for (int i = 0; i < socials.Count; i++)
            {
                socials[i].SaveSocialPair(binarywriter);
                if (socials[i].GetThisSocialtype() == Spring.Comms.SocialType.Selvanex)
                {
                    HasSelvanexID = true;
                }
            }

            binarywriter.Write((int)SourceOfDisplayName);
            binarywriter.Write(PrimaryDisplayName);
        }
        /// <summary>
        /// Written separately from SaveSocials, so the caller must pair it with LoadV5 at the same
        /// point in the stream.
        /// </summary>
        public void SaveV5(SEngine.Writer writer)
        {
            writer.WriteBool("s", DisplayNameHasBeenUploadedToServer);
        }

        public void SaveV5(System.IO.BinaryWriter binarywriter)
        {
            binarywriter.Write(DisplayNameHasBeenUploadedToServer);
        }
        public void LoadV5(SEngine.Reader reader)
        {
            reader.ReadBool("s", ref DisplayNameHasBeenUploadedToServer);
        }
        public void LoadV5(System.IO.BinaryReader binaryreader)
        {
            DisplayNameHasBeenUploadedToServer = binaryreader.ReadBoolean();
        }


        #endregion

    }

}
