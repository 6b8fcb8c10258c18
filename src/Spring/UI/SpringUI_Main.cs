using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Player;
using SEngine.Localization;

using BrasaVel;
using BrasaVel.Notifications;

using Spring.Comms;
using Spring.UI.Containers;
using Spring.UI.Colour;
using Spring.UI.Cell;
using Spring.UI.Localization;
using Spring.UI.Interfaces;
using Spring.UI;

using Android.App;
using Spring.UI.Themes;
using Spring.UI.Popup;

namespace Spring.UI
{
    /// <summary>
    /// Handles the main rendering for Spring UI system, after this is hooked up, at a basic level, all you have to do to render a full SocialUI system is add this to your game, and call all the relevant update and render loops.
    /// 
    /// Create Main Panel
    /// Create Sub Panel
    /// </summary>
    public class SpringUI_Main
    {
        #region SPRINGUI_MAIN
        #region STATIC
        /// <summary>
        /// The full access instance to the Main SpringUI class.
        /// </summary>
        public static SpringUI_Main Instance
        {
            get
            {
                // The instance is created lazily on first access. SetUpSpringUI replaces it with a
                // new one, so references taken before setup point at a discarded instance.
                if (Singleton == null)
                    Singleton = new SpringUI_Main();
                return Singleton;
            }
        }

        /// <summary>
        /// For users of Paddings[2] and [3] only, this gets the width of the social ui when rendering the sub panel. This will resize on rotate, the value of Paddings effects this value entirely.
        /// </summary>
        internal static float MainPanelWidth = Sengine.ReferenceScreenRes.X * 0.35f;
        /// <summary>
        /// These are computed once at type initialisation from ReferenceScreenRes.
        /// SetPositionsOnRotate recomputes them with paddings applied. For a reference width of
        /// 1920, main starts at 672 and sub at 1248.
        /// </summary>
        internal static float SubPanelWidth = Sengine.ReferenceScreenRes.X - MainPanelWidth;

        /// <summary>
        /// For when the game is rendering the social UI, this is used to get the x offsets of the overall UI. This can represent the size of pudding to the UI, or the usable area for the UI. Good for sizing in ratio when resizing. COMING SOON - for setting by using a safe area.
        /// 
        /// This accepts 4 float values, in order - Top, Bottom, Left and Side
        /// 
        /// The values are total percentages, so to add 1 pixel of top padding, enter 0.01
        /// </summary>
        internal static float[] Paddings = null;
        internal static float[] OriginalPaddings = null;

        /// <summary>
        /// Must include SpringPlayer (Game platform is forced if landscape mode), steam, oculus, android, and ios. optional steam with game. Essentially, implementing placing the social UI to landscape mode, not relying on rotate.
        /// </summary>
        internal static List<SocialType> LinkedGameAccountSocials = new List<SocialType>();

        /// <summary>
        /// If used, must include email, facebook email, or facebook_old as a SocialType
        /// </summary>
        internal static List<SocialType> LinkedSocialLogins = new List<SocialType>();
        #endregion

        #region SETUP
        private SocialRenderMainPanel MainPanelManager;
        private SocialRenderSubPanel SubPanelManager;

        private SpringUI_Main()
        {
            lerper = new LerpHandler_Float();
            // These are static lists, so every construction clears them. Creating the instance in
            // SetUpSpringUI wipes any types added earlier through AddLinkedGameAccountTypes before
            // the setup lists are copied in.
            LinkedGameAccountSocials = new List<SocialType>();
            LinkedSocialLogins = new List<SocialType>();
        }

