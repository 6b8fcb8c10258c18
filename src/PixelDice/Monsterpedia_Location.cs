using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    /// <summary>
    /// Where a selected monster can be found. While a monster is selected an Info button shows;
    /// pressing it slides the monsterpedia one screen to the left, through TrasitionToInfoOffset,
    /// which the grid and its buttons are drawn with, and brings in the list of the monster's
    /// locations from the right. The button again, or the back key, slides it back.
    /// </summary>
    class Monsterpedia_Location
    {
        /// <summary>
        /// Static, because the grid's buttons read it without a reference to this panel. (0, 0)
        /// shows the grid, (-width, 0) the locations.
        /// </summary>
        internal static Vector2 TrasitionToInfoOffset;
        internal bool ViewingLocations;

        LerpHandler_Float lerper;
        LocationsButton locationsbutton;
        TutorialBox locationsbox;
        bool MonsterIsSelected;

        /// <summary>
        /// Made for each new selection; the slide carries on from where the previous panel left
        /// it.
        /// </summary>
        public Monsterpedia_Location(Player localplayer)
        {
            ViewingLocations = false;
            MonsterIsSelected = true;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, TrasitionToInfoOffset.X, 3);

            locationsbutton = new LocationsButton(localplayer);
        }

        public void MonsterDeselected()
        {
            MonsterIsSelected = false;
            ViewingLocations = false;
            lerper.SetLerp(false, 0, 0, 3);
            locationsbutton.LerpOff();
        }

        public void UpdateMonsterpedia_Location(float DeltaTime, Vector2[] MultiTouchTapArray, int SelectedMonsterID, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            TrasitionToInfoOffset = new Vector2(lerper.Value, 0);

            bool Toggle = false;

            if (MonsterIsSelected && SelectedMonsterID > -1)
            {
                Toggle = locationsbutton.UpdateLocationsButton(MultiTouchTapArray, DeltaTime);
            }

            // The back key only closes the locations; on the grid it is the menu's.
            if (ViewingLocations && localplayer.playerinput.BackbuttonPressed)
            {
                localplayer.playerinput.BackbuttonPressed = false;
                Toggle = true;
            }

            if (Toggle)
            {
                ViewingLocations = !ViewingLocations;

                if (ViewingLocations)
                {
                    SetUpLocations(SelectedMonsterID, GameFont, localplayer, SelectedLocalPlayerID);
                    lerper.SetLerp(false, -Game1.ReferenceScreenRes.X, 0, 3);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                }
                else
                {
                    lerper.SetLerp(false, 0, 0, 3);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                }
            }

            if (locationsbox != null)
            {
                locationsbox.UpdateTutorialBox(DeltaTime);
            }
        }

        /// <summary>
        /// A monster never seen stays a mystery; otherwise its levels are listed, locked ones as
        /// question marks.
        /// </summary>
        void SetUpLocations(int SelectedMonsterID, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            string Locations;

            if (localplayer.MonstersSeenOrCaptured[SelectedMonsterID] < 0)
            {
                Locations = Localization.GetText(1789);
            }
            else
            {
                bool IsBoss;
                Locations = GetMonsterLocations.GetMonsterLocationsAsString(SelectedMonsterID, out IsBoss, localplayer.heroes[SelectedLocalPlayerID]);

                if (Locations == "")
                {
                    Locations = Localization.GetText(1791);
                }
            }

            locationsbox = new TutorialBox();
            locationsbox.SetUpTutorial(Localization.GetText(1792) + "~" + Locations, GameFont, ActiveTutorialMode.None, true, new Vector2(Game1.ReferenceScreenRes.X * 0.35f, 240), "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3, false);
        }

        public void DrawMonsterpedia_Location(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            if (locationsbox != null && TrasitionToInfoOffset.X < 0)
            {
                locationsbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, TrasitionToInfoOffset + new Vector2(Game1.ReferenceScreenRes.X, 0));
            }

            locationsbutton.DrawLocationsButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);
        }
    }
}
