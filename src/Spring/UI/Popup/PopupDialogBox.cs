/*
 * Modal popup dialogs shown one at a time. PopupDialogBase draws a blackout, a frame, a wrapped
 * message or animated waiting text, and a row of buttons, and slides all of it vertically with a
 * lerp: value 0 is on screen, value 1 is one reference-screen height lower. PopupQueueManager
 * updates and draws only the current dialog and drops it once Deactivate has slid it fully out.
 * Subclasses call the base UpdatePopUp and then read the pressed index from UpdatePopUpButtons,
 * while the dismiss button and the back button are handled separately every frame. Server-backed
 * popups send a request, block dismissal, and poll the shared serversresults list for entries of
 * their request type, removing the entries they consume.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.ButtonNew;
using Spring.UI.Generic;
using Spring.UI.GenericUI.Background;
using Spring.UI.Localization;
using System;
using System.Collections.Generic;
namespace Spring.UI.Popup
{
	/// <summary>
	/// Moves from CONFIRM to WAITING to SUCCESS or FAIL; without a server connection it starts in
	/// FAIL with only an OK button. In CONFIRM, button 0 is Cancel (also the dismiss button) and
	/// button 1 is Change.
	/// </summary>
	class ConfirmChangeDisplayNamePopup: PopupDialogBase
	{
		string DisplayName;
		ConfirmChangeDisplayNameState State;

		public ConfirmChangeDisplayNamePopup(string displayNameSelected):base("")
		{
			if(Spring.Comms.SpringCommManager.Singleton.ConnectedToServer)
			{
				State=ConfirmChangeDisplayNameState.CONFIRM;
				DisplayName=displayNameSelected;

				SetMessage(string.Format(TextDB.GetText(StringID.ChangeNameCheck), displayNameSelected));
				AddButton(TextDB.GetText(StringID.Cancel), true);
				AddButton(TextDB.GetText(StringID.Change));
			}
			else
			{
				State=ConfirmChangeDisplayNameState.FAIL;
				SetMessage(TextDB.GetText(StringID.NoServerConnectionRetry));
				AddButton(TextDB.GetText(StringID.OK), true);
			}
		}

		public override void UpdatePopUp(SEngine.Player.Player player,BrasaVel.SocialManagerMain socialmanager,float DeltaTime)
		{
			base.UpdatePopUp(player, socialmanager, DeltaTime);

			if(State==ConfirmChangeDisplayNameState.CONFIRM)
			{
				int button_pressed=-1;
				UpdatePopUpButtons(player, DeltaTime, out button_pressed);

				if(button_pressed==0)
				{
					Deactivate();
				}
				else if(button_pressed==1)
				{
					// Sends the name change, then blocks dismissal so the waiting text replaces
					// the message and buttons until a result arrives.
					socialmanager.GetUser().SetNewDisplayName(DisplayName, true);
					SetMessage(TextDB.GetText(StringID.Waiting));
					RemoveAllButtons();
					State=ConfirmChangeDisplayNameState.WAITING;
					SetBlockDismiss(true);
				}
			}
			else if(State==ConfirmChangeDisplayNameState.WAITING)
			{
				// Scans the shared result list from the end so that RemoveAt(i) does not shift
				// entries not yet visited. Each CHANGE_DISPLAY_NAME entry found is consumed
				// whatever its outcome.
				for(int i=BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.Count-1;i>-1;i--)
				{
					if(BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].serverrequesttype==BrasaVel.ServerQuery.CurrentServerRequestType.CHANGE_DISPLAY_NAME)
					{
						if(BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].error==BrasaVel.ServerCommunicationErrorType.NO_ERROR)
						{
							State=ConfirmChangeDisplayNameState.SUCCESS;
							SetMessage(string.Format(TextDB.GetText(StringID.ChangeNameSuccess), DisplayName));
							AddButton(TextDB.GetText(StringID.OK), true);
							SetBlockDismiss(false);
						}
						else
						{
							State=ConfirmChangeDisplayNameState.FAIL;
							SetMessage(TextDB.GetText(StringID.ChangeNameFailed));
							AddButton(TextDB.GetText(StringID.OK), true);
							SetBlockDismiss(false);
						}

						BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.RemoveAt(i);
					}
				}
			}
			else if(State==ConfirmChangeDisplayNameState.SUCCESS||State==ConfirmChangeDisplayNameState.FAIL)
			{
				// Any button closes the dialog after switching sub-panel: SOCIAL_LOGIN in
				// landscape, COUNT otherwise.
				int button_pressed=-1;
				UpdatePopUpButtons(player, DeltaTime, out button_pressed);

				if(button_pressed>-1)
				{
					if(SEngine.Orientation.IsLandscape)
					{
						SpringUI_Main.Instance.ChangeState(SubPanelState.SOCIAL_LOGIN, true);
					}
					else
					{
						SpringUI_Main.Instance.ChangeState(SubPanelState.COUNT, true);
					}
					Deactivate();
				}
			}
		}
	}

	/// <summary>
	/// When connected, the constructor itself sends the friend-code request, so creating the popup
	/// starts the server call. Without a connection it shows a retry message with an OK button
	/// instead.
	/// </summary>
	class AddFriendWithCodePopup: PopupDialogBase
	{
		bool IsWaiting;
		string FriendCodeRequested;

		public AddFriendWithCodePopup(string friendcode,BrasaVel.SocialManagerMain socialmanager):base(TextDB.GetText(StringID.Waiting))
		{
			if(Spring.Comms.SpringCommManager.Singleton.ConnectedToServer)
			{
				socialmanager.GetUser().AddUserFromFriendCode(friendcode);
				IsWaiting=true;
				FriendCodeRequested=friendcode;
				SetBlockDismiss(true);
			}
			else
			{
				IsWaiting=false;
				SetBlockDismiss(false);
				SetMessage(TextDB.GetText(StringID.NoServerConnectionRetry));
				AddButton(TextDB.GetText(StringID.OK), true);
			}
		}

		public override void UpdatePopUp(SEngine.Player.Player player,BrasaVel.SocialManagerMain socialmanager,float DeltaTime)
		{
			base.UpdatePopUp(player, socialmanager, DeltaTime);

			if(IsWaiting)
			{
				// Same backwards scan as the display-name popup, but here an entry is removed only
				// once the popup stops waiting.
				for(int i=BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.Count-1;i>-1;i--)
				{
					if(BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].serverrequesttype==BrasaVel.ServerQuery.CurrentServerRequestType.ADD_FRIEND_WITH_CODE)
					{
						if(BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].error==BrasaVel.ServerCommunicationErrorType.NO_ERROR)
						{
							// On success the popup stays waiting until the new friend appears in
							// the connected list, and the result entry is kept until then.
							BrasaVel.Friends.ConnectedPlayer cp=socialmanager.GetUser().connectedPlayers.GetConnectedPlayerByID(Spring.Comms.SocialType.FRIENDCODE, FriendCodeRequested, out bool found);

							if(found)
							{
								IsWaiting=false;
								SetMessage(string.Format(TextDB.GetText(StringID.FriendAdded), cp.socialdata.PrimaryDisplayName));
								AddButton(TextDB.GetText(StringID.OK), true);
								SetBlockDismiss(false);
							}
						}
						else
						{
							IsWaiting=false;
							// SetErrorMessage only sets the text; the AddButton call that follows
							// rebuilds the paragraph so the error is shown.
							SetErrorMessage(BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].error);
							AddButton(TextDB.GetText(StringID.OK), true);
							SetBlockDismiss(false);
						}

						if(!IsWaiting)
						{
							BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.RemoveAt(i);
						}
					}
				}
			}
			else
			{
				// Once the popup is no longer waiting, any button press closes it.
				int button_pressed=-1;
				UpdatePopUpButtons(player, DeltaTime, out button_pressed);

				if(button_pressed>-1)
				{
					Deactivate();
				}
			}
		}
	}

	/// <summary>
	/// Builds its text from the party's limit and type. For example, a limit of 50 on a
	/// TEAM_FISHING party gives "Sorry! You can only have 50 friends in Fishing clan. Remove some
	/// friends to add more!", and party types not listed say "this party".
	/// </summary>
	class FriendsLimitPopup: PopupDialogBase
	{
		public FriendsLimitPopup(BrasaVel.Friends.PartyList party)
			:base("")
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			int peoplelimit=party.GetPeopleLimitForThisParty();
			int playercount=party.GetPlayerCount();

			sb.Append("Sorry! You can only have ").Append(peoplelimit);
			sb.Append(" friends in ");

			switch(party.partyType)
			{
			case Spring.Comms.PartyType.FRIENDS:
				sb.Append("friends list");
				break;

			case Spring.Comms.PartyType.TEAM_FISHING:
				sb.Append("Fishing clan");
				break;

			case Spring.Comms.PartyType.TEAM_DUNGEONS:
				sb.Append("Dungeon clan");
				break;

			default:
				sb.Append("this party");
				break;
			}

			sb.Append(". Remove some friends to add more!");

			SetMessage(sb.ToString());
			AddButton(TextDB.GetText(StringID.OK), true);
		}

		public override void UpdatePopUp(SEngine.Player.Player player,BrasaVel.SocialManagerMain socialmanager,float DeltaTime)
		{
			base.UpdatePopUp(player, socialmanager, DeltaTime);

			int button_pressed=-1;
			UpdatePopUpButtons(player, DeltaTime, out button_pressed);

			if(button_pressed>-1)
			{
				Deactivate();
			}
		}
	}

	/// <summary>
	/// Reports the removal counts. For example, 3 removed and 2 kept gives "3 " plus the
	/// RemoveVictory text, then "~", then the RemoveFailedDueToInClan text formatted with 2. The
	/// "~" is added only when both counts are positive.
	/// </summary>
	class RemoveFriendsPopup: PopupDialogBase
	{
		public RemoveFriendsPopup(int numFriendsRemoved,int numFriendsNotRemovedDueToInClan)
			:base("Please wait")
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();

			if(numFriendsRemoved==0&&numFriendsNotRemovedDueToInClan==0)
			{
				sb.Append("No one was removed");
				SetMessage(sb.ToString());
			}
			else
			{
				if(numFriendsRemoved>0)
				{
					sb.Append(numFriendsRemoved).Append(" ").
					Append(TextDB.GetText(StringID.RemoveVictory));
				}

				if(numFriendsNotRemovedDueToInClan>0)
				{
					if(numFriendsRemoved>0)
					{
						sb.Append("~");
					}

					sb.Append(string.Format(TextDB.GetText(StringID.RemoveFailedDueToInClan), numFriendsNotRemovedDueToInClan));
				}

				SetMessage(sb.ToString());
			}

			AddButton(TextDB.GetText(StringID.OK), true);
		}

		public override void UpdatePopUp(SEngine.Player.Player player,BrasaVel.SocialManagerMain socialmanager,float DeltaTime)
		{
			base.UpdatePopUp(player, socialmanager, DeltaTime);

			int button_pressed=-1;
			UpdatePopUpButtons(player, DeltaTime, out button_pressed);

			if(button_pressed>-1)
			{
				if(SEngine.Orientation.IsLandscape)
				{
					SpringUI_Main.Instance.ChangeState(SubPanelState.SOCIAL_LOGIN, true);
				}
				else
				{
					SpringUI_Main.Instance.ChangeState(SubPanelState.COUNT, true);
				}

				Deactivate();
			}
		}

		/// <summary>
		/// Every deactivation, including one through the dismiss or back button, also switches the
		/// sub-panel according to orientation.
		/// </summary>
		public override void Deactivate()
		{
			base.Deactivate();

			if(SEngine.Orientation.IsLandscape)
			{
				SpringUI_Main.Instance.ChangeState(SubPanelState.SOCIAL_LOGIN, true);
			}
			else
			{
				SpringUI_Main.Instance.ChangeState(SubPanelState.COUNT, true);
			}
		}
	}

	/// <summary>
	/// Frame, message and buttons are all laid out around vlocation. Paragraph exists only after
	/// SetPositionsOnRotate has run, which the constructor does before any draw.
	/// </summary>
	class PopupDialogBase
	{
		BlackOut blackout;
		BackgroundFrame frame;
		internal List<newButtonBase> buttons;
		/// <summary>
		/// Index in buttons of the one that UpdatePopupDismissButton watches; -1 means none.
		/// </summary>
		int dismissButtonIndex;

		string Message;
		PixelDice.ParagraphTeletext Paragraph;
		private Vector2 LinePos;

		private SEngine.LerpHandler_Float lerper;

		private WaitingRenderer waitRender;
		/// <summary>
		/// While true, the back button is swallowed, no button reacts, and the waiting text is
		/// drawn in place of the message and buttons.
		/// </summary>
		bool BlockDismiss;

		private Vector2 vlocation;
		private float width;
		private float height;

		public PopupDialogBase(string message, float _width=512, float _height=384)
		{
			lerper=new SEngine.LerpHandler_Float();
			//Pop messages up the the frame
			lerper.SetLerp(true, 1, 0, 3, false);
			Message=message;
			waitRender=new WaitingRenderer();

			vlocation=new Vector2(512, 384);
			width=_width;
			height=_height;

			frame=Factory.FrameFactory.CreateBackgroundFrame(width, height, ColourData.PopupFrameColour);
			frame.SetLocation(vlocation);
			blackout=new BlackOut();
			// The blackout fades toward 0.7 alpha as the dialog slides in; Deactivate reverses
			// both.
			blackout.SetAlpha(false, 0.2f, 0, 0.7f);


			dismissButtonIndex=-1;
			buttons=new List<newButtonBase>();

			// Subclass overrides of SetPositionsOnRotate run here before the subclass constructor
			// body, so they must cope with fields that are still unset.
			SetPositionsOnRotate();
		}

		public void SetBlockDismiss(bool block)
		{
			BlockDismiss=block;
		}

		public void SetMessage(string text)
		{
			Message=text;

			if(Themes.CurrentTheme.RenderTextInCaps==true)
			{
				Message=Message.ToUpper();
			}

			// Rebuilds the paragraph so the new text is wrapped and centred.
			SetPositionsOnRotate();
		}

		public void SetErrorMessage(BrasaVel.ServerCommunicationErrorType error)
		{
			// Error types not listed below keep the ErrorUnknown text. Unlike SetMessage, this
			// does not rebuild the paragraph, so a later SetPositionsOnRotate (for example through
			// AddButton) is needed before the new text shows.
			Message=TextDB.GetText(StringID.ErrorUnknown);

			switch(error)
			{
			case BrasaVel.ServerCommunicationErrorType.TIMEOUT:
				Message=TextDB.GetText(StringID.ErrorTimeOut);
				break;

			case BrasaVel.ServerCommunicationErrorType.BAD:
				Message=TextDB.GetText(StringID.ErrorUnknown);
				break;

			case BrasaVel.ServerCommunicationErrorType.NO_INTERNET:
				Message=TextDB.GetText(StringID.ErrorInternet);
				break;

			case BrasaVel.ServerCommunicationErrorType.NO_SERVER:
				Message=TextDB.GetText(StringID.ErrorNoServer);
				break;

			case BrasaVel.ServerCommunicationErrorType.NO_USER_WITH_FRIENDCODE:
				Message=TextDB.GetText(StringID.NoUserWithThisFriendCode);
				break;
			}
		}

		public void AddButton(string buttonText, bool isDismissButton=false)
		{
			// When several buttons are added with isDismissButton, the last one wins the dismiss
			// index.
			newButtonBase button=Factory.ButtonFactory.CreateNewButton(buttonText, DefaultButtonLength.COUNT, 150);
			buttons.Add(button);

			if(isDismissButton)
			{
				dismissButtonIndex=buttons.Count-1;
			}

			// Re-spaces all buttons across the frame width.
			SetPositionsOnRotate();
		}

		public void RemoveAllButtons()
		{
			// Resetting the index stops UpdatePopupDismissButton from indexing into the emptied
			// list.
			dismissButtonIndex=-1;
			buttons.Clear();

			SetPositionsOnRotate();
		}

		/// <summary>
		/// Slides the dialog back in and fades the blackout up, the reverse of Deactivate.
		/// </summary>
		public void Activate()
		{
			lerper.SetLerp(true, 1, 0, 3, false);

			blackout.SetAlpha(false, 0.2f, 0, 0.7f);
		}

		/// <summary>
		/// Only starts the slide-out; the popup stays current in the queue until the lerp reaches
		/// 1.
		/// </summary>
		public virtual void Deactivate()
		{
			lerper.SetLerp(true, 0, 1, 3, false);

			blackout.SetAlpha(false, 0.2f, 0.7f, 0);
		}

		public bool PopUpDismissed()
		{
			// True only when the lerp both targets and has reached 1, that is, fully off screen
			// after Deactivate.
			return(lerper.TargetValue==1&&lerper.Value==1);
		}

		/// <summary>
		/// Called each frame by the queue manager after UpdatePopUp. While dismissal is blocked, it
		/// clears the caller's back-button flag so nothing behind the popup reacts. Otherwise, a
		/// press of the dismiss button or the back button deactivates the popup, even while it is
		/// still sliding.
		/// </summary>
		public void UpdatePopupDismissButton(SEngine.Player.Player player,float deltaTime,ref bool backButtonPressed)
		{
			if(BlockDismiss&backButtonPressed)
			{
				backButtonPressed=false;
			}

			if(!BlockDismiss&&dismissButtonIndex>-1)
			{
				buttons[dismissButtonIndex].Update(deltaTime);

				Vector2 offset=new Vector2(0, 768*lerper.Value);

				// Hover is checked first, and a hovering touch only highlights, so a press counts
				// only when the hover check fails.
				if(buttons[dismissButtonIndex].CheckTouch(player,offset, false, false))
				{
					buttons[dismissButtonIndex].SetIsMouseOver(true);
				}
				else if(buttons[dismissButtonIndex].CheckTouch(player,offset, true, false)||backButtonPressed)
				{
					Deactivate();
				}
			}
		}

		/// <summary>
		/// Overrides call this first to advance the slide, blackout and frame animations; the
		/// waiting text animates only while dismissal is blocked.
		/// </summary>
		public virtual void UpdatePopUp(SEngine.Player.Player player,BrasaVel.SocialManagerMain socialmanager,float DeltaTime)
		{
			lerper.UpdateLerpHandler(DeltaTime);
			blackout.UpdateBlackOut(DeltaTime);
			frame.UpdateBackgroundFrame(DeltaTime);

			if(BlockDismiss)
			{
				waitRender.UpdateWaitingRenderer(DeltaTime);
			}
		}

		/// <summary>
		/// Reports the pressed button's index, or -1. Buttons react only when the dialog is settled
		/// on screen, with value and target both 0. If several report a press in one frame, the
		/// highest index wins.
		/// </summary>
		internal void UpdatePopUpButtons(SEngine.Player.Player player, float deltatime, out int buttonPressed)
		{
			buttonPressed=-1;

			Vector2 offset=new Vector2(0, SEngine.Sengine.ReferenceScreenRes.Y*lerper.Value);

			if(lerper.Value==0&&lerper.TargetValue==0)
			{
				if(!BlockDismiss)
				{
					for(int i=0;i<buttons.Count;i++)
					{
						buttons[i].Update(deltatime);

						if(buttons[i].CheckTouch(player,offset, false, false))
						{
							buttons[i].SetIsMouseOver(true);
						}
						else if(buttons[i].CheckTouch(player,offset, true, false))
						{
							buttonPressed=i;
						}
					}
				}

				// This runs even while dismissal is blocked, but only after the slide has settled.
				player.touchinput.MultiTouchTouchLocations[0]=new Vector2(-1000);//Hide the touch so nothing else behind the popup will be clicked
			}
		}

		public virtual void DrawPopUp(SEngine.SpringFont springfont, SpriteBatch spritebatch)
		{
			blackout.DrawBlackOut(spritebatch);
			// At lerp value 1 the offset is one full reference height, which places the frame
			// below the screen.
			Vector2 offset=new Vector2(0, SEngine.Sengine.ReferenceScreenRes.Y*lerper.Value);
			frame.DrawBackgroundFrame(offset, spritebatch);

			if(BlockDismiss)
			{
				waitRender.DrawWaitingRenderer(offset, springfont, spritebatch);
			}
			else
			{
				// LinePos lifts the text by half its height so it is vertically centred on
				// vlocation.
				Paragraph.DrawParagraphTeletext(springfont,spritebatch,vlocation+offset+LinePos,true);

				for(int i=0;i<buttons.Count;i++)
				{
					buttons[i].DrawButtonBase(offset, springfont, spritebatch);
				}
			}
		}

		/// <summary>
		/// Each button sits on the frame's bottom edge, raised by its own height (times the
		/// ultra-wide multiplier in landscape).
		/// </summary>
		public virtual void SetPositionsOnRotate()
		{
			frame.SetPositionsOnRotate();
			frame.SetLocation(vlocation);

			if(buttons!=null&&buttons.Count>0)
			{
				int numButtons=buttons.Count;
				// Spacing is frame width/(n+1). For example, a 512-wide frame at x 512 with two
				// buttons gives a spacing of about 170.67, placing the button positions at about
				// 426.67 and 597.33.
				float tempPos=frame.vScale.X/(buttons.Count+1);
				float offsetIncriment=tempPos;
				float offsetMultiply=1;

				if(SEngine.Orientation.IsLandscape)
				{
					offsetMultiply=SEngine.Sengine.UltraWideSreenUpwardsMultiplier;
				}

				for(int i = 0; i<buttons.Count; i++)
				{
					Vector2 buttonpos=new Vector2(vlocation.X-frame.vScale.X*0.5f+tempPos,
						vlocation.Y+frame.vScale.Y*0.5f-(buttons[i].GetHeight()*offsetMultiply));

					buttons[i].SetPositionsOnRotate();
					buttons[i].SetLocation(buttonpos);
					tempPos+=offsetIncriment;
				}
			}

			float stringWidth=150;
			float scale=SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3);
			// The paragraph is recreated from Message on every call, so both text changes and
			// rotation are handled here.
			Paragraph=new PixelDice.ParagraphTeletext(false);

			if(Themes.CurrentTheme.RenderTextInCaps)
			{
				Message=Message.ToUpper();
			}

			// Wraps the text to a width of 150 scaled for the current rotation; the returned
			// height is not used, and centring uses calculatTotalHeight instead.
			float stringHeight=Paragraph.SetUpParagraph(AssetContainer.Font, Message,
				SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(stringWidth, true), scale, TextSettings.LineHeightMultiplier);

			Paragraph.AutoCompleteParagraph();
			Paragraph.linemaker.SetAllColours(ColourData.PopupTextColour);
			Paragraph.linemaker.UpperCase=Themes.CurrentTheme.RenderTextInCaps;
			LinePos=new Vector2(0, -Paragraph.linemaker.calculatTotalHeight()*0.5f);

			waitRender.SetPositionsOnRotate();
		}
	}

	/// <summary>
	/// Lazily created singleton that shows queued popups one at a time, in the order they were
	/// added.
	/// </summary>
	class PopupQueueManager
	{
		private static PopupQueueManager instance;
		Queue<PopupDialogBase> PopupQueue;
		PopupDialogBase CurrentPopup;

		internal static PopupQueueManager Singleton
		{
			get
			{
				if(instance==null)
				{
					instance=new PopupQueueManager();
				}
				return instance;
			}
		}

		private PopupQueueManager()
		{
			PopupQueue=new Queue<PopupDialogBase>();
		}

		public void ClearPopupQueue()
		{
			PopupQueue.Clear();
			// Drops the current popup immediately, with no slide-out.
			CurrentPopup=null;
		}

		public void AddPopupToQueue(PopupDialogBase popup)
		{
			PopupQueue.Enqueue(popup);
		}

		public void UpdatePopupQueueManager(SEngine.Player.Player player,BrasaVel.SocialManagerMain socialmanager,float DeltaTime,ref bool backButtonPressed)
		{
			// A popup is dequeued only when none is current, so after a dismissal the next one
			// starts on the following update.
			if(PopupQueue.Count>0&&CurrentPopup==null)
			{
				CurrentPopup=PopupQueue.Dequeue();
			}

			if(CurrentPopup!=null)
			{
				CurrentPopup.UpdatePopUp(player, socialmanager, DeltaTime);
				CurrentPopup.UpdatePopupDismissButton(player, DeltaTime, ref backButtonPressed);

				if(CurrentPopup.PopUpDismissed())
				{
					// Cleared only after the slide-out finishes, so the draw method keeps
					// rendering the popup while it leaves.
					CurrentPopup=null;
				}
			}
		}

		public void DrawPopupQueueManager(SEngine.SpringFont springfont, SpriteBatch spritebatch)
		{
			if(CurrentPopup!=null)
			{
				CurrentPopup.DrawPopUp(springfont, spritebatch);
			}
		}

		public bool PopupActive()
		{
			return CurrentPopup!=null;
		}

		public void SetPositionsOnRotate()
		{
			if(CurrentPopup!=null)
			{
				CurrentPopup.SetPositionsOnRotate();
			}
		}
	}

	/// <summary>
	/// Static message with a single OK dismiss button; with no UpdatePopUp override, only
	/// UpdatePopupDismissButton closes it.
	/// </summary>
	class AboutSelvanexPopup:PopupDialogBase
	{
		public AboutSelvanexPopup():base("")
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			sb.Append("About Selvanex~");
			sb.Append("It's a universe created by Aldezo!");

			AddButton(TextDB.GetText(StringID.OK), true);

			string str=sb.ToString();

			if(Themes.CurrentTheme.RenderTextInCaps==true)
			{
				str=str.ToUpper();
			}

			SetMessage(str);
		}
	}

	class FacebookSocialPopup:PopupDialogBase
	{
		/// <summary>
		/// Button 0 (Cancel) is the dismiss button and closes through UpdatePopupDismissButton.
		/// UpdatePopUp reacts only to index 1, which signs out of the FACEBOOK social type before
		/// closing.
		/// </summary>
		public FacebookSocialPopup(BrasaVel.SocialManagerMain socialmanager):base("")
		{
			AddButton(TextDB.GetText(StringID.Cancel), true);
			AddButton(TextDB.GetText(StringID.Logout));

			string str=TextDB.GetText(StringID.FacebookLogout);

			if(Themes.CurrentTheme.RenderTextInCaps)
			{
				str=str.ToUpper();
			}

			SetMessage(str);
		}

		public override void UpdatePopUp(SEngine.Player.Player player,BrasaVel.SocialManagerMain socialmanager,float DeltaTime)
		{
			base.UpdatePopUp(player, socialmanager, DeltaTime);

			int button_pressed=-1;
			UpdatePopUpButtons(player, DeltaTime, out button_pressed);

			if(button_pressed>-1)
			{
				if(button_pressed==1)
				{
					socialmanager.SignOut(Spring.Comms.SocialType.FACEBOOK);
					Deactivate();
				}
			}
		}
	}

	/// <summary>
	/// Animated waiting text drawn at screen centre while a popup blocks dismissal.
	/// </summary>
	class WaitingRenderer: SEngine.GameObject
	{
		private static readonly float UpdateTimer=0.1f;
		private string BaseText;
		private string Text;

		private float Timer;
		private int Counter;

		public WaitingRenderer()
		{
			BaseText=TextDB.GetText(StringID.Waiting);
			Text=BaseText;
			SetAllColours(ColourData.PopupTextColour);

			Timer=UpdateTimer;
			Counter=0;
		}

		/// <summary>
		/// Each 0.1 s step advances Counter: 1 to 3 append that many dots, 4 shows a single space,
		/// and 5 resets to the plain text, so a full cycle takes about 0.5 s. The timer resets to
		/// 0.1 rather than carrying over the overshoot, so no step is shorter than that.
		/// </summary>
		public void UpdateWaitingRenderer(float deltaTime)
		{
			Timer-=deltaTime;

			if(Timer<0)
			{
				Counter++;
				Text=BaseText;

				for(int i=0;i<Counter;i++)
				{
					Text+=".";
				}

				if(Counter==4)
				{
					Text=" ";
				}
				else if(Counter==5)
				{
					Counter=0;
					Text=BaseText;
				}

				Timer=UpdateTimer;
			}
		}

		public void DrawWaitingRenderer(Vector2 offset, SEngine.SpringFont springfont, SpriteBatch spritebatch)
		{
			SEngine.TextFunctions.DrawJustifiedText(Text,scale,vLocation+offset,
				GetColour(), fAlpha, springfont, spritebatch, false, Themes.CurrentTheme.RenderTextInCaps);
		}

		public void SetPositionsOnRotate()
		{
			// Centred on the reference screen; the popup's slide offset is added when drawing.
			scale=SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3);
			vLocation=new Vector2(SEngine.Sengine.ReferenceScreenRes.X*0.5f, SEngine.Sengine.ReferenceScreenRes.Y*0.5f);
		}
	}
}
