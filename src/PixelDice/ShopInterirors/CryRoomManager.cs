/*
 * Runs the cryo building interior: a clerk text box, an exit button, and a green activate button
 * that slides a MonsterSwapManager in from the right. cryomanagerviewlerper carries that slide.
 * Shop elements are drawn at its value and the swap manager at value + 1024, so at -1024 the
 * manager fills the view. ViewingCryoManager decides which side takes input. UpdateCryRoomManager
 * returns true only on a frame where the player leaves from the shop side.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace PixelDice.ShopInterirors
{
    class CryRoomManager
    {
        ShopTextBox shopinfobox;
        public BackOKButton okbutton;
        LerpHandler_Float ExitLerper;
        CryoBuilding.MonsterSwapManager monsterswapmanager;

        public BackOKButton CryoActivateButton;
        bool ViewingCryoManager;
        LerpHandler_Float cryomanagerviewlerper;

        public CryRoomManager(SpriteFont GameFont, Player localplayer,int SelectedLocalPlayerID)
        {
            string storestring = SEngine.Localization.Localization.GetText(2244);
            shopinfobox = new ShopTextBox(GameFont, storestring, false);
            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);
            okbutton.Back_OKButton.SetButtonType(true);

            ExitLerper = new LerpHandler_Float();
            monsterswapmanager = new CryoBuilding.MonsterSwapManager(localplayer, SelectedLocalPlayerID);
            

            CryoActivateButton = new BackOKButton(localplayer);
            CryoActivateButton.BackOKButtonForOK(localplayer);
            CryoActivateButton.Back_OKButton.SetToGreen();
            CryoActivateButton.Back_OKButton.SetButtonText(true, SEngine.Localization.Localization.GetText(2258), SEngine.Localization.Localization.GetText(2259));

            ViewingCryoManager = false;
            cryomanagerviewlerper = new LerpHandler_Float();

        }
        public bool UpdateCryRoomManager(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer, int SelectedLocalPlayerID, SpriteFont GameFont, Game1 Game1Instance)
        {
            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
            bool ReturnValue;

            // The activate button is updated only while the view lerper is above -100, near the
            // shop position. Once the manager has slid in, the button gets no input.
            if (cryomanagerviewlerper.Value > -100)
            {
                bool ShowSwapMonsterManagement = false;
                ShowSwapMonsterManagement = CryoActivateButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                // Opening is refused while exiting or while already open. The existing swap
                // manager is reset rather than rebuilt, so one instance serves every visit.
                if (ShowSwapMonsterManagement && !Exiting && !ViewingCryoManager)
                {

                    ViewingCryoManager = true;
                    cryomanagerviewlerper.SetLerp(false, -1024, 0, 3);
                    monsterswapmanager.Reset();
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                }
            }
            cryomanagerviewlerper.UpdateLerpHandler(DeltaTime);
            if (ViewingCryoManager)
            {
                bool ExitMonsterManagement = monsterswapmanager.UpdateMonsterSwapManager(SelectedLocalPlayerID,MultiTouchTapArray, DeltaTime, cryomanagerviewlerper.Value + 1024f, localplayer, GameFont, Game1Instance);

                if (ExitMonsterManagement)
                {
                    // Checking the target keeps the slide back and the cancel sound from
                    // restarting on each frame that the exit result stays true.
                    if (cryomanagerviewlerper.TargetValue != 0)
                    {
                        cryomanagerviewlerper.SetLerp(false, 0, 0, 3);
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    }
                }

                // Control returns to the shop only once the slide back has reached 0.
                if (cryomanagerviewlerper.TargetValue == 0 && cryomanagerviewlerper.Value == 0)
                {
                    ViewingCryoManager = false;
                }
            }

            ReturnValue = false;
            // The exit button and back press are handled only on the shop side. While the swap
            // manager is open, a back press is not cleared here. Unlike the costume store,
            // purchase overlays do not cancel this exit.
            if (!ViewingCryoManager)
            {
                ReturnValue = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
                if (localplayer.playerinput.BackbuttonPressed)
                {
                    ReturnValue = true;
                    localplayer.playerinput.BackbuttonPressed = false;
                }
                if (Exiting)
                {
                    ReturnValue = false;
                }
            }


            if (ReturnValue)
            {
                ExitLerper.SetLerp(false, -512, 0, 3);
            }


            ExitLerper.UpdateLerpHandler(DeltaTime);

            return ReturnValue;

        }
        public void DrawCryRoomManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet, int SelectedHeroID,Player localplayer,SpriteBatch BlendBatch)
        {
            if (ViewingCryoManager)
            {
                monsterswapmanager.DrawMonsterSwapManager(pointspritebatchtoplayer, SpriteSheet, GameFont, localplayer, SelectedHeroID, cryomanagerviewlerper.Value + 1024f, HUDSheet, BlendBatch);
            }

            
            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(cryomanagerviewlerper.Value, VerticalOffset), HUDSheet);
            // The activate and exit buttons take ExitLerper with opposite signs, so they slide
            // apart as the shop closes.
            CryoActivateButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(-ExitLerper.Value + cryomanagerviewlerper.Value, 0));
            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(ExitLerper.Value + cryomanagerviewlerper.Value, 0));

        }
    }

}
