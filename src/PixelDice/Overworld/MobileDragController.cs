/*
 * Keeps the town view's vertical scroll in the static WorldMapOffsetDrag, feeding each frame's
 * vertical drag through SpringDrag between the bounds Min and Max.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Overworld
{
    class MobileDragController

    {
        internal static Vector2 WorldMapOffsetDrag = Vector2.Zero;
        float Max; float Min; float BounceWidth;
        internal static float TownDefaultVerticalOffset = -100;
        public MobileDragController()
        {
            BounceWidth = 100;
            Max = -BounceWidth;
            // Max is -100 and Min is -550 scaled by the vertical screen ratio. The offset starts
            // at TownDefaultVerticalOffset, -100, which equals Max.
            Min = -550 * Game1.ScreenRatioUpwardsMultiplier.Y;
            WorldMapOffsetDrag = new Vector2(0, TownDefaultVerticalOffset);
        }
        public void UpdateMobileDrag(bool DragActive, Vector2 DragVectorThisFrame)
        {
            // During the scroll-to-house tutorial step only drags with a non-positive Y count. The
            // build-house step or an active quest reward freezes scrolling completely.
            if (Game1.tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse) { if (DragVectorThisFrame.Y > 0) { DragVectorThisFrame.Y = 0; } }
            if (Game1.tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse || OverWorldQuestRewardsManager.OverWorldQuestRewardActive) { DragVectorThisFrame = Vector2.Zero; }
            // While the map is sliding toward 1024, drags apply only once the slide has passed
            // 1000; at any other target they always apply.
            if (WorldMapHorizontalLocationManager.lerper.TargetValue == 1024)
            {
                if (WorldMapHorizontalLocationManager.lerper.Value >= 1000)
                {
                    WorldMapOffsetDrag.Y += SpringDrag.UpdateSpringyDrag(DragActive, DragVectorThisFrame.Y, 100, Min * Game1.ScreenRatioUpwardsMultiplier.Y, Max, WorldMapOffsetDrag.Y, true);
                }
            }
            else { WorldMapOffsetDrag.Y += SpringDrag.UpdateSpringyDrag(DragActive, DragVectorThisFrame.Y, 100, Min * Game1.ScreenRatioUpwardsMultiplier.Y, Max, WorldMapOffsetDrag.Y, true); }
        }
    }
}
