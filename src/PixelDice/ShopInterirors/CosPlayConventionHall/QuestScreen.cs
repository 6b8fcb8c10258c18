/*
 * Runs the convention hall quest dialogue: a counter walks through six texts, each shown in a
 * fresh ShopTextBox, and a tap moves on once the current paragraph is complete. If the player is
 * not signed in to Sollenex at the third text, the sequence stops there and later completed taps
 * force the map view. After the sixth text the sequence stops and an extra button appears that
 * forces the map view and launches a browser. SollenexInventoryChecker grants the Tyrant costume
 * at login when a badge flag is true.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Localization;
using PixelDice.Costumes;
namespace PixelDice.ShopInterirors.CosPlayConventionHall
{
    class QuestScreen
    {
        BackOKButton backbutton;
        BackOKButton GoToAppStoreButton;

        ShopTextBox shopinfobox;

        /// <summary>
        /// The index of the next text to show; it is incremented after each box is set, so it is 1
        /// after construction.
        /// </summary>
        int TutorialBoxCounter;
        /// <summary>
        /// Cleared at the third text when not signed in, or at the sixth; once false,
        /// SetNextTutorialBox does nothing and the last box stays.
        /// </summary>
        bool CanSkipToNextQuestLine;

        /// <summary>
        /// Arbritrary bool to force signin, i'm sure i'll forget why i added this,
        /// but because of all the if statements for signin things its easier to use a bool to make signging in happen
        /// </summary>
        bool GoBackAndSignInToSollenex;

        bool WaitingToPressQuest;

        /// <summary>
        /// Set with the last text; from then on the store button is updated and drawn.
        /// </summary>
        bool UpdateQuestButton;


        /// <summary>
        /// The first text box must be built here because update and draw use shopinfobox without a
        /// null check.
        /// </summary>
        public QuestScreen(Player localplayer, SpriteFont GameFont)
        {


            GoBackAndSignInToSollenex = false;


            CanSkipToNextQuestLine = true;
            TutorialBoxCounter = 0;

            backbutton = new BackOKButton(localplayer);
            backbutton.Back_OKButton.SetButtonType(true);

            SetNextTutorialBox(GameFont,localplayer);

            GoToAppStoreButton = new BackOKButton(localplayer);
            GoToAppStoreButton.BackOKButtonForTyrantQuest(localplayer);




            WaitingToPressQuest = false;
        }

        /// <summary>
        /// Returns whether the back button was tapped. A tap that misses the back button after the
        /// paragraph is complete advances the text.
        /// </summary>
        public bool UpdateQuestSCreen(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, Vector2 Offset, SpriteFont GameFont)
        {
            Offset += new Vector2(1024, 0);

            bool result = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray,localplayer);

            // A first tap slot with X above zero counts as a tap this frame.
            if (MultiTouchTapArray[0].X > 0.0f)
            {
                if (result == false)
                {
                    if (shopinfobox.tutbox.paragraph.ParagraphIsComplete)
                    {
                        //indicating sollevia needs to sign in
                        if (GoBackAndSignInToSollenex == true)
                        {
                            // Set on every completed tap while the sign-in text shows, since the
                            // call below no longer advances.
                            Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
                        }

                        SetNextTutorialBox(GameFont,localplayer);


                    }
                }
            }


            if (UpdateQuestButton == true)
            {
                bool goToAppStoreTapped = GoToAppStoreButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                if (goToAppStoreTapped)
                {
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;

                    SollenexInventoryChecker.ConnetToGooglePlayForTyrant();
                }
            }

            return result;
        }

        /// <summary>
        /// Does nothing once skipping is cleared; otherwise it picks the text for
        /// TutorialBoxCounter, increments it and replaces the box. Both stopping cases clear the
        /// flag, so the counter never selects beyond 5.
        /// </summary>
        void SetNextTutorialBox(SpriteFont GameFont, Player localplayer)
        {
            if (CanSkipToNextQuestLine == true)
            {
                String SetText = "NULL";

                switch (TutorialBoxCounter)



                {
                    case 0:







                        SetText = Localization.GetText(2307);





                        break;
                    case 1:









                        SetText = Localization.GetText(2308);


                        break;
                    case 2:


                        // Without Sollenex sign-in, the sequence halts on this text and the flag
                        // makes later completed taps force the map view.
                        if (SignInController.mInstance.mIsSignInToSollenex == false)
                        {
                            SetText = TransitionalText.QuestSCreen03NOKONG;

                            CanSkipToNextQuestLine = false;

                            GoBackAndSignInToSollenex = true;


                        }
                        else
                        {
                            SetText = TransitionalText.QuestSCreen03;
                        }





                        break;
                    case 3:







                        SetText = TransitionalText.QuestSCreen04;




                        break;
                    case 4:








                        SetText = Localization.GetText(2309);



                        break;
                    case 5:







                        SetText = Localization.GetText(2310);




                        CanSkipToNextQuestLine = false;

                        WaitingToPressQuest = true;

                        UpdateQuestButton = true;

                        break;

                }

                TutorialBoxCounter++;

                shopinfobox = new ShopTextBox(GameFont, SetText, true);
            }
        }

        /// <summary>
        /// Everything is drawn 1024 to the right of Offset.
        /// </summary>
        public void DrawQuestScreen(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
        {

            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, Offset + new Vector2(1024,0), HUDSheet);
            backbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset + new Vector2(1024, 0));

            if (UpdateQuestButton == true)
            {

                GoToAppStoreButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset + new Vector2(1024, 0));

            }

        }

    }

    /// <summary>
    /// Static helpers that launch a promotion page and unlock the Tyrant costume from a badge.
    /// </summary>
    class SollenexInventoryChecker
    {
        internal static bool PlayerHasUnlockedSolleviaInventory = false;

        /// <summary>
        /// The key looked up in the badge collection.
        /// </summary>
        internal static String tyrantBadgeString = "xpromotest";

        /// <summary>
        /// Opens a fixed address through AppStoreLinker.
        /// </summary>
        internal static void ConnetToGooglePlayForTyrant()
        {
            AppStoreLinker.LaunchBrowser("http://ad-x.co.uk/API/click/YOUR_CAMPAIGN_ID/YOUR_TRACKING_ID");
        }

        /// <summary>
        /// Acts only when signed in and the Tyrant costume is not owned. It requests the inventory,
        /// then reads the badge if the collection already holds the key. Because the flag is
        /// static, a true value from an earlier call still grants the costume.
        /// </summary>
        internal static void CheckForSollenexTyrantInventoryAtLogIn()
        {
            if (SignInController.mInstance.mIsSignInToSollenex == true)
            {
                if (Player.CostumesPurchased[CostmeData.GetCostumesAvalableIntFromCostumeType(CostumeType.Tyrant)] == false)
                {
                    //tell sollevia to update
                    SollenexApple.mInstance.RequestUserInventory();

                    if (SollenexApple.mInstance.userBadgeCollection != null)
                    {
                        //check to see if they can enter the room, i.e,
                        //they already have the badge
                        if (SollenexApple.mInstance.userBadgeCollection.ContainsKey(tyrantBadgeString) == true)
                        {
                            // Copies the stored bool, so a badge stored as false leaves the
                            // costume locked.
                            PlayerHasUnlockedSolleviaInventory = SollenexApple.mInstance.userBadgeCollection[tyrantBadgeString];

                        }
                    }

                    if (PlayerHasUnlockedSolleviaInventory == true)
                    {

                        //give player costume

                        Player.CostumesPurchased[CostmeData.GetCostumesAvalableIntFromCostumeType(CostumeType.Tyrant)] = true;

                        //This isn't really true, but we're gpoing to use this to 
                        //update the map when u get there
                        PixelDice.Overworld.OverWorldQuestRewardsManager.PlayerCompletedQuest = 1;



                    }
                }
            }
        }
    }
}
