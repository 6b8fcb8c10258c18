/*
 * Holds the shared content manager, textures, fonts and sprite batches as static fields for the
 * rest of the game. LoadAssets must run first, because it stores the content manager that
 * LoadAssetsDuringSplash reuses. That second call loads the dungeon, HUD and social textures and
 * then sets up the Spring UI.
 */
using PixelDice.SpringUI;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice
{
    class AssetContainer
    {
        internal static ContentManager contentmanager;
        internal static Texture2D SpriteSheet;

        internal static SpriteFont GameFont;

        internal static Texture2D OverWorldSheet;
		internal static Texture2D DungeonTiles;
		internal static Texture2D HUDSheet;
		internal static Texture2D TowerSheet;

        public static SpriteBatch spritebatchtoplayer;

        public static SpriteBatch pointspritebatch;
        public static SpriteBatch pointspritebatchtoplayer;
        public static SpriteBatch blendbatch;

        public static SpriteBatch pointspritebacthHUDlayer;
        public static SpriteBatch pointblendbatch;

		internal static Texture2D SocialUI;

		internal static SpringFont springFont;

		internal static bool[] LoadedFonts;

		internal static bool IsLoadingLanguageFont;

        /// <summary>
        /// Keeping the manager in a static field lets later loads share it, and a ContentManager
        /// returns its cached instance when the same asset name is loaded again.
        /// </summary>
        internal static void LoadAssets(ContentManager _contentmanager)
        {
			contentmanager = _contentmanager;
            SpriteSheet = contentmanager.Load<Texture2D>("SpriteSheet");
            TowerSheet = contentmanager.Load<Texture2D>("Tower");
            OverWorldSheet = contentmanager.Load<Texture2D>("Overworld");
        }

        internal static void LoadAssetsDuringSplash()
        {
            DungeonTiles = contentmanager.Load<Texture2D>("DungeonTiles");
            HUDSheet = contentmanager.Load<Texture2D>("HUDSheet");
			SocialUI = contentmanager.Load<Texture2D>("SocialUI");

			SetUpSpringUI.SetUp();
        }
    }
}