        /// <summary>
        /// Sets up the social UI, ideally to just have a bool for if players want to see the UI, that initiates this, then you have a basic, patchable ui system then can be used for most games.
        /// </summary>
        /// <param name="font"></param>
        /// <param name="spritesheet"></param>
        /// <param name="WillLerpOn"></param>
        /// <param name="useAldezoCloudSave"></param>
        public static void SetUpSpringUI(SpringFont font, Texture2D spritesheet, List<SocialType> LinksToAldezoGames, List<SpringUI_Category> availablebuttons, List<SocialType> availablelogintypes, SocialType Theme, bool WillLerpOn = true, bool WillLerpOff = true, float topPad = 0.0f, float bottomPad = 0.0f, float leftPad = 0.0f, float rightPad = 0.0f, bool useAldezoCloudSave = true)
        {
            // Setup always starts from a fresh instance, so calling it again also resets the
            // lerper and clears the linked social lists.
            Singleton = new SpringUI_Main();

            ThemeManager.Init();

            AssetContainer.SocialSprite = spritesheet;
            AssetContainer.Font = font;

            SpringUI_Info.PanelsWillLerpOffOnExit = WillLerpOff;
            SpringUI_Info.PanelsWillLerpOn_OnStart = WillLerpOn;
            SpringUI_Info.UseAldezoServerCloudSave = useAldezoCloudSave;

            // The lists are appended to after the constructor has cleared them, so they hold
            // exactly the passed entries plus later AddLinkedGameAccountTypes calls.
            for (int i = 0; i < LinksToAldezoGames.Count; i++)
            {
                LinkedGameAccountSocials.Add(LinksToAldezoGames[i]);
            }
            for (int i = 0; i < availablelogintypes.Count; i++)
            {
                LinkedSocialLogins.Add(availablelogintypes[i]);
            }

            SetAvailableModes(availablebuttons);

            // Sets the theme, default is Spy 3.
            switch (Theme)
            {
                case SocialType.SpyCovertOps:
                    LegendOfEvilTheme.SetLegendOfEvilTheme();
                    break;
                case SocialType.TinyDecksAndDungeons:
                    TDD1Theme.SetTDD1Theme();
                    break;
                case SocialType.TDD2_BetaLaunch:
                    TDD2Theme.SetTDD2Theme();
                    break;
                case SocialType.PrisonPlanet:
                    PrisonPlanetTheme.SetPrisonPlanetTheme();
                    break;
                case SocialType.TinyDecksAndDungeons_ConnectBridge_Android:
                    TinyDecksAndDungeonsTheme.SetTinyDecksAndDungeonTheme();
                    break;
                case SocialType.PopaPong_Android:
                    break;
                case SocialType.Spy3:
                    break;
            }

            // Paddings are assigned last. SetPadding and SetPositionsOnRotate index into these
            // arrays, so both need SetUpSpringUI to have run first. The order is Top, Bottom,
            // Left, Right.
            Paddings = new float[] { topPad, bottomPad, leftPad, rightPad };
            // A separate array is kept so the configured values survive if Paddings is changed at
            // runtime.
            OriginalPaddings = new float[] { topPad, bottomPad, leftPad, rightPad };
        }

        /// <summary>
        /// Sets the buttons available in the main panel
        /// </summary>
        /// <param name="availablemodes"></param>
        public static void SetAvailableModes(List<SpringUI_Category> availablemodes)
        {
            SpringUI_Info.AvailableButtonsList = availablemodes;
        }

        /// <summary>
        /// Must be called to apply updates
        /// </summary>
        /// <param name="spritesheet"></param>
        public void SetupContent(Texture2D spritesheet)
        {
            AssetContainer.SocialSprite = spritesheet;
        }

        public void InitContents(SpringFont font)
        {
            AssetContainer.Font = font;
        }

        /// <summary>
        /// Alters the text language live in the panels
        /// </summary>
        /// <param name="language"></param>
        public void SetLanguage(Language language)
        {
            TextDB.SetLanguage(language);
        }

        public void InitKeyboard(Activity mainActivity, global::Android.Views.View mainView)
        {
        }

        public void AddLinkedGameAccountTypes(params SocialType[] type)
        {
            for (int i = 0; i < type.Length; i++)
            {
                LinkedGameAccountSocials.Add(type[i]);
            }
        }

        /// <summary>
        /// Will create and reset Social UI on new user (Log out, Log in) 
        /// </summary>
        public void InitPanels(SocialManagerMain socialmanager)
        {
            // The slide is zeroed so a new user always starts on the main panel, before the panels
            // are rebuilt.
            lerper.Value = 0;
            lerper.TargetValue = 0;

            MainPanelManager = new SocialRenderMainPanel(SpringUI_Info.PanelsWillLerpOn_OnStart);
            SubPanelManager = new SocialRenderSubPanel(socialmanager);

            // Popups queued for the previous user are dropped so they don't show over the new
            // panels.
            PopupQueueManager.Singleton.ClearPopupQueue();

            // This must run after both managers exist, because it calls into them.
            SetPositionsOnRotate();
        }

        public void HideKeyboard()
        {
        }
        #endregion

        #region PADDINGS
        public void SetPadding(Padding pad, float val)
        {
            // The enum value is used directly as the array index, so it must map to 0–3 in Top,
            // Bottom, Left, Right order. Both the live and original arrays are overwritten.
            int setpad = (int)pad;

            Paddings[setpad] = val;
            OriginalPaddings[setpad] = val;
        }
        #endregion
        #endregion

