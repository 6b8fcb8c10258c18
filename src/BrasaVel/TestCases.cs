/*
 * Runs a one-shot set of friend-list scenarios against a static UserData and throws an exception
 * at the first failed expectation. TestFreindsList builds a fresh UserData for each scenario,
 * passes lists of SocialPair entries to AddFriend, and then checks connectedplayers.Count.
 * Addplayer adds one player and confirms it can be found by social type and UID. SimpleAddToList
 * only appends, so several identities can be sent to AddFriend in one batch.
 */
using System;
using System.Collections.Generic;
using Spring.Comms;
using BrasaVel.Friends;

namespace BrasaVel
{
    internal class TestCases
    {
        internal static UserData user;

        /// <summary>
        /// The scenarios run only while the static user is null, so they run on the first call
        /// alone. Later calls return at once, and user keeps the data from the last scenario.
        /// </summary>
        internal static void TestFreindsList()
        {
            if (user == null)
            {
                user = new UserData();

                List<SocialPair> socials = new List<SocialPair>();

                // Each helper replaces socials with a one-entry list and adds it on its own, so
                // the three distinct UIDs should give three connected players.
                AddGoogleplayerOne(user, ref socials, ref user.ThisUserWantsToSave);
                AddGoogleplayerTwo(user, ref socials, ref user.ThisUserWantsToSave);
                AddGameCentrePlayer3(user, ref socials, ref user.ThisUserWantsToSave);

                if (user.connectedPlayers.connectedplayers.Count != 3)
                {
                    throw new Exception("TEST FAILED...NOT ALL USERS WERE ADDED");
                }


                // Reassigning user starts the scenario with an empty friend list, and the ref
                // argument now refers to the field of this new instance.
                user = new UserData();
                AddGoogleplayerOne(user, ref socials, ref user.ThisUserWantsToSave);

                socials = new List<SocialPair>();
                // Google added first, then a Google plus Game Centre pair for the same UID; this
                // scenario asserts a single connected player.
                SimpleAddToList(ref socials, "UID_Goo1", "Player1", SocialType.Google_Play);
                SimpleAddToList(ref socials, "UID_GC1", "Player1", SocialType.Apple_Game_Centre);
                user.AddFriend(socials, PartyType.OnlineTable, false);
                if (user.connectedPlayers.connectedplayers.Count != 1)
                {
                    throw new Exception("TEST FAILED...Probably double added someone");
                }

                
                user = new UserData();
                AddGoogleplayerOne(user, ref socials, ref user.ThisUserWantsToSave);

                // Sends the same pair as the previous scenario in reverse order, checking that the
                // result does not depend on which identity comes first.
                socials = new List<SocialPair>();
                SimpleAddToList(ref socials, "UID_GC1", "Player1", SocialType.Apple_Game_Centre);
                SimpleAddToList(ref socials, "UID_Goo1", "Player1", SocialType.Google_Play);
                user.AddFriend(socials, PartyType.OnlineTable, false);
                if (user.connectedPlayers.connectedplayers.Count != 1)
                {
                    throw new Exception("TEST FAILED...Probably double added someone");
                }


                user = new UserData();
                AddGoogleplayerOne(user, ref socials, ref user.ThisUserWantsToSave);

                // Adds the Game Centre identity by itself first, then sends a batch pairing it
                // with a Selvanex identity, and still expects one connected player.
                socials = new List<SocialPair>();
                SimpleAddToList(ref socials, "UID_GC1", "Player1", SocialType.Apple_Game_Centre);
                user.AddFriend(socials, PartyType.OnlineTable, false);

                socials = new List<SocialPair>();
                SimpleAddToList(ref socials, "UID_Pix1", "Player1", SocialType.Selvanex);
                SimpleAddToList(ref socials, "UID_GC1", "Player1", SocialType.Apple_Game_Centre);
                user.AddFriend(socials, PartyType.OnlineTable, false);
                if (user.connectedPlayers.connectedplayers.Count != 1)
                {
                    throw new Exception("TEST FAILED...Probably double added someone");
                }


                user = new UserData();
                AddGoogleplayerOne(user, ref socials, ref user.ThisUserWantsToSave);

                socials = new List<SocialPair>();
                SimpleAddToList(ref socials, "UID_GC1", "Player1", SocialType.Apple_Game_Centre);
                SimpleAddToList(ref socials, "UID_Pix1", "Player1", SocialType.Selvanex);
                user.AddFriend(socials, PartyType.OnlineTable, false);

                // This Game Centre entry has a different UID and name, while the Selvanex UID
                // matches the one already added. The check expects them to resolve to the existing
                // player, which leaves a count of 1.
                socials = new List<SocialPair>();
                SimpleAddToList(ref socials, "UID_GC1_Conflict", "Player1_Conflict", SocialType.Apple_Game_Centre);
                SimpleAddToList(ref socials, "UID_Pix1", "Player1", SocialType.Selvanex);
                user.AddFriend(socials, PartyType.OnlineTable, false);
                if (user.connectedPlayers.connectedplayers.Count != 1)
                {
                    throw new Exception("TEST FAILED...Probably double added someone");
                }
            }
        }
        static void AddGoogleplayerOne(UserData user, ref List<SocialPair> socials, ref bool ThisUserWantsToSave)
        {
            Addplayer(user, ref socials, "UID_Goo1", "Player1", SocialType.Google_Play, ref ThisUserWantsToSave);
        }
        static void AddGoogleplayerTwo(UserData user, ref List<SocialPair> socials, ref bool ThisUserWantsToSave)
        {
            Addplayer(user, ref socials, "UID_Goo2", "Player2", SocialType.Google_Play, ref ThisUserWantsToSave);
        }
        static void AddGameCentrePlayerOne(UserData user, ref List<SocialPair> socials, ref bool ThisUserWantsToSave)
        {
            Addplayer(user, ref socials, "UID_GC1", "Player1", SocialType.Apple_Game_Centre, ref ThisUserWantsToSave);
        }
        static void AddGameCentrePlayer3(UserData user, ref List<SocialPair> socials, ref bool ThisUserWantsToSave)
        {
            Addplayer(user, ref socials, "UID_GC3", "Player3", SocialType.Apple_Game_Centre, ref ThisUserWantsToSave);
        }
        /// <summary>
        /// Unlike Addplayer, this appends without replacing the list, so several identities reach
        /// AddFriend together in one call.
        /// </summary>
        static void SimpleAddToList(ref List<SocialPair> socials, string UID, string DisplayName, SocialType socialtype)
        {
            SocialPair newpair = new SocialPair(socialtype, UID, DisplayName, "");
            socials.Add(newpair);  
        }
        static void Addplayer(UserData user, ref List<SocialPair> socials, string UID, string DisplayName, SocialType socialtype, ref bool ThisUserWantsToSave)
        {
            // Assigning through ref discards the caller's list, so entries already in it are not
            // passed to AddFriend.
            socials = new List<SocialPair>();
            SocialPair newpair = new SocialPair(socialtype, UID, DisplayName, "");
            socials.Add(newpair);
            user.AddFriend(socials, PartyType.OnlineTable, false);

            bool didfindfriend;
            // The lookup uses the social type and UID just added. didfindfriend decides between
            // logging the primary display name and throwing.
            ConnectedPlayer player = user.connectedPlayers.GetConnectedPlayerByID(socialtype, UID, out didfindfriend);
            if (didfindfriend)
            {
                Console.WriteLine("Found Friend " + player.socialdata.PrimaryDisplayName);
            }
            else
            {
                throw new Exception("FRIEND YOU JUST ADDED DOESNT EXIST!");
            }



        }
    }
}
