/*
 * Defines three pieces of the main hub's event area: a stamina bar, a static evolution icon, and
 * an animated portal next to the event dungeon's hero. Each one builds its sprite rectangles in
 * its constructor. Callers position them through Location or a draw offset, and sizes are
 * multiplied by the screen ratio when drawn. The stamina bar turns into a WATCH ADVERT button when
 * event stamina is zero, and the portal steps through eight frames as UpdateHeroAndPortal is
 * called.
 */
using Microsoft.Xna.Framework;
using PixelDice.NewContentHUB.EventMenu.Stamin;
using SEngine;
using SpringAdvert;
using System.Collections.Generic;

namespace PixelDice.NewContentHUB.MainHUBMenu
{
    class StaminaBarThing: SEngine.GameObject
    {
        int TotalStam;
        List<StaminaChunk> stamminas;
        public bool IsAdvert;
        PixelDice.GenericUI.TextButton button;
        public Vector2 Location;
        public StaminaBarThing(Player player)
        {
            TotalStam = player.stats.GetEventStamina();

            // The mode is fixed at construction, so a change in stamina needs a new instance to
            // show.
            IsAdvert = TotalStam == 0;

            if(IsAdvert)
            {
                button = new PixelDice.GenericUI.TextButton("WATCH ADVERT", 200);
                button.SetScale(2f);
                button.vLocation.X = 100; 
            }
            else
            {
                // At most two chunks are shown: chunk 0 for any nonzero stamina, and chunk 1 only
                // when stamina is above 1.
                stamminas = new List<StaminaChunk>();
                stamminas.Add(new StaminaChunk(0));
                if (TotalStam > 1)
                {
                    stamminas.Add(new StaminaChunk(1));
                }
            }

            this.DrawRect = new Rectangle(877, 696, 147, 18);
            this.SetDrawOriginToCentre();
            this.scale = 3;
        }


        /// <summary>
        /// Only advert mode takes input. Returns true when the advert button is tapped while video
        /// ads are available; otherwise the button is set inactive and false is returned.
        /// </summary>
        public bool UpdateStaminaBarThing(Player player, float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            
            if(this.IsAdvert)
            {
                if(AdvertManager.ThereAreVideoAdsToShow())
                {
                    this.button.Deactivate(true);
                    
                    if (this.button.UpdateTextButton(DeltaTime, MultiTouchTapArray, this.Location))
                    {
                        return true;
                    }
                }
                else
                {
                    this.button.SetRedActive(false);
                }
            }


            return false;
        }



        public void DrawStaminaBarThing()
        {
            Vector2 loc = this.Location;

            // The scale follows the screen ratio. The button or chunks are placed 79.5 scaled
            // units to the right of Location.
            float thisscale = this.scale * Sengine.ScreenRationReductionMultiplier.Y;

            if(IsAdvert)
            {
                base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, loc, thisscale, this.fAlpha);
                this.button.vLocation = new Vector2(79.5f * Sengine.ScreenRationReductionMultiplier.Y, 0);
                this.button.DrawTextButton(this.Location, false);
            }
            else
            {
                base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, loc, thisscale, this.fAlpha);

                for (int I = 0; I < this.stamminas.Count; ++I)
                {
                    stamminas[I].DrawStaminaChunk(loc + new Vector2(79.5f * Sengine.ScreenRationReductionMultiplier.Y, 0), thisscale);
                }
            }

        }
    }


    /// <summary>
    /// A fixed frame from the HUD sheet, drawn centred on the offset passed in.
    /// </summary>
    class EvolutionIcon: SEngine.GameObject
    {
        public EvolutionIcon()
        {
            this.DrawRect = new Rectangle(363, 610, 32, 37);
            this.SetDrawOriginToCentre();
        }

        public void UpdateEvolutionIcon()
        {

        }


        public void DrawEvolutionIcon(Vector2 Offset)
        {
            this.Draw(AssetContainer.pointspritebatch,
                AssetContainer.HUDSheet,
                Offset);
        }
    }



    class heroAndPortal
    {
        SEngine.GameObject Portal;
        SEngine.GameObject thisHero;
        public bool HeroIsLocked;

        int Frame;
        float FrameTimer;

        /// <summary>
        /// When WasServerTime is false, the hero and portal are blacked out just as for a locked
        /// hero.
        /// </summary>
        public heroAndPortal(Player player, bool WasServerTime)
        {
            this.thisHero = new SEngine.GameObject();
            this.thisHero.DrawRect = HeroData.herodataarray[(int)EventDungeonData.ThisHero].DrawRectangle;
            this.thisHero.SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);
            this.thisHero.scale = 5;



            this.Portal = new SEngine.GameObject();
            this.Portal.DrawRect = new Rectangle(363, 648, 56, 64);
            this.Portal.SetDrawOriginToCentre();
            this.Portal.scale = 4.5f;
            this.Portal.vLocation.X = 20;

            if (player.heroes[(int)EventDungeonData.ThisHero].IsUnlocked == false || WasServerTime == false)
            {
                this.thisHero.SetAllColours(0, 0, 0);
                this.HeroIsLocked = true;
                this.Portal.SetAllColours(0, 0, 0);
            }

            // The hero starts 75 units left of the origin (15 times its scale of 5), while the
            // portal sits at X 20.
            this.thisHero.vLocation = new Vector2(15 * -thisHero.scale, 100);
        }

        public void UpdateHeroAndPortal(float DeltaTime)
        {
            // The frame advances every 0.1 seconds and wraps after 8. The leftover time is kept,
            // but a single call advances at most one frame.
            FrameTimer += DeltaTime;
            if(FrameTimer > 0.1f)
            {
                FrameTimer -= 0.1f;
                ++Frame;
                if(Frame >= 8)
                {
                    Frame = 0;
                }
            }

            // Frames are 57 apart on the sheet, 56 wide plus a 1-unit gap, so frame 3 starts at X
            // 534.
            this.Portal.DrawRect = new Rectangle(
                363 + (Frame * 57), 648, 56, 64);
        }

        public void DrawHeroAndPortal(Vector2 Offset)
        {
            this.Portal.Draw(
                AssetContainer.pointspritebatch, AssetContainer.HUDSheet, Offset,
                this.Portal.scale * Sengine.ScreenRationReductionMultiplier.Y,
                this.Portal.fAlpha);

            // The hero uses the portal's alpha, so fading the portal fades both.
            this.thisHero.Draw(
            AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset,
            this.thisHero.scale * Sengine.ScreenRationReductionMultiplier.Y,
            this.Portal.fAlpha);
        }
    }
}