        #region MULTIPLE PLATFORM CLOUD SAVE
        /// <summary>
        /// Deprecated after split of save data calls. Call these methods if you don't want the simple one shot call required in SetUpSpringUI.
        /// </summary>
        /// <param name="_interface"></param>
        public void AddCloudSaveInterface(CloudSaveInterface _interface)
        {
            // This always throws. Cloud save data goes through the two delegate setters below.
            throw new Exception("Not Used");
        }

        public delegate void Del_GetCloudSaveInformation(out string Description, out string SaveData);
        /// <summary>
        /// Must be set by your platform to be able to return the Description and Savedata to brasavel ui for cloud save purposes
        /// </summary>
        public static void SetCloudSaveInformation(Del_GetCloudSaveInformation GetCloudSaveInformation_callbackdelegate)
        {
            // The delegate is stored statically, so it survives InitPanels and SetUpSpringUI. It
            // stays null until the platform sets it.
            GetCloudSaveInformation = GetCloudSaveInformation_callbackdelegate;
        }

        public delegate void Del_SendCloudSaveInformation(string cloudData);
        /// <summary>
        /// Must be set by your platform to be able to set and display a summary of what they will be fetching from the cloud save when this flow goes through. If you fail to use this, your player won't see what they're going to be overriding locally.
        /// </summary>
        public static void RetrieveCloudSaveInformation(Del_SendCloudSaveInformation SendCloudSaveInformation_callbackdelegate)
        {
            SendCloudSaveInformation = SendCloudSaveInformation_callbackdelegate;
        }
        #endregion


        internal static Interfaces.CloudSaveInterface cloudSaveInterface = null;
        internal static Del_GetCloudSaveInformation GetCloudSaveInformation = null;
        internal static Del_SendCloudSaveInformation SendCloudSaveInformation = null;

        #region MAIN UPDATES
        //Singleton
        private static SpringUI_Main Singleton = null;

        LerpHandler_Float lerper;
        internal void ChangeState(SubPanelState state, bool forceChange = false)
        {
            // COUNT means return to the main panel. In portrait that slides from -1 (sub panel,
            // one screen width left) back to 0. Landscape shows both panels side by side, so no
            // slide is needed.
            if (state == SubPanelState.COUNT)
            {
                if (!Orientation.IsLandscape)
                    lerper.SetLerp(true, -1.0f, 0.0f, 3.0f);
            }
            else
            {
                // Any other state slides the view one full screen left to reveal the sub panel,
                // and then switches the sub panel's content.
                if (!Orientation.IsLandscape)
                    lerper.SetLerp(true, 0.0f, -1, 3.0f);

                SocialRenderSubPanel.ChangeSubPanelState(state, forceChange);
            }
        }

        /// <summary>
        /// Updates the ui panels and the popup manager
        /// </summary>
        /// <param name="player">Base player</param>
        /// <param name="deltaTime">incremental time between frames, essentially smooths moved tagged to time's inaccuracy</param>
        /// <param name="socialmanager">The core social system, all data being changed in here gets saved when required, it also takes input and blocks it from the player's game</param>
        /// <param name="exit">Checks if any exiting button has been hit which is used to properly create save states and submissions. It ensures that all data that has been stored is properly handed to the server application.</param>
        /// <param name="backButtonPressed">An out bool that will be true if the back button has been pressed on mobile platforms, used to determine if the user will exit from the ui first before handing dat to the player experience</param>
        public void Update(Player player, float deltaTime, SocialManagerMain socialmanager, out bool exit, ref bool backButtonPressed, out bool blockExit)
        {
            blockExit = false;
            exit = false;

            PopupQueueManager.Singleton.UpdatePopupQueueManager(player, socialmanager, deltaTime, ref backButtonPressed);

            lerper.UpdateLerpHandler(deltaTime);

            // Distributes the offset used for the in ui manipulation of the ui to change the state
            Vector2 renderOffset = Vector2.Zero;
            if (!Orientation.IsLandscape)
            {
                // The lerp value is a fraction of the reference width. For example, -0.5 at 1920
                // gives a -960 pixel horizontal shift.
                renderOffset = new Vector2(lerper.Value * Sengine.ReferenceScreenRes.X, 0.0f);
            }

            if (!Orientation.IsLandscape)
            {
                // In portrait only one panel takes input. Any nonzero value, including mid-slide,
                // routes input to the sub panel. The main panel, and so exit, is only updated when
                // fully slid back to 0.
                if (lerper.Value != 0)
                {
                    SubPanelManager.UpdateSocialRenderSubPanel(player, socialmanager, deltaTime, renderOffset, ref backButtonPressed);
                }
                else
                {
                    MainPanelManager.UpdateSocialRenderMainPanel(player, socialmanager, deltaTime, renderOffset, out exit, ref backButtonPressed);
                }
            }
            else
            {
                // In landscape both panels update each frame, sub first. Exit comes only from the
                // main panel.
                SubPanelManager.UpdateSocialRenderSubPanel(player, socialmanager, deltaTime, renderOffset, ref backButtonPressed);
                MainPanelManager.UpdateSocialRenderMainPanel(player, socialmanager, deltaTime, renderOffset, out exit, ref backButtonPressed);
            }

            // An active popup overrides everything: exit and back are cancelled so the popup
            // consumes them, and the caller is told to block exit.
            if (PopupQueueManager.Singleton.PopupActive())
            {
                exit = false;
                backButtonPressed = false;
                blockExit = true;
            }

            // Button or positive stick input outside Steam shows a touch-screen notice. It is
            // skipped while one is already active or while exiting. Negative stick values do not
            // trigger it.
            if ((player.genericinput.AnyButtonPressedThisFrame || player.genericinput.LStick_Raw.X > 0.0f || player.genericinput.LStick_Raw.Y > 0.0f) && !exit && !TRC_Helper.TRC_Main.notificationmanager.GetIsActive() && !SEngine.Flags.PlatformIsSteam)
            {
                TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new TRC_Helper.Notifications.NotificationInfo(TextDB.GetText(StringID.TRC_UseTouchScreen), TRC_Helper.Notifications.NotificationType.Proximity));
            }
        }
        #endregion

