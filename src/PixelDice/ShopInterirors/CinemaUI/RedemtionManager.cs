/*
 * Runs the cinema stamp-redemption screen: a stamp sheet, a back/OK button and a description box,
 * each moved horizontally by float lerpers. The constructor and GoBackFromDetailView build the
 * sheet, the button and the text system. UpdateRedemtionManaer then reads taps each frame, and a
 * tapped stamp opens a detail view that moves the sheet aside and creates a RedeemItem_ViewManager
 * for the selected slot. StampSheetManager.SeletedID and Game1.CinemaStampsCollected are shared
 * state, and slot N is redeemable only when at least N+1 stamps are held. Update and Draw compute
 * the sheet position the same way, so taps are tested where the sheet is drawn.
 */
using SEngine;
using PixelDice.ShopInterirors.CinemaUI.StampSheet;

namespace PixelDice.ShopInterirors.CinemaUI
{
    class RedemtionManager
    {
        StampSheetManager stampsheetmanager;
        /// <summary>
        /// Horizontal offset for the stamp sheet; the sheet is drawn at this value plus 512, and
        /// the detail viewer at this value plus 1024.
        /// </summary>
        LerpHandler_Float lerperforsheet;
        BackOKButton okbutton;
        LerpHandler_Float buttonlerperforOKButton;
        /// <summary>
        /// Keeps the OK button undrawn; it is set true at construction and cleared in the update
        /// once the button lerper reads exactly 0.
        /// </summary>
        bool HideOKButton;

        RedemtionRewardsSystem redemtionsystem;
        /// <summary>
        /// True while a selected slot's detail viewer is open; while set, further stamp taps and
        /// the OK button's input are ignored.
        /// </summary>
        bool ShowingRedemtionDetail;
        RedeemItem_ViewManager redemtionviewer;

        public RedemtionManager(Player localplayer, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont)
        {
            lerperforsheet = new LerpHandler_Float();
            lerperforsheet.SetLerp(true, 0, 1024, 3);

            
            // Must run after lerperforsheet is created, since it calls SetLerp on it, and before
            // the next line, since buttonlerperforOKButton is created inside it.
            GoBackFromDetailView(localplayer, GameFont);
            buttonlerperforOKButton.SetLerp(true, 0, 1024, 3);
            // Overrides the false set inside GoBackFromDetailView, so the button stays hidden
            // until its lerper first reaches 0.
            HideOKButton = true;
        }

        public void GoBackFromDetailView(Player localplayer,  Microsoft.Xna.Framework.Graphics.SpriteFont GameFont)
        {
            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);
            buttonlerperforOKButton = new LerpHandler_Float();
            HideOKButton = false;

            lerperforsheet.SetLerp(false, 0, 1024, 3);
            stampsheetmanager = new StampSheetManager();
            redemtionsystem = new RedemtionRewardsSystem();
            redemtionsystem.ActivateFreshSCreen(GameFont);
        }
        

        public void UpdateRedemtionManaer(float DeltaTime, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, out bool PressedGoBackFromRedemtionManager, float VerticalExitLerper,  Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Player localplayer, out bool CancelledRedemtionViewer, out bool PlayerHasPressedFinishAcceptingReward)
        {
            PlayerHasPressedFinishAcceptingReward = false;
            bool PressedRevealStamp = false;

            PressedGoBackFromRedemtionManager = false;

            lerperforsheet.UpdateLerpHandler(DeltaTime);
            buttonlerperforOKButton.UpdateLerpHandler(DeltaTime);
            // Back input is read only when the button lerper is exactly 0 and no detail view is
            // open; the back flag is cleared afterwards so the same press is not read twice.
            if (buttonlerperforOKButton.Value == 0 && !ShowingRedemtionDetail)
            {
                HideOKButton = false;
                PressedGoBackFromRedemtionManager = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                if (localplayer.playerinput.BackbuttonPressed)
                {
                    PressedGoBackFromRedemtionManager = true;
                }

                localplayer.playerinput.BackbuttonPressed = false;
            }

            // Uses the same position as DrawRedemtionManager, so taps are tested against where the
            // sheet is drawn.
            bool PressedStamp = stampsheetmanager.UpdateStampSheet(DeltaTime, MultiTouchTapArray, new Microsoft.Xna.Framework.Vector2(lerperforsheet.Value + 512, 300 + VerticalExitLerper));


            redemtionsystem.UpdateRedemtionText(DeltaTime,  MultiTouchTapArray, localplayer);

            
                    if (PressedStamp )
                    {

                        if (!ShowingRedemtionDetail)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            lerperforsheet.SetLerp(false, -1024, 0, 3);


                            ShowingRedemtionDetail = true;

                            bool ButtonAvailbleForPress = false;
                            // Slot N costs N+1 stamps: with SeletedID 4, the viewer's button is
                            // enabled only if at least 5 stamps are collected.
                            if (Game1.CinemaStampsCollected >= StampSheetManager.SeletedID + 1)
                            {
                                ButtonAvailbleForPress = true;
                            }
                    redemtionviewer = new RedeemItem_ViewManager(localplayer, ButtonAvailbleForPress);
                            redemtionsystem.SetToRedemtionView(GameFont, StampSheetManager.SeletedID);
                        } 
                    }

                
            


