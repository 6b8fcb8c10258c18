/*
 * Shows a picker of signed-in social sources and, once one is tapped, slides in a page that lists
 * that source's friends to add. AddFriendsManager owns one float lerper: 0 leaves the picker in
 * place, and -1 moves everything by one reference screen, across in portrait or down in landscape.
 * AddFriendsPage adds that screen back, so it lands where the picker was. Tapping an icon builds a
 * new page and starts the slide. A close request while the page is shown is used to slide back
 * instead of closing the panel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using Spring.Comms;
using Spring.UI.Cell;
using Spring.UI.DisplayContainers;
using Spring.UI.GenericUI;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.BottomBarButtons;
using BrasaVel;
using System;
using System.Collections.Generic;

namespace Spring.UI.Panel.SubPanel.AddFriendsFromSocial
{
	internal class AddFriendsManager
	{
		/// <summary>
		/// Slide position: 0 shows the picker and -1 shows the friends page; values in between mean
		/// a slide is running.
		/// </summary>
		LerpHandler_Float lerper;
		AddFriendSourcePicker addFriendsSourcePicker;
		AddFriendsPage addFriendsPage;
		/// <summary>
		/// Padding plus header height, saved once here and handed to each new page.
		/// </summary>
		float yOffset;

		//SELECT A SOCIAL SOURCE
		//GET A TICK LIST OF FREINDS
		//ADD FRIENDS to UI
		public AddFriendsManager(    BrasaVel.SocialManagerMain socialmanager,PanelBase rootPanel)
		{
			lerper= new LerpHandler_Float();
			yOffset = SpringUI_Main.Paddings[0] + rootPanel.GetHeaderHeight();
			addFriendsSourcePicker = new AddFriendSourcePicker(socialmanager);
			rootPanel.SetHeaderText(TextDB.GetText(StringID.GetAllFriends));

			// The picker is the first view, so the back button is hidden there in landscape when
			// the flag asks for it.
			if (FlagSettings.RemoveSubPanelBackButtonIfLandScape && Orientation.IsLandscape)
            {
				rootPanel.SetHeaderBackButtonActive(false);
			} else
            {
				rootPanel.SetHeaderBackButtonActive(true);
			}
			// Lays out the icons straight away; no page exists yet, so only the picker is placed.
			SetPositionsOnRotate(rootPanel);
		}

		//Update



		public void UpdateAddFriendsManager(Player player, BrasaVel.SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool ClosePanel)
		{
			//UPDATE GENERAL LERPER
			lerper.UpdateLerpHandler(DeltaTime);
			// The slide offset is rebuilt every frame from the lerper, so the picker and the page
			// always move together.
			Vector2 DragOffset = Vector2.Zero;
			if (Orientation.IsLandscape)
			{
				// Landscape slides vertically; at -1 the content moves up by one full reference
				// screen height.
				DragOffset = new Vector2(0f, Sengine.ReferenceScreenRes.Y * lerper.Value);
			}
			else {
				// Portrait slides horizontally; at -1 the content moves left by one full reference
				// screen width.
				DragOffset = new Vector2(Sengine.ReferenceScreenRes.X * lerper.Value, 0);
			}



			//UPDATE CURRENTLY ACTIVE PAGE
			SocialType socialtype= addFriendsSourcePicker.UpdateSourcePickerManager(player, DeltaTime, Offset + DragOffset);
			// A tap on an icon returns its social type; None means nothing was tapped this frame.
			if (socialtype != SocialType.None)
            {
				// A new page is built on every tap, which replaces any earlier page and starts a
				// new friends request.
				addFriendsPage = new AddFriendsPage(socialtype, socialmanager, yOffset, rootPanel);

                // Sets the lerper running between 0 and -1 so the page slides in; the back button
                // is then shown so the user can return.
                lerper.SetLerp(false, 0f, -1f, 3f, false);
				rootPanel.SetHeaderBackButtonActive(true);
            }

            // The page gets input only while it is showing and the target is not 0, so it ignores
            // touches while sliding back.
            if (lerper.Value != 0f && lerper.TargetValue != 0f)
            {
                bool Exit = false;
                addFriendsPage.UpdateAddFriendsManager(DeltaTime, player, socialmanager, Offset + DragOffset,rootPanel,out Exit);
            }


			//BACK CLOSE
			if (lerper.Value != 0 && ClosePanel == true)
			{
				lerper.SetLerp(false, -1, 0, 3, false);
				ClosePanel = false;

				// Back on the picker, the landscape rule for hiding the back button applies again.
				if (FlagSettings.RemoveSubPanelBackButtonIfLandScape && Orientation.IsLandscape)
				{
					rootPanel.SetHeaderBackButtonActive(false);
				}
			}
		}

		//Draw
		public void DrawAddFriendsManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
		{
			Vector2 DragOffset = Vector2.Zero;
			if (Orientation.IsLandscape)
			{
				DragOffset = new Vector2(0f, Sengine.ReferenceScreenRes.Y * lerper.Value);
			}
			else
			{
				DragOffset = new Vector2(Sengine.ReferenceScreenRes.X * lerper.Value, 0);
			}

			//DRAW SOURCE PICKER
			addFriendsSourcePicker.DrawSourcePicker(Offset + DragOffset, spritebatch, rootPanel);
			// The page is drawn whenever the slide is not at 0, including while it slides out.
			if (lerper.Value != 0)
			{
				//DRAW CURRENTLY ACTIVE PAGE
				addFriendsPage.DrawAddFriendsManager( Offset + DragOffset, springfont, spritebatch, rootPanel);
			}
		}

		public void SetPositionsOnRotate(PanelBase rootPanel)
		{
			addFriendsSourcePicker.SetPositionsOnRotate(rootPanel.GetPanelSize(), rootPanel.GetPanelPosition(), rootPanel.GetHeaderHeight());

			// The page is repositioned only while it is showing, and only if one has been created.
			if (lerper.Value != 0f)
            {
				if(addFriendsPage!=null)
					addFriendsPage.SetPositionsOnRotate();
			}
		}
	}



	/// <summary>
	/// Builds one tappable icon per signed-in source and lays them out in a vertical column.
	/// </summary>
	internal class AddFriendSourcePicker
	{
		List<Panel.SubPanel.SocialLoginStatus.SocialIcon> icons;

		public AddFriendSourcePicker(BrasaVel.SocialManagerMain socialmanager)
		{
			icons = new List<Panel.SubPanel.SocialLoginStatus.SocialIcon>();

			//ADD ICONS FOR EACH OF THE SOURCES WHERE PEOPLE ARE SIGNED IN

			//ONLY FACEBOOK
			if (socialmanager.GetIsSignedIn(SocialType.Facebook))
			{
				icons.Add(new Panel.SubPanel.SocialLoginStatus.SocialIcon(SocialType.Facebook, socialmanager));
			}
		}

		//Update

		//RETURNS SOCIAL TO SWAP TO IF THE USER CLICKED IT
		public SocialType UpdateSourcePickerManager(Player player, float DeltaTime, Vector2 Offset)
		{
			// If more than one icon reports a tap in the same frame, the last one in the list
			// wins.
			SocialType SocialTypeReview = SocialType.None;
			for (int count = 0; count < icons.Count; count++)
			{
				if (icons[count].UpdateSocialIcon(player, DeltaTime, Offset, false))
				{
					SocialTypeReview = icons[count].GetSocialType();
				}
			}
			return SocialTypeReview;
		}

		//Draw

		public void DrawSourcePicker(Vector2 Offset, SpriteBatch spritebatch, PanelBase rootPanel)
		{
			for (int count = 0; count < icons.Count; count++)
			{
				// Icons whose position lies above the panel's start line are skipped, so they are
				// not drawn over the header.
				if (icons[count].vLocation.Y + Offset.Y >= rootPanel.GetPanelStartY())
				{
					icons[count].DrawSocialIcon(Offset, spritebatch);
				}
			}
        }

		//RESIZE
		public void SetPositionsOnRotate(Vector2 frameSize, Vector2 framePos, float panelHeight)
		{
			float xpos = framePos.X;

			float ypos = framePos.Y;

			// Icons are stacked from 80 units above the frame position, each centred on its own
			// slot with 20 units between slots. For example, two icons 100 high at scale 1 are
			// placed at -30 and +90 from framePos.Y.
			float ystart = -80f;
			for (int count = 0; count < icons.Count; count++)
			{
				// Each icon is resized first, so its DrawRect height is current before it is used
				// for spacing.
				icons[count].SetPositionsOnRotate(icons[count].scale);
				float BufferHeight = icons[count].DrawRect.Height* icons[count].scale * 0.5f;
				ystart += BufferHeight;
				icons[count].vLocation.X = xpos;
				icons[count].vLocation.Y= ypos + ystart;
				ystart += BufferHeight+20f;
			}
		}
	}







	//takes as many social types as you want to feed it, displays
	internal class AddFriendsPage
	{
		/// <summary>
		/// Friends returned by the platform; rows added as friends are removed so they drop out of
		/// the rebuilt table.
		/// </summary>
		List<BrasaVel.SocialPair> returnedfriends;

		/// <summary>
		/// While true, each update polls for returned friends and nothing is drawn; SetUpTable sets
		/// it back to false.
		/// </summary>
		bool WaitingForSoacialsToBeReturned=false;

		AddFriendsDisplayContainer displayContainer;

		float VerticalDragOffset;

		BottomBarButtonManager bottomBarButtonManager;

		float yOffset;
		public AddFriendsPage(SocialType type, BrasaVel.SocialManagerMain socialmanager,float offsetY,PanelBase rootPanel)
        {
			yOffset = offsetY;
			bool ReturnedNoPlatformsCon = false;
			List<SocialType> platform = new List<SocialType>();
			//SELECT THE PLATFORM TO POST TO
			switch (type){
				case SocialType.Facebook:
					platform.Add(SocialType.Facebook);
					socialmanager.GetFriendsFromSocialPlatform(platform, out ReturnedNoPlatformsCon);
					break;
				case SocialType.Google:
					platform.Add(SocialType.Google);
					socialmanager.GetFriendsFromSocialPlatform(platform, out ReturnedNoPlatformsCon);
					break;
				case SocialType.Apple:
					platform.Add(SocialType.Apple);
					socialmanager.GetFriendsFromSocialPlatform(platform, out ReturnedNoPlatformsCon);
					break;
			}

			// Waiting starts only when the request's out flag is true.
			if (ReturnedNoPlatformsCon)
			{
				WaitingForSoacialsToBeReturned = true;
			}

			// The bottom bar gets one button labelled Add, so a pressed index of 0 means add.
			List<string> list = new List<string>();
			list.Add(TextDB.GetText(StringID.Add));
			bottomBarButtonManager = new BottomBarButtonManager(list, rootPanel);
		}



		public void UpdateAddFriendsManager(float DeltaTime, Player player, BrasaVel.SocialManagerMain socialmanager, Vector2 MainOffset
			, PanelBase rootPanel, out bool exit)
		{
			// The page sits one screen further along the slide axis; the manager's -1 slide
			// cancels this, so the page lands at the panel origin.
			if (Orientation.IsLandscape)
			{
				MainOffset.Y += Sengine.ReferenceScreenRes.Y;
			} else
            {
				MainOffset.X += Sengine.ReferenceScreenRes.X;
            }
			
			exit = false;
			if (WaitingForSoacialsToBeReturned)
			{

				//GET ALL FREINDS FROM REQUESTED PLATFORMS
				bool NothingReturned = false;
				// Polled every frame while waiting; an empty result leaves the flag set, so the
				// check runs again next update.
				returnedfriends = socialmanager.socialplatformmanager.GetAllFreindsFromRequestedPltforms(out NothingReturned,true);

				//IF NONE RETURNED  CHECK AGAIN, IF SOMETHING WAS RETURNED THEN OK
				if (!NothingReturned)
				{
					//CREATE DISPLAY
					SetUpTable(socialmanager,rootPanel);
				}
			}
			if (!WaitingForSoacialsToBeReturned)
			{
				//CHECK THE TABLE
				int type, col, row;
				string colstring, rowstring;
				bool Button = false;

					// The table is placed at the panel's start point; col is -1 when no cell was
					// used this frame.
					displayContainer.Update(player, MainOffset + new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()), DeltaTime, out col, out row, out type, out colstring, out rowstring, out Button);
				
				// Any cell interaction sets the bottom bar's state from the Button result, so the
				// bar shows only when the table says it should.
				if (col > -1)
				{
					if (Button)
					{
						bottomBarButtonManager.Activate();
					}
					else
						bottomBarButtonManager.Deactivate();
				}

				// The same col variable now holds the pressed bottom-bar button index, or -1 when
				// none was pressed.
				bottomBarButtonManager.UpdateBottomBarButtonManager(player, DeltaTime, MainOffset, out col);

				if (col > -1)
				{
					UserData use = socialmanager.GetUser();
					List<SocialPair> socialspentout = new List<SocialPair>();
					// Starts at row 1, so row 0 is not read for friends; column 1 holds the
					// checkboxes, and rows are matched to friends by UID.
					for (int count = 1; count < displayContainer.GetRowCount(); count++)
					{
						if (displayContainer.GetCheckBoxState(count, 1))
						{
							for (int friendIndex = 0; friendIndex < returnedfriends.Count; friendIndex++)
							{
								if (returnedfriends[friendIndex].UID == displayContainer.GetRowUID(count))
								{
									socialspentout.Add(returnedfriends[friendIndex]);
								}
							}
						}
					}
					// All ticked friends are added together with the Free party type.
					use.AddFriend(socialspentout, PartyType.Free, true);

					//REMOVE ADDED FRIENDS
					for (int i = returnedfriends.Count - 1; i > -1; i--)
					{
						//EITHER REMOVE THEM PERMANENTLY OR TEMPORARILY FOR REMOVING FROM DISPLAY
						for (int count = 0; count < displayContainer.GetRowCount(); count++)
						{
							if (displayContainer.GetCheckBoxState(count, 1))
							{
								// A match on an earlier row may have just removed index i, so this
								// check stops it being read past the end of the list.
								if (i < returnedfriends.Count)
								{
									if (returnedfriends[i].UID == displayContainer.GetRowUID(count))
									{
										returnedfriends.RemoveAt(i);
									}
								}
							}
						}
					}

					// The table is rebuilt from the shortened list, so added friends disappear and
					// all checkboxes start again.
					SetUpTable(socialmanager, rootPanel);
				}
			}
		}

		void SetUpTable(BrasaVel.SocialManagerMain socialmanager,PanelBase rootPanel)
        {
			//MAKE A TABLE WITH THESE FREINDS ON THEM

			WaitingForSoacialsToBeReturned = false;
			Vector2 StartPos = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
			// Table height runs from the panel start down to the bottom bar, less the bottom
			// padding. For example, a 1920 screen, a 60 bar, a start of 200 and padding of 20 give
			// 1640.
			Vector2 vSize = new Vector2(rootPanel.GetPanelSize().X, Sengine.ReferenceScreenRes.Y - bottomBarButtonManager.GetBottomBarHeight() - rootPanel.GetPanelStartY() - SpringUI_Main.Paddings[1]);
			displayContainer = new AddFriendsDisplayContainer();
			displayContainer.SetTableProperties(
				TextDB.GetText(StringID.SelectFriends), PartyType.Free, returnedfriends, socialmanager.GetUser()
				, ColourData.TableColourData, AssetContainer.WhitePixelRect, TextJustification.Left
				, SpringUI_Main.SubPanelWidth - 4f, 100, true,
				StartPos, vSize);
			SetPositionsOnRotate();
		}

		public void DrawAddFriendsManager( Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch,PanelBase rootPanel)
		{
			if (Orientation.IsLandscape)
            {
				Offset.Y += Sengine.ReferenceScreenRes.Y;
			} else
            {
				Offset.X += Sengine.ReferenceScreenRes.X;
			}

			// While still waiting, neither the table nor the bottom bar is drawn.
			if (!WaitingForSoacialsToBeReturned)
			{
				displayContainer.Draw(Offset + new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()), 0f, springfont, spritebatch);
				bottomBarButtonManager.DrawBottomBarButtonManager(Offset, springfont, spritebatch);
			}
		}

		public void SetPositionsOnRotate()
		{
			displayContainer.SetPositionsOnRotate();

			VerticalDragOffset = 100f;
				VerticalDragOffset += 80f;
			VerticalDragOffset += displayContainer.GetDisplayBuffer().Y;
		}
	}
}