        #region MAIN RENDER FLOW
        /// <summary>
        /// Renders the Suc Main panel and Soc Sub panel alongside each other and ontop of each other dependant on the platform you're rendering for
        /// </summary>
        /// <remarks>Called by the DisplaySystem for rendering to the screen</remarks>
        /// <param name="offset">Will hide the pannel by adding a Y component on a linear lerp, using cone function. Will call helper leaderboards</param>
        /// <param name="spritebatch">only gets used for what it is named amongst the other SocThings </param>
        public void Draw(Vector2 offset, SpriteBatch spritebatch)
        {
            // This offset must match the one computed in Update, or drawing and input would
            // disagree.
            Vector2 renderOffset = Vector2.Zero;
            if (!Orientation.IsLandscape)
            {
                renderOffset = new Vector2(lerper.Value * Sengine.ReferenceScreenRes.X, 0.0f);
            }

            // Draw order is main, then sub, then popups, so popups always appear on top.
            MainPanelManager.DrawSocialRenderMainPanel(spritebatch, AssetContainer.Font, offset + renderOffset);
            SubPanelManager.DrawSocialRenderSubPanel(spritebatch, AssetContainer.Font, AssetContainer.SocialSprite, offset + renderOffset);
            PopupQueueManager.Singleton.DrawPopupQueueManager(AssetContainer.Font, spritebatch);
        }
        #endregion