            // Out parameters must be assigned on every path; the viewer overwrites this value when
            // a detail view is open.
            CancelledRedemtionViewer = false; 

            if (ShowingRedemtionDetail)
            {
                redemtionviewer.UpdateRedemtionViewer(MultiTouchTapArray, DeltaTime, out CancelledRedemtionViewer, out PressedRevealStamp, localplayer, out PlayerHasPressedFinishAcceptingReward);
                if (CancelledRedemtionViewer)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);

                    redemtionviewer.Deactivate();
                }
                
                // The detail view closes only once the viewer is inactive and the sheet offset is
                // back to exactly 0, so the sheet finishes moving first.
                if (!redemtionviewer.IsActive && lerperforsheet.Value == 0)
                {
                    ShowingRedemtionDetail = false;
                }

                if (PressedRevealStamp)
                {
                    redemtionsystem.RedeemedStamps();
                }


            }

        }

        /// <summary>
        /// Gives both the button lerper and the sheet lerper the same arguments, so the two move
        /// together.
        /// </summary>
        public void ReturnToCinemaView()
        {
            buttonlerperforOKButton.SetLerp(false, 1024, 0, 3);
            lerperforsheet.SetLerp(false, 1024, 0, 3);
        }

        public void DrawRedemtionManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatchtoplayer, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, float VerticalExitLerper, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, float VerticalExitLerperValue, bool  Exiting)
        {
            stampsheetmanager.DrawStampSheet(new Microsoft.Xna.Framework.Vector2(lerperforsheet.Value + 512, 300 + VerticalExitLerper), pointspritebatchtoplayer, SpriteSheet, HUDSheet);

            if (!HideOKButton)
            {

                float HoritzontalLerper = buttonlerperforOKButton.Value;

                if (ShowingRedemtionDetail)
                {
                    HoritzontalLerper += lerperforsheet.Value;//default view = 0, back from detail = -1024;
                }

                okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Microsoft.Xna.Framework.Vector2(HoritzontalLerper, VerticalExitLerper));
            }
            redemtionsystem.DrawRedemtionText(pointspritebatchtoplayer, GameFont, new Microsoft.Xna.Framework.Vector2(buttonlerperforOKButton.Value, VerticalExitLerper), HUDSheet, Exiting);

            if (ShowingRedemtionDetail)
            {
                
                // The viewer's offset is the sheet's plus 1024: with the sheet lerper at -1024,
                // the viewer sits at 0 and the sheet's centre at -512.
                redemtionviewer.DrawRedemotionViewer(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet, lerperforsheet.Value + 1024 ,VerticalExitLerperValue);
            }
            else
            {
                // Outside the detail view, shows a localized label followed by the collected stamp
                // count, moving with the button lerper.
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(2657) + Game1.CinemaStampsCollected, 3, new Microsoft.Xna.Framework.Vector2(buttonlerperforOKButton.Value, VerticalExitLerper) + new Microsoft.Xna.Framework.Vector2(512, 490), Microsoft.Xna.Framework.Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtoplayer, true, true);
            }

           
        }
    }
}
