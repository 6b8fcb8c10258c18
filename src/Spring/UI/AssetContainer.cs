/*
 * Holds shared, fixed source rectangles on the UI sprite sheet, plus the sheet texture and font
 * that UI drawing code reads through static fields. Each rectangle is (x, y, width, height) in
 * sheet pixels. The two reference fields have no initializer, so they are null until other code
 * assigns them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI
{
    class AssetContainer
    {
        internal static Rectangle WhitePixelRect = new Rectangle(0, 0, 1, 1);
        internal static Rectangle WhiteFrame = new Rectangle(0, 126, 8, 8);
        internal static Rectangle GreenTick = new Rectangle(27, 126, 11, 9);
        internal static Rectangle BlueTick = new Rectangle(39, 126, 11, 9);
        internal static Rectangle RedTick = new Rectangle(51, 126, 11,9);
        /// <summary>
        /// The four 2x2 corner pieces sit inside the 8x8 WhiteFrame at (0,126): the right corners
        /// start at x = 0 + 8 - 2 = 6 and the bottom corners at y = 126 + 8 - 2 = 132.
        /// </summary>
        internal static Rectangle TopLeftDrawRect = new Rectangle(0, 126, 2, 2);
        internal static Rectangle TopRightDrawRect = new Rectangle(6, 126, 2, 2);
        internal static Rectangle BottomLeftDrawRect = new Rectangle(0, 132, 2, 2);
        internal static Rectangle BottomRightDrawRect = new Rectangle(6, 132, 2, 2);

        /// <summary>
        /// The gradient strips are 3 px wide and 1024 px tall, side by side from x = 1009
        /// (grayscale) to x = 1021 + 3 = 1024.
        /// </summary>
        internal static Rectangle BrownGradientDrawRect = new Rectangle(1012, 0, 3, 1024);
        internal static Rectangle BlueGradientDrawRect = new Rectangle(1015, 0, 3, 1024);
        internal static Rectangle GreenGradientDrawRect = new Rectangle(1018, 0, 3, 1024);
        internal static Rectangle RedGradientDrawRect = new Rectangle(1021, 0, 3, 1024);
        internal static Rectangle GrayScaleGradientDrawRect = new Rectangle(1009, 0, 3, 1024);

        internal static Rectangle FacebookIconDrawRect = new Rectangle(66, 4, 32, 32);
        internal static Rectangle GooglePlayIconDrawRect = new Rectangle(0, 4, 32, 32);
        internal static Rectangle IOSGameCenterIconDrawRect = new Rectangle(33, 4, 32, 32);

        internal static Rectangle SelvanexIconDrawRect = new Rectangle(99, 4, 32, 32);
        internal static Rectangle VikingsIconDrawRect = new Rectangle(0, 37, 32, 32);
        internal static Rectangle CampaignClickerIconDrawRect = new Rectangle(33, 37, 32, 32);
        internal static Rectangle FishingIconDrawRect = new Rectangle(66, 37, 32, 32);
        internal static Rectangle TinyDiceDungeonIconDrawRect = new Rectangle(99, 37, 32, 32);

        internal static Rectangle DiscordDrawRect = new Rectangle(4, 153, 60, 61);
        /// <summary>
        /// This 67x70 region at (0,144) encloses the static 60x61 region at (4,153); both end at y
        /// = 214 (144 + 70 and 153 + 61).
        /// </summary>
        internal static Rectangle DiscordAnimatingDrawRect = new Rectangle(0, 144, 67, 70);
        internal static int DiscordAnimationFrames = 5;

        internal static Texture2D SocialSprite;
        internal static SEngine.SpringFont Font;
    }
}
