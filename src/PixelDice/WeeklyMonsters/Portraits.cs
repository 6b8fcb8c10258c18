/*
 * Draws the hero and hunter portraits side by side; each one's X position is its base location
 * plus a shared whole-screen offset and its own extra offset. The owning screen calls
 * ConnectionMade, GoHuntStage1, GoHunt and Exit to start new slides at each stage. UpdatePortraits
 * must run each frame so all three lerpers advance, and DrawPortraits then reads their current
 * values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
namespace PixelDice.WeeklyMonsters
{
	internal class Portraits
	{
		private GameObject HeroPortrait;
		private GameObject MonsterHunterPortrait;
		private LerpHandler_Float fulllerper;
		private LerpHandler_Float ExtraHeroLerper;
		private LerpHandler_Float ExtraHunterLerper;
        public Portraits(Hero hero)
        {
            // One scale, scaled by the screen ratio, is shared by both portraits so they stay the
            // same size as each other.
            float portraitScale = 10f * Game1.ScreenRationReductionMultiplier.Y;
            this.MonsterHunterPortrait = new GameObject();
            this.MonsterHunterPortrait.scale = portraitScale;
            this.MonsterHunterPortrait.DrawRect = CharacterRectangles.GetWeeklyHunterRect();
            this.MonsterHunterPortrait.SetDrawOriginToCentre();
            // Bottom-centre origin: both portraits stand on the line Y = 650, the hunter at X 450
            // and the hero at X 250.
            this.MonsterHunterPortrait.DrawOrigin.Y = this.MonsterHunterPortrait.DrawRect.Height;
            this.MonsterHunterPortrait.vLocation = new Microsoft.Xna.Framework.Vector2(450f, 650f);
            this.HeroPortrait = new GameObject();
            this.HeroPortrait.scale = portraitScale;
            this.HeroPortrait.DrawRect = hero.DrawRect;
            this.HeroPortrait.SetDrawOriginToCentre();
            this.HeroPortrait.DrawOrigin.Y = this.HeroPortrait.DrawRect.Height;
            this.HeroPortrait.vLocation = new Microsoft.Xna.Framework.Vector2(250f, 650f);
            this.fulllerper = new LerpHandler_Float();
            // Drives the X offset of both portraits at once; the extra lerpers add per-portrait
            // movement on top.
            this.fulllerper.SetLerp(true, 0f, -1024f, 3f);
            this.ExtraHeroLerper = new LerpHandler_Float();
            this.ExtraHunterLerper = new LerpHandler_Float();
        }
		public void UpdatePortraits(float DeltaTime)
		{
			this.fulllerper.UpdateLerpHandler(DeltaTime);
			this.ExtraHunterLerper.UpdateLerpHandler(DeltaTime);
			this.ExtraHeroLerper.UpdateLerpHandler(DeltaTime);
		}
		public void ConnectionMade()
		{
			// The hunter's lerper gets a larger first value (90) than the hero's (20), so the two
			// portraits move by different amounts at this stage.
			this.ExtraHeroLerper.SetLerp(false, 20f, 0f, 2f);
			this.ExtraHunterLerper.SetLerp(false, 90f, 0f, 2f);
		}
		public void Exit()
		{
			this.fulllerper.SetLerp(false, -1204f, 0f, 3f);
		}
		public void GoHunt()
		{
			// The hero uses -1024, the same figure the manager uses for its screen-wide slides,
			// while the hunter uses a smaller -200.
			this.ExtraHeroLerper.SetLerp(false, -1024f, 0f, 3f);
			this.ExtraHunterLerper.SetLerp(false, -200f, 0f, 2f);
		}
		public void GoHuntStage1()
		{
			this.ExtraHeroLerper.SetLerp(false, -5f, 0f, 2f);
			this.ExtraHunterLerper.SetLerp(false, 40f, 0f, 2f);
		}
        public void DrawPortraits(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
        {
            // The hunter gets a negative X scale, so it is drawn mirrored, and its Y scale is
            // multiplied by ScreenRatioUpwardsMultiplier.Y; the hero below is drawn with a plain
            // uniform scale.
            this.MonsterHunterPortrait.Draw(pointspritebatchtoplayer, SpriteSheet, this.MonsterHunterPortrait.vLocation + new Microsoft.Xna.Framework.Vector2(this.fulllerper.Value + this.ExtraHunterLerper.Value, 0f), new Microsoft.Xna.Framework.Vector2(-1f * this.MonsterHunterPortrait.scale, this.MonsterHunterPortrait.scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0f, true, this.MonsterHunterPortrait.DrawRect, this.MonsterHunterPortrait.fAlpha, this.MonsterHunterPortrait.GetColour());
            this.HeroPortrait.Draw(pointspritebatchtoplayer, SpriteSheet, this.HeroPortrait.vLocation + new Microsoft.Xna.Framework.Vector2(this.fulllerper.Value + this.ExtraHeroLerper.Value, 0f), this.HeroPortrait.scale, 0f, true);
        }
	}
}