        public void SetPositionsOnRotate()
        {
            // Sets the general padding into a usable form
            if (Orientation.IsLandscape)
            {
                // Landscape splits the width 35/65. The left padding comes off the main panel and
                // the right padding off the sub panel. For 1920 with 0.0 pads, that gives 672 and
                // 1248.
                MainPanelWidth = Sengine.ReferenceScreenRes.X * 0.35f;
                SubPanelWidth = (Sengine.ReferenceScreenRes.X - MainPanelWidth);

                MainPanelWidth -= Paddings[2];
                SubPanelWidth -= Paddings[3];
            }
            else
            {
                // Portrait gives each panel the full width, since they slide rather than sit side
                // by side, minus both side paddings.
                MainPanelWidth = SubPanelWidth = Sengine.ReferenceScreenRes.X;

                float w = Paddings[2] + Paddings[3];
                MainPanelWidth -= w;
                SubPanelWidth -= w;
            }

            // The static widths are set before the panels reposition, and popups are repositioned
            // after the panels.
            MainPanelManager.SetPositionsOnRotate();
            SubPanelManager.SetPositionsOnRotate();

            PopupQueueManager.Singleton.SetPositionsOnRotate();

        }
    }

    #region BUTTON HANDLER
    /// <summary>
    /// Manager to establish a render sorted instance of all created buttons, instead of creating a new rendercall per button.
    /// </summary>
    public class ButtonProperties
    {
        /// <summary>
        /// Combinative constructor
        /// </summary>
        /// <param name="buttonColour"></param>
        /// <param name="xPos"></param>
        /// <param name="text"></param>
        /// <param name="textColour"></param>
        public ButtonProperties(Vector3 buttonColour, float xPos, string text, Vector3 textColour, Rectangle drawRect)
        {
            this.buttonColour = buttonColour;
            this.xPos = xPos;
            this.text = text;
            this.textColour = textColour;
            this.drawRect = drawRect;
        }

        internal Vector3 buttonColour, textColour;
        internal Rectangle drawRect;

        internal float xPos;
        internal string text;
    }
    #endregion

    public class TableConstructor
    {
        public static DisplayContainer MakeAddFriendsList(float tableWidth, int widthPercent, string header, List<SocialPair> socialPairs, TableColourData colourData, Rectangle pixelRect, bool IncludeCheckBoxes, TextJustification justification, UserData user, Spring.Comms.PartyType filteroutplayersfromthisparty, Vector2 TopLeftOfDragZone, Vector2 DragZone)
        {
            // Creates a new list of displaycontainers for each table used
            DisplayContainer container = new DisplayContainer(tableWidth, colourData, TopLeftOfDragZone, DragZone);

            // Sets up the column/coloumn structure (2 if using CheckBox)
            container.AddColoumn(widthPercent, false);
            if (IncludeCheckBoxes)
            {
                container.AddColoumn(-1, true);
            }

            // Generate the heading for the table
            var info = new List<CellInfo>();
            info.Add(new CellInfo(header, justification));
            if (IncludeCheckBoxes)
                info.Add(new CellInfo(" ", justification));
            // The heading row uses the key "HEADING", so no data row should use that key.
            container.AddRow_callAFterSettingUpColumns(info, "HEADING", true, pixelRect);

            // Updates the container to use only the names aquired in the googlenameset generation
            int count = socialPairs.Count;
            if (count > 0)
            {
                bool hasParty = false;
                // When the user has no party of that type, hasParty is false and no one is
                // filtered out.
                var thisParty = user.Partylists.GetThisParty(filteroutplayersfromthisparty, out hasParty);

                for (int j = 0; j < count; j++)
                {
                    // New protection against including players that you've invited, or that have requested to join you.
                    bool PlayerIsPartOfParty = false;
                    // Players already in the given party, whether invited or requesting, are left
                    // out, so the table can have fewer rows than socialPairs.
                    if (hasParty && thisParty.HasThisUser(socialPairs[j].UID, socialPairs[j].GetThisSocialtype(), user))
                    {
                        PlayerIsPartOfParty = true;
                    }

                    if (!PlayerIsPartOfParty)
                    {
                        info = new List<CellInfo>();

                        info.Add(new CellInfo(socialPairs[j].GetDisplayName(), justification));

                        if (IncludeCheckBoxes)
                        {
                            info.Add(new CellInfo(false, CellType.CheckBox));
                        }

                        // The row key is the player's UID, so that is what selections report back.
                        container.AddRow_callAFterSettingUpColumns(info, socialPairs[j].UID, false, pixelRect);
                    }
                }
            }

            container.SetPositionsOnRotate();

            return container;
        }

        /// <summary>
        /// Same as create same name list, but runs off a UserData instead of a List of Names
        /// </summary>
        /// <param name="tableWidth"></param>
        /// <param name="widthPercentage"></param>
        /// <param name="header"></param>
        /// <param name="user"></param>
        /// <param name="partyType"></param>
        /// <param name="colourData"></param>
        /// <param name="pixelRect"></param>
        /// <param name="IncludeCheckBoxes"></param>
        /// <param name="justification"></param>
        /// <returns></returns>
        public static DisplayContainer MakeFriendsList(float tableWidth, int widthPercentage, string header, UserData user, Spring.Comms.PartyType partyType, TableColourData colourData, Rectangle pixelRect, bool IncludeCheckBoxes, TextJustification justification, Vector2 TopLeftOfDragZone, Vector2 DragZone)
        {
            // Creates a new list of displaycontainers for each table used
            DisplayContainer container = new DisplayContainer(tableWidth, colourData, TopLeftOfDragZone, DragZone);

            // Sets up the column/coloumn structure (2 if using CheckBox)
            container.AddColoumn(widthPercentage, false);
            if (IncludeCheckBoxes)
            {
                container.AddColoumn(-1, true);
            }

            int total;
            bool hasParty = false;
            var party = user.Partylists.GetThisParty(partyType, out hasParty);
            // A missing party yields a table with only the heading row.
            if (!hasParty)
                total = 0;
            else
                total = party.partypeople.Count;

            // Generate the heading for the table
            var info = new List<CellInfo>();
            info.Add(new CellInfo(header, justification));
            if (IncludeCheckBoxes)
                info.Add(new CellInfo(" ", justification));
            container.AddRow_callAFterSettingUpColumns(info, "HEADING", true, pixelRect);

            // Updates the container to use only the names aquired in the googlenameset generation
            if (total > 0)
            {
                for (int j = 0; j < total; j++)
                {
                    info = new List<CellInfo>();

                    // Rows whose friend entry or GameAccount pair can't be found share the key
                    // "NA", so their keys are not unique.
                    string uniqueIndex = "NA";
                    var playerRef = party.partypeople[j].GetRef_friendEntry(user);
                    if (playerRef != null)
                    {
                        info.Add(new CellInfo(playerRef.socialdata.PrimaryDisplayName, justification));
                        bool hasAvailableId;
                        var pairObtained = playerRef.socialdata.GetThisSocialPair(SocialType.GameAccount, out hasAvailableId);
                        if (hasAvailableId)
                            uniqueIndex = pairObtained.UID;
                    }
                    else
                    {
                        // The row is still added with placeholder text, so row indexes stay
                        // aligned with party members.
                        info.Add(new CellInfo("ERROR", justification));
                    }

                    if (IncludeCheckBoxes)
                    {
                        info.Add(new CellInfo(false, CellType.CheckBox));
                    }

                    container.AddRow_callAFterSettingUpColumns(info, uniqueIndex, false, pixelRect);
                }
            }

            container.SetPositionsOnRotate();

            return container;
        }

        public static DisplayContainer MakeDisplayNameSelector(float tableWidth, int widthPercentage, string header, UserData user, TableColourData tablecolourdata, Rectangle WhitePixelRect, TextJustification justification, Vector2 TopLeftOfDragZone, Vector2 DragZone, int namesToGenerateCount = 20)
        {
            var uses = user.socialpaircontainer.GetAllAvaialbleSocials();
            List<string> names = new List<string>();
            // The primary name is always first, and it is the only row with its checkbox ticked.
            names.Add(user.socialpaircontainer.PrimaryDisplayName);
            for (int i = 0; i < uses.Count; i++)
            {
                // Internal data types carry no display name, so they are skipped.
                if (uses[i] != SocialType.GameAccount && uses[i] != SocialType.User_Profile && uses[i] != SocialType.Marketing && uses[i] != SocialType.OpData && uses[i] != SocialType.SaveData)
                {
                    bool hasName;
                    var pair = user.socialpaircontainer.GetThisSocialPair(uses[i], out hasName);

                    // Protects against duplication
                    bool hasDuplicates = false;
                    for (int j = 0; j < names.Count; j++)
                    {
                        // The comparison is case-insensitive, so "Sam" and "sam" count as one
                        // entry.
                        if (names[j].Equals(pair.GetDisplayName(), StringComparison.CurrentCultureIgnoreCase))
                            hasDuplicates = true;
                    }

                    // Names of two characters or fewer are dropped.
                    if (!hasDuplicates && pair.GetDisplayName().Length > 2)
                        names.Add(pair.GetDisplayName());
                }
            }

            // Random names fill the list up to the requested total. For example, 4 real names and
            // the default 20 gives 16 generated names. If the real names already exceed the total,
            // the count goes negative and none are added. Generated names are not checked for
            // duplicates.
            namesToGenerateCount -= names.Count;
            for (int i = 0; i < namesToGenerateCount; i++)
            {
                names.Add(BrasaVel.NameGenerator.NameGeneratorData.GetAnyName(SocialManagerMain.rnd));
            }

            DisplayContainer container = new DisplayContainer(tableWidth, tablecolourdata, TopLeftOfDragZone, DragZone);

            // Sets up the column/coloumn structure (2 if using CheckBox)
            container.AddColoumn(widthPercentage, false);
            container.AddColoumn(-1, true);

            // Generate the heading for the table
            var info = new List<CellInfo>();
            info.Add(new CellInfo(header, justification));
            info.Add(new CellInfo(" ", justification));
            container.AddRow_callAFterSettingUpColumns(info, "HEADING", true, WhitePixelRect);

            for (int i = 0; i < names.Count; i++)
            {
                info = new List<CellInfo>();

                info.Add(new CellInfo(names[i], justification));
                info.Add(new CellInfo(i == 0, CellType.CheckBox));

                // The name itself is the row key, so duplicate generated names give duplicate
                // keys.
                container.AddRow_callAFterSettingUpColumns(info, names[i], false, WhitePixelRect);
            }

            container.SetPositionsOnRotate();

            return container;
        }

        // Clubs Info
        public static DisplayContainer MakeClubInfo(float tableWidth, UserData user, Spring.Comms.PartyType partyType, TableColourData tableCoulourdata, Rectangle WhitePixelRect, Vector2 TopLeftOfDragZone, Vector2 DragZone, bool ShowMembers = false, bool ShowCheckbox = false)
        {
            DisplayContainer container = new DisplayContainer(tableWidth, tableCoulourdata, TopLeftOfDragZone, DragZone);

            // Sets up the column/coloumn structure (2 if using CheckBox)
            if (ShowCheckbox)
            {
                // With checkboxes, the two text columns take 50% and 40%, and the checkbox column
                // takes the rest.
                container.AddColoumn(50, false);
                container.AddColoumn(40, false);
                container.AddColoumn(-1, true);
            }
            else
            {
                container.AddColoumn(60, false);
                container.AddColoumn(40, false);
            }

            bool hasParty;
            var party = user.Partylists.GetThisParty(partyType, out hasParty);

            if (!hasParty)
            {
                // This returns with columns but no rows, so callers get an empty table rather than
                // null.
                return container;
            }

            var clan = party.GetClanDescriptor();

            var total = party.partypeople.Count;

            bool hasOwnSocialPair;
            var self = user.GetThisSocialPair(SocialType.GameAccount, out hasOwnSocialPair);

            if (!hasOwnSocialPair)
            {
                // Without the user's own GameAccount pair, the self-highlight below can't be done,
                // so the table is left empty.
                return container;
            }

            // Generate the heading for the table
            var info = new List<CellInfo>();
            info.Add(new CellInfo(clan.ClanName, TextJustification.Left));
            info.Add(new CellInfo("", TextJustification.Centre));
            if (ShowCheckbox)
            {
                info.Add(new CellInfo(" ", TextJustification.Centre));
            }
            container.AddRow_callAFterSettingUpColumns(info, "HEADING", true, WhitePixelRect);


            string text = TextDB.GetText(StringID.MemberCount);
            info.Clear();
            info.Add(new CellInfo(text, TextJustification.Left));
            // The count shown is the full party size, while member rows below list only connected
            // players, so the two can differ.
            info.Add(new CellInfo(total.ToString(), TextJustification.Left));
            if (ShowCheckbox)
            {
                info.Add(new CellInfo(" ", TextJustification.Centre));
            }
            container.AddRow_callAFterSettingUpColumns(info, "CLANMEMBERCOUNT", true, WhitePixelRect);

            string clanIdLabel = TextDB.GetText(StringID.ClanButton) + " ID";
            info.Clear();
            info.Add(new CellInfo(clanIdLabel, TextJustification.Left));
            info.Add(new CellInfo(clan.ClanID, TextJustification.Left));
            if (ShowCheckbox)
            {
                info.Add(new CellInfo(" ", TextJustification.Centre));
            }
            container.AddRow_callAFterSettingUpColumns(info, "CLANUID", true, WhitePixelRect);

            // Each member row adds two text cells, plus a checkbox cell when ShowCheckbox is
            // true, so the cells match the columns.
            if (ShowMembers)
            {
                for (int i = 0; i < clan.PixUIDS_OfLeaders.Count; i++)
                {
                    info.Clear();

                    bool isConnected;
                    var friend = user.connectedPlayers.GetConnectedPlayerByID(SocialType.GameAccount, clan.PixUIDS_OfLeaders[i], out isConnected);

                    // Only players found among connected players get a row. Others are skipped
                    // silently.
                    if (isConnected)
                    {
                        info.Add(new CellInfo(friend.socialdata.PrimaryDisplayName, TextJustification.Left));
                        info.Add(new CellInfo("Leader", TextJustification.Left));
                        if (ShowCheckbox)
                            info.Add(new CellInfo(false, CellType.CheckBox));

                        container.AddRow_callAFterSettingUpColumns(info, clan.PixUIDS_OfLeaders[i], false, WhitePixelRect);

                        // The user's own row is highlighted in the two text columns only, using
                        // the index of the row just added.
                        if (self.UID == clan.PixUIDS_OfLeaders[i])
                        {
                            container.SetColoursForThisCell(container.GetRowCount() - 1, 0, ColourData.SelectedCellColour);
                            container.SetColoursForThisCell(container.GetRowCount() - 1, 1, ColourData.SelectedCellColour);
                        }
                    }
                }

                for (int i = 0; i < clan.PixUIDS_OfModerators.Count; i++)
                {
                    info.Clear();

                    bool isConnected;
                    var friend = user.connectedPlayers.GetConnectedPlayerByID(SocialType.GameAccount, clan.PixUIDS_OfModerators[i], out isConnected);

                    if (isConnected)
                    {
                        info.Add(new CellInfo(friend.socialdata.PrimaryDisplayName, TextJustification.Left));
                        info.Add(new CellInfo("Moderator", TextJustification.Left));
                        if (ShowCheckbox)
                            info.Add(new CellInfo(false, CellType.CheckBox));

                        container.AddRow_callAFterSettingUpColumns(info, clan.PixUIDS_OfModerators[i], false, WhitePixelRect);

                        if (self.UID == clan.PixUIDS_OfModerators[i])
                        {
                            container.SetColoursForThisCell(container.GetRowCount() - 1, 0, ColourData.SelectedCellColour);
                            container.SetColoursForThisCell(container.GetRowCount() - 1, 1, ColourData.SelectedCellColour);
                        }
                    }
                }

                for (int i = 0; i < clan.PixUIDS_OfMembers.Count; i++)
                {
                    info.Clear();

                    bool isConnected;
                    var friend = user.connectedPlayers.GetConnectedPlayerByID(SocialType.GameAccount, clan.PixUIDS_OfMembers[i], out isConnected);

                    if (isConnected)
                    {
                        info.Add(new CellInfo(friend.socialdata.PrimaryDisplayName, TextJustification.Left));
                        info.Add(new CellInfo("Member", TextJustification.Left));
                        if (ShowCheckbox)
                            info.Add(new CellInfo(false, CellType.CheckBox));

                        container.AddRow_callAFterSettingUpColumns(info, clan.PixUIDS_OfMembers[i], false, WhitePixelRect);

                        if (self.UID == clan.PixUIDS_OfMembers[i])
                        {
                            container.SetColoursForThisCell(container.GetRowCount() - 1, 0, ColourData.SelectedCellColour);
                            container.SetColoursForThisCell(container.GetRowCount() - 1, 1, ColourData.SelectedCellColour);
                        }
                    }
                }
            }

            container.SetPositionsOnRotate();

            return container;
        }

        public static DisplayContainer MakeViewClanSummary(float tableWidth, BrasaVel.Friends.PartyList partylist, int memberCount, TableColourData colourData, Rectangle pixelRect, Vector2 TopLeftDragZone, Vector2 DragZone)
        {
            DisplayContainer container = new DisplayContainer(tableWidth, colourData, TopLeftDragZone, DragZone);

            container.AddColoumn(60, false);
            container.AddColoumn(40, false);

            // Unlike MakeClubInfo, this takes the member count from the caller rather than from
            // the party.
            var clan = partylist.GetClanDescriptor();

            var info = new List<CellInfo>();
            info.Add(new CellInfo(clan.ClanName, TextJustification.Left));
            info.Add(new CellInfo("", TextJustification.Centre));
            container.AddRow_callAFterSettingUpColumns(info, "HEADING", true, pixelRect);

            string text = TextDB.GetText(StringID.MemberCount);
            info.Clear();
            info.Add(new CellInfo(text, TextJustification.Left));
            info.Add(new CellInfo(memberCount.ToString(), TextJustification.Left));
            container.AddRow_callAFterSettingUpColumns(info, "CLANMEMBERCOUNT", true, pixelRect);
            
            string clanIdLabel = TextDB.GetText(StringID.ClanButton) + " ID";
            info.Clear();
            info.Add(new CellInfo(clanIdLabel, TextJustification.Left));
            info.Add(new CellInfo(clan.ClanID, TextJustification.Left));
            container.AddRow_callAFterSettingUpColumns(info, "CLANUID", true, pixelRect);

            container.SetPositionsOnRotate();

            return container;
        }

        public static DisplayContainer MakeViewClanInvites(float tableWidth, UserData userData, PartyType typeToShow, TableColourData colourData, Rectangle rect, Vector2 topLeft, Vector2 zone)
        {
            DisplayContainer container = new DisplayContainer(tableWidth, colourData, topLeft, zone);

            container.AddColoumn(100, false);
            container.AddColoumn(-1, true);

            var allclaninvites = userData.partyInvites.GetAllPartyInvitesOfThisType(typeToShow);
            
            var info = new List<CellInfo>();
            info.Add(new CellInfo("Party name", TextJustification.Left));
            info.Add(new CellInfo("", TextJustification.Centre));
            container.AddRow_callAFterSettingUpColumns(info, "HEADING", true, rect);

            for (int i = 0; i < allclaninvites.Count; i++)
            {
                info.Clear();
                info.Add(new CellInfo(allclaninvites[i].partyName, TextJustification.Left));
                info.Add(new CellInfo(false, CellType.CheckBox));

                // The row key is the party id, so a ticked row identifies the invite to act on.
                container.AddRow_callAFterSettingUpColumns(info, allclaninvites[i].partyId, false, rect);
            }

            container.SetPositionsOnRotate();

            return container;
        }
        
    }
}
