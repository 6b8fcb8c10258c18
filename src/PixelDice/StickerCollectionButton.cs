/*
 * Shows a go-back button over the RiskyTower character select screen. ActivateButton creates btn
 * only while WorldMap.ActiveAreainWorldMap is RiskyTower. Drawing and updating do the same zone
 * check before touching btn, while LerpOffScreen checks for null itself. The constructor calls
 * ActivateButton, so btn stays null if the object is built in another area.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class StickerCollectionButton
    {
        FramedButton btn;

        public StickerCollectionButton(Player localplayer)
        {
            ActivateButton(localplayer);

        }

        public void Drawstickerviewbutton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            // The select screen is drawn first so the button appears on top of it.
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
            {
                RiskyTowerCharacterSelect.drawriskytowerSelectScreen(pointspritebatch, SpriteSheet, GameFont);
                btn.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
            }
        }

        public void ActivateButton(Player localplayer)
        {
            if(WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
            {
                Game1.SetWorldOriginAndScale(new Vector3(Game1.TargetWorldOriginandScale.X ,Game1.TargetWorldOriginandScale.Y ,Game1.TargetWorldOriginandScale.Z ),new Vector3(512,100,1),0.5f);

                // A go-back button at (850,550) that does not toggle and slides on from the side.
                btn = new FramedButton(ButtonResult.GoBack, new Vector2(850,550),  false, 1, 1f, true,
                    0, true, false, false, false, localplayer);
                // Both button texts come from localization IDs 1958 and 1959.
                btn.SetButtonText(true, SEngine.Localization.Localization.GetText(1958), SEngine.Localization.Localization.GetText(1959));

                btn.scale = DiceBuilder_FramedButtons.Buttonscales;

                btn.GoldenFlashingText = true;
                btn.ButtonText.scale = 3.3f;
                btn.DrawRect.Width = 50;

            }
        }

        public bool UpdateStickerCollectionButton(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool ButtonPressed = false;

            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
            {
                // Returns whatever btn.UpdateButton reports for this frame's taps. Outside
                // RiskyTower the result is always false.
                ButtonPressed = btn.UpdateButton(MultiTouchTapArray, DeltaTime);
            }

            return ButtonPressed;
        }

        public void LerpOffScreen()
        {
            if(btn == null)
            {
                return;
            }

            btn.LerpOffScreen();
        }
    }

}
