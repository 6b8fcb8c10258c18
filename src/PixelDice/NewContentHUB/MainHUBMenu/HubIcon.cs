/*
 * Draws and updates one large square tile of the hub menu, either the event dungeon entry or the
 * evolution entry, chosen by HUBIconType. The tile slides in vertically by its lerp value times
 * 768, and the evolution tile's lerp starts 0.15 later. Taps are only tested once the lerp value
 * reaches exactly 0. The event tile owns a HeroEnterInfo: its Locked flag blocks the tap with a
 * wrong-button sound, and a valid tap writes the event hero into SelectedLocalPlayerID.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice.NewContentHUB.MainHUBMenu
{
    class HubIcon : SEngine.GameObject
    {
        SEngine.LerpHandler_Float lerper;
        HeroEnterInfo heroinfo;
        EvolutionIcon evoicon;

        string Text;

        GameObject PaleBlue;

        public HubIcon(HUBIconType HUBIcontype,Player player)
        {
            switch (HUBIcontype)
            {
                case (HUBIconType.DailyDungeons):
                    heroinfo = new HeroEnterInfo(player);
                    DrawRect = Game1.WhitePixelRect;
                    Text = "Event Dungeon";
                    break;
                case (HUBIconType.Evolution):
                    evoicon = new EvolutionIcon();
                    evoicon.scale = 5f;
                    DrawRect = Game1.WhitePixelRect;
                    Text = "Evolution";
                    break;
            }
            lerper = new SEngine.LerpHandler_Float();
            lerper.SetLerp(true, -1, 0, 3f, false);

            if(HUBIcontype == HUBIconType.Evolution)
            {
                lerper.SetDelay(0.15f);
            }

            SetDrawOriginToCentre();
            scale = 100;
            SetAllColours(FramedButton.MainButtonColourBlue.X, FramedButton.MainButtonColourBlue.Y, FramedButton.MainButtonColourBlue.Z);

            // The tile is the white pixel scaled to 360 units and tinted main blue. PaleBlue only
            // carries the border colour.
            scale = 360;

            PaleBlue = new GameObject();
            PaleBlue.SetAllColours(FramedButton.MainButtonColourPaleBlue.X, FramedButton.MainButtonColourPaleBlue.Y, FramedButton.MainButtonColourPaleBlue.Z);
        }

        public bool UpdateHubIcon(float DeltaTime, Player player, Vector2[] MultiTouchTapArray, ref int SelectedLocalPlayerID)
        {
            if (heroinfo != null)
            {
                heroinfo.UpdateHeroEnterInfo(DeltaTime, player);
            }

            lerper.UpdateLerpHandler(DeltaTime);

            bool ClickedThis = false;

            // Only the first touch point is checked, and only when its X is above zero.
            if(MultiTouchTapArray[0].X > 0)
            {
                if (lerper.Value == 0)
                {
                    // The hit box is the 1x1 rect times scale, so 360 wide. Its height is also
                    // multiplied by the vertical screen ratio.
                    ClickedThis = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y, MultiTouchTapArray[0]);
                }
            }
            
            // A tap on a locked event tile is cancelled before returning, so the caller never sees
            // it.
            if(ClickedThis == true && heroinfo != null && heroinfo.Locked == true)
            {
                ClickedThis = false;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Wrong);
            }
            else if(ClickedThis == true && heroinfo != null)
            {
                // The event hero is handed back through the ref parameter. The evolution tile
                // leaves it untouched.
                SelectedLocalPlayerID = (int)EventDungeonData.ThisHero;
            }

            return ClickedThis;
        }

        public void DrawHubIcon(Player localplayer)
        {
            Vector2 ExtraOffset = new Vector2(0,lerper.Value * 768);
            // Two passes build the bordered tile: pale blue at full scale behind, then main blue
            // at scale minus 7 on top. That leaves a 3.5-unit border each side.
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, vLocation + ExtraOffset, scale, 0f, true, DrawRect, 1f, PaleBlue.GetColour());
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, ExtraOffset, scale - 7, 1f);

            ExtraOffset += vLocation;

            // The label sits 150 units above the tile centre, scaled by the vertical screen ratio.
            // The child content gets the same slide offset so it moves with the tile.
            SEngine.TextFunctions.DrawJustifiedText(Text, 3f, ExtraOffset + new Vector2(0, -150 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);

            if (heroinfo != null)
            {
                heroinfo.DrawHeroEnterInfo(new Vector2(0,lerper.Value * 768) + vLocation,localplayer);
            }
            if(evoicon != null)
            {
                evoicon.DrawEvolutionIcon(new Vector2(0, lerper.Value * 768) + vLocation);
            }
        }
    }
}
