using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    /// <summary>
    /// The note shown beside a selected monster the player has not caught yet, saying it has not
    /// been caught; it leaves again when the selection is cleared or moves to a caught monster.
    /// </summary>
    class MonsterPediaSelectedMonsterContextButtons
    {
        FramedButton HaveNotCaughtInfo;

        public void SetUpButtonsForPageStart()
        {
            HaveNotCaughtInfo = null;
        }

        public void CycleContextButtons(MonsterPediaMonster pediamonster, Player localplayer, int SelectedHeroID)
        {
            if (HaveNotCaughtInfo != null)
            {
                HaveNotCaughtInfo.LerpOffScreen();
            }

            if (pediamonster.Selected && pediamonster.MonsterArrayID > -1 && localplayer.MonstersSeenOrCaptured[pediamonster.MonsterArrayID] < 1)
            {
                HaveNotCaughtInfo = new FramedButton(ButtonResult.MonsterPediaHaveNotCaughtInfo, new Vector2(Game1.ReferenceScreenRes.X * 0.8f, 150), false, 1, MonsterPedia.ButtonSacleForConstrictor, true, 0, false, true, false, true, localplayer);
                HaveNotCaughtInfo.scale = MonsterPedia.Buttonscale * Game1.ScreenRationReductionMultiplier.Y;
                HaveNotCaughtInfo.SetButtonText(true, Localization.GetText(1035), Localization.GetText(1036));
                // Grey: it is a note, not an action.
                HaveNotCaughtInfo.SetButtonType(false);
            }
        }

        public void UpdateContextButtons(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            if (HaveNotCaughtInfo != null)
            {
                HaveNotCaughtInfo.UpdateButton(MultiTouchTapArray, DeltaTime);
            }
        }

        public void DrawMonsterPediaContextButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (HaveNotCaughtInfo != null)
            {
                HaveNotCaughtInfo.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, Sengine.UltraWideSreenDownardsMultiplier);
            }
        }
    }
}
