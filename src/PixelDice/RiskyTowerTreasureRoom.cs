/*
 * Runs the treasure room reached in the risky tower. The constructor sets a drop flag for the
 * player and starts music, and the first update walks the hero to the left or right platform of a
 * tower while a sticker dispenser runs. After the first second, a tap that comes while the
 * dispenser reports it is about to zoom in first zooms the camera out to frame the tower. A later
 * such tap ends the room, except on the level's last room, where the tower ending decides
 * completion. Callers draw with DrawRiskyTreasureRoom before the hero and DrawRiskyAfterHero after
 * it.
 */
using PixelDice.RiskyTower;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace PixelDice
{
    class RiskyTowerTreasureRoom
    {
        /// <summary>
        /// Set true by the constructor; nothing in this class sets it back to false.
        /// </summary>
        internal static bool RiskyTreasureRoomActive = false;
        /// <summary>
        /// Seconds since this room was created, summed from DeltaTime; taps are ignored until it
        /// passes one second.
        /// </summary>
        float ScreenTime;
        bool CameraHasZoomedOut;
        public bool RoomComplete;
        Tower tower;
        internal static int TreasureRoosVisitied = 0;
        StickerDispenser stickerdispenser;
        /// <summary>
        /// Only created on the level's last room, and only used under that same room check, so it
        /// is null elsewhere.
        /// </summary>
        TowerComplete_Ending towerending;


        /// <summary>
        /// Makes the walk target be set once, on the first update, instead of every frame.
        /// </summary>
        bool PlayerMoved;
        public RiskyTowerTreasureRoom(ref ContentManager MusicMngr, Player localplayer, Game1 Game1Instance)
        {
            RiskyTowerDropFlag.SetFlagPoint(localplayer, Game1Instance);
            PlayerMoved = false;

            stickerdispenser = new StickerDispenser();
            RiskyTreasureRoomActive = true;

            ScreenTime = 0;
            CameraHasZoomedOut = false;
            RoomComplete = false;
            tower = new Tower();

            // The last room of the level gets the ending object and the victory tune; any earlier
            // room plays the capture tune.
            if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
            {
                towerending = new TowerComplete_Ending();
                MusicManager.playsong(SongTitle.VictoryTune, ref MusicMngr, true);
            }
            else
            {
                MusicManager.playsong(SongTitle.CaptureDice, ref MusicMngr, true);
            }
        }

        /// <summary>
        /// Puts the hero off screen on the side matching the platform: X is -600 for the right
        /// platform, or 1.5 reference screen widths times the world scale Z otherwise. The target
        /// is set to that same X, so the hero stays there until a later target is set.
        /// </summary>
        internal static void SetPlayerPositionForTower(Player localplayer, int SelectedLocalPlayerID)
        {
            if (Tower.UsingPlatformOnTheRight)
            {
                localplayer.heroes[SelectedLocalPlayerID].vLocation.X = -600f;
                localplayer.heroes[SelectedLocalPlayerID].SetTargetWorldPositionX(localplayer.heroes[SelectedLocalPlayerID].vLocation.X);
            }
            else
            {
                localplayer.heroes[SelectedLocalPlayerID].vLocation.X = Game1.ReferenceScreenRes.X * Game1.TargetWorldOriginandScale.Z * 1.5f;
                localplayer.heroes[SelectedLocalPlayerID].IsOpponnet = true;
                localplayer.heroes[SelectedLocalPlayerID].SetTargetWorldPositionX(localplayer.heroes[SelectedLocalPlayerID].vLocation.X);
            }
        }

        public void UpdateRiskyTowerTreasure(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, int SelectedLocalPlayerID)
        {
            tower.UpdateTower(DeltaTime);
            ScreenTime += DeltaTime;

            // Sends the hero toward the platform: X 290 for the right platform, or 734 with the
            // opponent flag set for the other side.
            if (!PlayerMoved)
            {
                if (Tower.UsingPlatformOnTheRight)
                {
                    localplayer.heroes[SelectedLocalPlayerID].SetTargetWorldPositionX(290f);
                }
                else
                {
                    localplayer.heroes[SelectedLocalPlayerID].IsOpponnet = true;
                    localplayer.heroes[SelectedLocalPlayerID].SetTargetWorldPositionX(734f);
                }

                PlayerMoved = true;
            }

            bool AboutToZoomIn;

            bool StickerProduced = stickerdispenser.UpdateStickerDispenser(MultiTouchTapArray, DeltaTime, out AboutToZoomIn, CameraHasZoomedOut);
            
            // A positive X in the first tap slot counts as a tap this frame.
            if (ScreenTime >1 && MultiTouchTapArray[0].X > 0 && AboutToZoomIn)
            {
                if (!CameraHasZoomedOut)
                {
                    CameraHasZoomedOut = true;
                    float NewScale = 0.5f;
                    float Ceiling = 100f* Game1.PixelScale;
                    float TowerBrickOffset = Game1.PixelScale * (tower.DrawRect.Height - tower.DrawOrigin.Y)* Game1.ScreenRatioUpwardsMultiplier.Y;
                    // Fits the tower height plus ceiling into 568 units. For example, an offset of
                    // 936 and a ceiling of 200 give a scale of 568 / 1136 = 0.5, and an origin Y
                    // of 936 - 96 / 0.5 = 744.
                    NewScale = 568f / (TowerBrickOffset + Ceiling);

                    Game1.SetWorldOriginAndScale(Game1.TargetWorldOriginandScale, new Vector3(Game1.TargetWorldOriginandScale.X, (TowerBrickOffset + (-(12 + 84)) * (1 / (NewScale))), NewScale), 1f);
                }
                else
                {
                    // On the last room the tap does not finish the room, because the ending update
                    // below sets RoomComplete.
                    if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
                    {
                        RoomComplete = false;
                    }
                    else
                    {
                        RoomComplete = true;
                    }
                }
                
            }

            if (CameraHasZoomedOut && Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
            {
                // Overwrites RoomComplete every frame once the camera has zoomed out, so the
                // ending alone controls when the last room finishes.
                RoomComplete  = towerending.UpdateTowerEnding(DeltaTime, MultiTouchTapArray);
            }
            
        }

        public void DrawRiskyTreasureRoom(SpriteBatch pointspritebatch, Texture2D TowerSheet,Texture2D SpriteSheet,SpriteBatch pointspritebatchtoplayer,SpriteFont GameFont, Player localplayer)
        {
            tower.DrawTowerBehindHero(pointspritebatch, TowerSheet, false);
            stickerdispenser.DrawStickerDispenser(pointspritebatch, SpriteSheet, GameFont,localplayer,pointspritebatchtoplayer);
            if (Game1.CurrentRoom >= Game1.MaximumRoomsOnThisLevel)
            {
                towerending.DrawTowerEnding(pointspritebatch,SpriteSheet,GameFont);
            }
        }

        public void DrawRiskyAfterHero(SpriteBatch pointspritebatch, Texture2D TowerSheet, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer)
        {
            // Draws the tower layer that must sit in front of the hero.
            tower.DrawTower(pointspritebatch, TowerSheet);
        }

    }
}
