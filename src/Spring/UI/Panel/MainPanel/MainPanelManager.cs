/*
 * Builds and runs the main navigation panel: a fixed-width column between the top and bottom
 * paddings, with one button per available category, all widened to fit the longest label. Each
 * update first passes input to the base panel and the button container. It then turns a pressed
 * button's index into its category and ignores it while a popup is shown. Categories that need
 * sign-in are blocked with a popup; any other press asks SpringUI_Main to change sub-panel state.
 * Drawing puts the frame first, then the buttons, then the header.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Player;
using BrasaVel;
using Spring.Comms;
using Spring.UI.Popup;
using Spring.UI.Localization;


using SEngine;
using SEngine.Localization;
using SEngine.Rendering;

/// <summary>
/// Panel for holding navigation menus
/// </summary>
namespace Spring.UI.Panel.MainPanel
{
	internal class MainPanelManager : PanelBase
	{
		/// <summary>
		/// Computed once when the type is first used; SetPositionsOnRotate works out a fresh height
		/// instead.
		/// </summary>
		private static float height = Sengine.ReferenceScreenRes.Y - SpringUI_Main.Paddings[(int)Padding.TOP] - SpringUI_Main.Paddings[(int)Padding.BOTTOM];
		private PanelButtonsContainer buttonContainer;
		
		/// <summary>
		/// The base receives the centre point: half the width in from the left padding and half the
		/// height below the top padding. With reference height 720, top padding 50 and bottom 30,
		/// the height is 640 and the centre Y is 370.
		/// </summary>
		public MainPanelManager() : base (TextDB.GetText(StringID.Options), false,
			new Vector2(SpringUI_Main.Paddings[(int)Padding.LEFT] + SpringUI_Main.MainPanelWidth * 0.5f,
					    SpringUI_Main.Paddings[(int)Padding.TOP] + height * 0.5f),
			SpringUI_Main.MainPanelWidth,
			height)
		{
			buttonContainer = new PanelButtonsContainer(
					new Vector2(GetPanelStartX(),
					GetPanelStartY()),
					GetPanelSize());

			//find biggest width add to default size to make all the same size
			float addedSize = 0;
			// Each label needs its measured width times 3 plus 15. addedSize keeps the largest
			// excess over the default width and never goes below 0. With default 300 and a label
			// measuring 100, that label needs 315, so every button gets width 315.
			for (int i = 0; i < SpringUI_Info.AvailableButtonsList.Count; i++ )
			{
				string text = GetButtonTypeToString(SpringUI_Info.AvailableButtonsList[i]);
				float width = SpringFontUtil.MeasureString(text, AssetContainer.Font).X * 3f + 15f;
                addedSize = Math.Max(width - SpringUI_Info.MainPanelWidth, addedSize);
			}

			for (int i = 0; i < SpringUI_Info.AvailableButtonsList.Count; i++ )
			{
                buttonContainer.AddButton(GetButtonTypeToString(SpringUI_Info.AvailableButtonsList[i]), SpringUI_Info.MainPanelWidth + addedSize);
			}
			

			//add "back button"
			SetHeaderBackButtonActive(FlagSettings.BackButtonOnMainPanel);
		}

		/// <summary>
		/// Any category not listed gets a single space as its label.
		/// </summary>
		private string GetButtonTypeToString(SpringUI_Category cattype)
		{
			switch (cattype)
			{
                case SpringUI_Category.SocialLogIn:
                {
			        return TextDB.GetText(StringID.SocialLoginButton);
                } 
                case SpringUI_Category.DisplayName:
                {
			        return TextDB.GetText(StringID.DisplayName);
                }
                case SpringUI_Category.ViewFriends:
                {
				    return TextDB.GetText(StringID.Friends);
                }
                case SpringUI_Category.AddFriends:
                {
				    return TextDB.GetText(StringID.GetAllFriends);
                }
                case SpringUI_Category.FriendCode:
                {
				    return TextDB.GetText(StringID.FriendCode);
                }
                case SpringUI_Category.Clan:
                {
				    return TextDB.GetText(StringID.ClanButton);
                }
                case SpringUI_Category.CloudSave:
                {
					return TextDB.GetText(StringID.CloudSave);
                }
                case SpringUI_Category.About:
                {
				    return TextDB.GetText(StringID.About);
                }
                default:
                {
                    return " ";
                }
			}
		}

		public void UpdateMainPanelManager(Player player, SocialManagerMain socialmanager, float DeltaTime, Vector2 Offset, out bool closePanel, ref bool backButtonPressed)
		{
			closePanel = false;

            UpdatePanel(player, DeltaTime, Offset, out closePanel, ref backButtonPressed);
			// -1 means no button was pressed. Otherwise it is an index into AvailableButtonsList,
			// converted to the category's enum value so the checks below compare categories, not
			// positions.
			int numbertotransition = -1;
			buttonContainer.UpdatePanelButtonsContainer(player, DeltaTime, Offset, out numbertotransition);

            if (numbertotransition != -1)
            {
                numbertotransition = (int) SpringUI_Info.AvailableButtonsList[numbertotransition];
            }


            // Presses are dropped while any popup is shown, so a press never opens a sub-panel
            // behind the popup.
            if (PopupQueueManager.Singleton.PopupActive())
            {
                numbertotransition = -1;
            }

            if (numbertotransition > -1)
            {

            	//are they signed in?
                if (!DebugFlags.SkipServer)
				{
					// Login, display name, cloud save and friends list are open without signing
					// in; every other category needs a server connection and a Brasavel ID.
					if (((SpringUI_Category) numbertotransition) != SpringUI_Category.SocialLogIn && 
					    ((SpringUI_Category) numbertotransition) != SpringUI_Category.DisplayName && 
					    ((SpringUI_Category) numbertotransition) != SpringUI_Category.CloudSave && 
					    ((SpringUI_Category) numbertotransition) != SpringUI_Category.ViewFriends)
					{
			           // Two gates in order: a live server connection, then a Spring social ID on
			           // the user. If either fails, a not-signed-in popup is queued and the method
			           // returns with no state change.
			           if (SpringCommManager.Singleton.ConnectedToServer == false )
			           {
			                PopupDialogBase popup = new PopupDialogBase(TextDB.GetText(StringID.NotSignedIn), 512f, 384f );
			                popup.AddButton(TextDB.GetText(StringID.OK), true);
			                PopupQueueManager.Singleton.AddPopupToQueue(popup);
			                return;
			            }
			
			            bool hasID = false;
			            socialmanager.GetUser().GetThisSocialPair(SocialType.Spring, out hasID);
			
			            if ( hasID == false )
			            {
			                PopupDialogBase popup = new PopupDialogBase(TextDB.GetText(StringID.NotSignedIn), 512f, 384f );
			                popup.AddButton(TextDB.GetText(StringID.OK), true);
			                PopupQueueManager.Singleton.AddPopupToQueue(popup);
			                return;
			            }
					}
				}
				
	
                switch ((SpringUI_Category) numbertotransition)
                {

					// Clan passes the sign-in gate but causes no state change.
					case SpringUI_Category.Clan:
                	{
                		break;
                	}
                    case SpringUI_Category.SocialLogIn:
                    {
                        SpringUI_Main.Instance.ChangeState(SubPanelState.SOCIAL_LOGIN, false);
                        break;
                    }
                    case SpringUI_Category.DisplayName:
                    {
                        SpringUI_Main.Instance.ChangeState(SubPanelState.DISPLAY_NAME, false);
                        break;
                    }
                    case SpringUI_Category.ViewFriends:
                    {
                        SpringUI_Main.Instance.ChangeState(SubPanelState.FRIENDS_LIST, false);
                        break;
                    }
                    // Adding friends also needs Facebook sign-in; without it, a popup is queued
                    // instead of switching state.
                    case SpringUI_Category.AddFriends:
                    {
                        //are they signed in with facebook?
                        if (socialmanager.GetIsSignedIn(SocialType.Facebook) == false)
                        {
                            PopupDialogBase popup = new PopupDialogBase(TextDB.GetText(StringID.AddFacebookFriends), 512f, 384f);
                            popup.AddButton(TextDB.GetText(StringID.OK), true);
                            PopupQueueManager.Singleton.AddPopupToQueue(popup);
                        }
                        else
                        {
                            SpringUI_Main.Instance.ChangeState(SubPanelState.ADD_FRIENDS_LIST, false);
                        }
                        break;
                    }
                    case SpringUI_Category.FriendCode:
                    {
                        SpringUI_Main.Instance.ChangeState(SubPanelState.FRIEND_CODE, false);
                        break;
                    }
                    case SpringUI_Category.CloudSave:
                    {
                        SpringUI_Main.Instance.ChangeState(SubPanelState.CLOUD_SAVE, false);
                        break;
                    }
                    case SpringUI_Category.About:
                    {
                        SpringUI_Main.Instance.ChangeState(SubPanelState.ABOUT, false);
                        break;
                    }
                }
            }
		}

		public void DrawMainPanelManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
		{
			// The header is drawn last, so it goes over the frame and the buttons.
			DrawPanelFrame(Offset, spritebatch);
			buttonContainer.DrawPanelButtonsContainer(Offset, spritebatch);
			DrawPanelHeader(Offset, springfont, spritebatch);
		}

        public void SetPositionsOnRotate()
        {
            // The vertical centre is half the new panel height below the top padding, as the
            // constructor does.
            float newHeight = Sengine.ReferenceScreenRes.Y - SpringUI_Main.Paddings[(int)Padding.TOP] - SpringUI_Main.Paddings[(int)Padding.BOTTOM];
            Vector2 targetLocation = new Vector2(SpringUI_Main.Paddings[(int)Padding.LEFT] + SpringUI_Main.MainPanelWidth * 0.5f,
                    SpringUI_Main.Paddings[(int)Padding.TOP] + newHeight * 0.5f);

            // The base panel is moved and resized before the button container is handed this
            // panel, so anything the container reads from it reflects the new layout.
            base.SetPositionsOnRotate(targetLocation, SpringUI_Main.MainPanelWidth, newHeight);
            buttonContainer.SetPositionsOnRotate(this);
        }
	}

}
