using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Player;

using SEngine;
using SEngine.Rendering;
using Spring.UI.Factory;
using Spring.UI.GenericUI;
using Spring.UI.Themes;
using Spring.UI.Popup;


namespace Spring.UI.Panel.Header
{
    /// <summary>
    /// Title bar of a panel that owns the heading frame and the optional back button.
    /// </summary>
    class PanelHeader
    {
         Heading headerFrame;
 		 HeaderBackButton backButton;
		 string headerText;
         float panelHeight;

		/// <summary>
		/// The location of the panel
		/// </summary>
         public Vector2 location;

		/// <summary>
		/// Normal Constructor
		/// </summary>
		/// <param name='text'>
		/// Header text
		/// </param>
		/// <param name='position'>
		/// Location of the header
		/// </param>
		/// <param name='width'>
		/// Width of the header, the screen width is used in portrait
		/// </param>
		/// <param name="hasBackButton">
		/// Whether the back button is shown and active
		/// </param>
        public PanelHeader(string text, Vector2 position, float width, bool hasBackButton=false)
		{
			headerText = text;
            panelHeight = SpringUI_Info.HeaderPanelHeight;
			location = position;

			// In portrait the header always spans the full reference screen width, whatever width
			// was passed in.
			if (!Orientation.IsLandscape)
			{
				width = Sengine.ReferenceScreenRes.X;
			}

			headerFrame = FrameFactory.CreateHeading(headerText, width, panelHeight, ColourData.PanelHeaderColour);
			headerFrame.SetLocation(location);

			backButton = new HeaderBackButton();
			// The back button sits 40% of the header width left of the header centre; for example
			// a width of 500 puts it 200 to the left.
			backButton.vLocation = location - new Vector2(width * 0.4f, 0);
			backButton.SetActive(hasBackButton);
		}

		/// <summary>
		/// Controls wether the back button is displayed and active
		/// </summary>
		/// <param name='active'>
		/// Active is true or false
		/// </param>
		public void SetBackButtonActive(bool active)
		{
			backButton.SetActive(active);
		}

        /// <summary>
        /// Sets the text of the panel header heading
        /// </summary>
        public void SetPanelHeaderText(string text)
        {
            // The heading frame is given the new text too, so it is shown straight away.
            headerText = text;
            if (CurrentTheme.RenderTextInCaps)
            {
                headerText = headerText.ToUpper();
            }
            headerFrame.SetText(headerText);
        }

        public string GetPanelHeaderText()
        {
            return headerText;
        }
			
		/// <summary>
		/// Update the specified const frame and player.
		/// </summary>
		/// <param name='player'>
		/// Player for updates.
		/// </param>
		/// <param name='DeltaTime'>
		/// Delta time.
		/// </param>
		/// <param name='Offset'>
		/// Overall panel offset
		/// </param>
        public void UpdatePanelHeader(Player player, float DeltaTime, Vector2 Offset, out bool ClosePanel, ref bool backButtonTapped)
        {
            ClosePanel = false;
            headerFrame.Update(DeltaTime);

            // The back button is ignored while a popup is showing.
            if (PopupQueueManager.Singleton.PopupActive() == false)
            {
                if (backButton.CheckTouch(player, Offset, ref backButtonTapped))
                {
                    ClosePanel = true;
                    // Moves the release tap far off screen so the same tap cannot also hit a panel
                    // button on this frame.
                    player.touchinput.ReleaseTapArray[(int)Player.TouchIndex.FINGER1] = new Vector2(-1000, -1000);
                }
            }
        }

		/// <summary>
		/// Draw the current sprite.
		/// </summary>
		/// <param name='Offset'>
		/// Overall Panel offset
		/// </param>
		public void DrawPanelHeader(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
		{
			headerFrame.DrawHeading(Offset, springfont, spritebatch);
			backButton.DrawHeaderBackButton(Offset, spritebatch);
		}

        public float GetPanelHeight()
        {
            return panelHeight;
        }

					
		public bool HasBackButton()
		{
			return backButton.GetActive();
		}

        /// <summary>
        /// Rebuilds the heading frame at the new width so that the current headerText, including
        /// any caps change, is used.
        /// </summary>
        public void SetPositionsOnRotate(Vector2 newPosition, float width)
        {
            headerFrame = FrameFactory.CreateHeading(headerText, width, panelHeight, ColourData.PanelHeaderColour);
            location = newPosition;
            headerFrame.SetLocation(location);
            headerFrame.SetPositionsOnRotate();

            backButton.vLocation = location - new Vector2(width * 0.4f, 0);
            backButton.SetPositionsOnRotate();
        }
    }
}
