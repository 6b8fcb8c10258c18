/*
 * Builds and runs a screen that combines a hero portrait with the miner, a dice-smashing info
 * panel and a cancel button. SetUpDiceSmasherIAPRoom creates every part. It must run before the
 * update and draw methods, which use those parts without null checks. The update method ticks the
 * portraits and the info panel each frame and returns the cancel button's hit result.
 */
using PixelDice.GenericUI;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.DiceSmasher_IAP
{
    class DiceSmasherIAPController
    {
        ShopLerper lerper;
        DiceMiner_InfoScreen dicesmashinfo;
        MonsterHunter_CharacterPortraitManager portraits;
        public static bool CameFromDiceBuilder = false;
        SmashUncutDiceButton uncutDiceButton;
        DiceSmasherCancelButton cancelbutton;
        public void SetUpDiceSmasherIAPRoom(SpriteFont GameFont, Player localplayer, int selectedHeroID)
        {
            lerper = new ShopLerper();
            lerper.SetUp();
            uncutDiceButton = new SmashUncutDiceButton();
            uncutDiceButton.SetUpSmashDIceButton();
            uncutDiceButton.SetForIAP();
            dicesmashinfo = new DiceMiner_InfoScreen();
            dicesmashinfo.SetUpDiceMinerSmashScreen(GameFont, localplayer);
            cancelbutton = new DiceSmasherCancelButton();
            cancelbutton.SetUpBackButton(localplayer);

            portraits = new MonsterHunter_CharacterPortraitManager();
            // selectedHeroID indexes localplayer.heroes directly, so it has to be a valid index
            // into that collection.
            portraits.SetUpMonsterHunterPortraits(localplayer.heroes[selectedHeroID], false, 620f);
            portraits.SetUpMiner();
        }
        /// <summary>
        /// Returns true when the cancel button is pressed.
        /// </summary>
        public bool UpdateCharactersIAPScreen(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            portraits.UpdateMonsterHunterPortraits(DeltaTime);
            dicesmashinfo.UpdateMinerInfo(DeltaTime, MultiTouchTapArray);
            bool Hit = cancelbutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);
            return Hit;
        }
        public void DrawIAPSCreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont)
        {
            portraits.DrawMonsterHunterPortrait(pointspritebatch, SpriteSheet, Vector2.Zero);
            // Only the info panel follows the shop lerper's offset; the portraits and the cancel
            // button draw at fixed positions.
            dicesmashinfo.DrawMinerInfo(GameFont, pointspritebatch, HUDSheet, new Vector2(lerper.lerpoffsetmanager.Offset.X, lerper.lerpoffsetmanager.Offset.Y));
            cancelbutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);
        }
    }
}
