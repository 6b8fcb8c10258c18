/*
 * Wraps the go-back swap button shown on the tower's character select screen. The button is only
 * built when the world-map area is the tower at construction or reactivation time. Update and draw
 * do nothing unless the area is still the tower and the select grid flag is not set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.RiskyTower
{
    internal class RiskyTowerCharacterSelect_SwapButton
    {
        FramedButton btn;
        public RiskyTowerCharacterSelect_SwapButton(Player localplayer)
        {
            ActivateRiskyTowerCharacterSelect_SwapButton( localplayer);
        }
        public void ActivateRiskyTowerCharacterSelect_SwapButton( Player localplayer)
        {
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
            {
                // The button uses the GoBack result and the localized swap label. Its width is set
                // to 43 and its text is scaled down to 90%.
                btn = new FramedButton(ButtonResult.GoBack, new Vector2(120, 450), false, 1, 1, false,0,true, false, false, true,localplayer);
                btn.SetButtonText(false, SEngine.Localization.Localization.GetText(1915), "");
                btn.scale = DiceBuilder_FramedButtons.Buttonscales;
                btn.GoldenFlashingText = true;
                btn.ButtonText.scale *= 0.9f;
                btn.DrawRect.Width = 43;

            }
        }
        public bool UpdateRiskyTowerCharacterSelect_SwapButton(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool ClickedSwap = false;
            // Returns false without touching the button whenever it is hidden, so a click can only
            // register while it is visible.
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower && !CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes)
            {
                ClickedSwap = btn.UpdateButton(MultiTouchTapArray, DeltaTime);




            }
            return ClickedSwap;
        }
        public void DrawRiskyTowerCharacterSelect_SwapButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower && !CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes)
            {
                // The horizontal draw offset comes from the character select's shared lerper, so
                // the button slides along with the other back-to-heroes elements.
                btn.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch,new Vector2(RiskyTowerCharacterSelect.lerperforBackToHeroesbutton.Value,0)
                    , SEngine.Sengine.UltraWideSreenDownardsMultiplier);
            }
        }
        public void LerpOffScreen()
        {
            // The null check covers the case where the button was never built because the area was
            // not the tower.
            if (btn != null)
            {
                btn.LerpOffScreen();
            }
        }
    }
}
