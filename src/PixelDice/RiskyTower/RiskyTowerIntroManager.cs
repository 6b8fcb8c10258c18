/*
 * Runs the tower intro screen: the constructor places the hero off-screen to the left with a walk
 * target, positions the tower and fixes the shared camera values in Game1. Each update advances
 * the timer, tower, teletext and hero, and after 1.5 seconds a tap starts a fade and queues the
 * setup state once. Drawing renders the tower layers, the title text and the hero.
 */
using System;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;


namespace PixelDice.RiskyTower
{
    class RiskyTowerIntroManager
    {
        private Tower tower;
        private TeleText teletext;
        private bool Exiting;
        private float Timer;

        public RiskyTowerIntroManager(Hero hero)
        {
            Timer = 0.0f;
            Exiting = false;
            tower = new Tower();

            teletext = new TeleText("THE DARK TOWER", 0.05f, 1.0f, false);

            hero.vLocation = new Vector2(-200, 722);
            hero.SetTargetWorldPosition(new Vector2(700, 722));

            tower.DrawOrigin.Y = 1024 ;
            // Current and target camera values are set to the same numbers, so they start out
            // matched.
            Game1.WorldOriginandScale.Z = 0.4f;

            Game1.TargetWorldOriginandScale.Z = 0.4f;
            Game1.WorldOrigin = new Vector2(512, -96 );
            Game1.WorldOriginandScale.X = 900;
            Game1.TargetWorldOriginandScale.X = 900;
            Game1.WorldOriginandScale.Y = -96;
            Game1.TargetWorldOriginandScale.Y = -96;
        }

        public void UpdateRiskyTowerIntroManager(float DeltaTime, Hero hero, Vector2[] MultiTouchTapArray, Game1 Game1Instance)
        {
            Timer += DeltaTime;
            tower.UpdateTower(DeltaTime);
            teletext.UpdateTeleText(DeltaTime);
            // Half the frame time is passed in, so the hero moves and animates at half speed on
            // this screen.
            hero.UpdateHero(DeltaTime * 0.5f);
            // Taps in the first 1.5 seconds are ignored, a negative X in slot 0 counts as no tap,
            // and Exiting keeps the fade and state change from firing twice.
            if (!Exiting && Timer > 1.5f && MultiTouchTapArray[0].X >= 0.0f)
            {
                Exiting = true;
                Game1.screenfade.BeginFade(true);
                Game1.nextgamestate = GameState.GameSetUp;
            }
        }

        public void DrawRiskyTowerIntroManager(SpriteBatch pointspritebatch, Texture2D TowerSheet, SpriteFont GameFont, Hero hero, Texture2D SpriteSheet)
        {
            Vector2 WorldOrigin = Game1.TranslateLocationToWorldOffsetandScale(new Vector2(0,-96));

            tower.DrawTowerBehindHero(pointspritebatch, TowerSheet, true);
            tower.DrawTower(pointspritebatch, TowerSheet);

            TextFunctions.DrawJustifiedText(Convert.ToString(teletext.builder), 6, new Vector2(512, 100), Color.Goldenrod, 1.0f, GameFont, pointspritebatch, true, true, "THE DARK TOWER");

            // Y is forced back to 722 on every draw, keeping the hero on the same line whatever
            // the update did to it.
            hero.vLocation.Y = 722;
            hero.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false, false);
        }
    }


}
