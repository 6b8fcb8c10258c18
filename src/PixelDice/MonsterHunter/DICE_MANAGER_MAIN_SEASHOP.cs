/*
 * Runs the hunting shop's buy view, made of a box picker, a monster preview, a text box, a
 * purchase panel, a mini status bar and a cancel button, all updated and drawn each frame with one
 * shared horizontal slide offset. The constructor fills the box data array, then builds the picker
 * and runs SetUpNewMonsterBox. SetUpNewMonsterBox reads the picked page and refreshes the preview,
 * text and price, and it must have run before any update or draw. UpdateHuntingBuyManager reports
 * leaving through its return value and starting a hunt through BeginHunt.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


using Spring;


namespace PixelDice.MonsterHunter
{
    /// <summary>
    /// Wraps one back button and turns either its tap or the hardware back key into a single
    /// go-back flag, which is suppressed while the screen is sliding.
    /// </summary>
    class ConfirmCancelHuntButton
    {
        private BackOKButton CancelHuntButton;
        private LerpHandler_Float BuyLerper;
        private LerpHandler_Float CancelLeper;

        public ConfirmCancelHuntButton(  Player localplayer)

        {
            CancelHuntButton = new BackOKButton(localplayer);
            CancelHuntButton.Back_OKButton.SetButtonType(true);
            BuyLerper = new LerpHandler_Float();
            CancelLeper = new LerpHandler_Float();
        }

        public void UpdatePurchaseCancelButtons( Vector2[] MultiTouchTapArray, float DeltaTime, float OffsetX, out bool GoBack, Player localplayer)
        {
            GoBack = CancelHuntButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            // The hardware back key only counts while the button's X position is positive.
            if (localplayer.playerinput.BackbuttonPressed)
            {
                if (CancelHuntButton != null && CancelHuntButton.Back_OKButton.vLocation.X > 0)
                {
                    GoBack = true;
                }
            }
            // Any slide offset over 10 in either direction cancels the result, so a tap made while
            // the view is moving sideways (for example OffsetX = -12) never leaves the screen.
            if (Math.Abs(OffsetX) > 10)
            {
                GoBack = false;
            }
        }

        public void DrawPurchaseCancelButtons( SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, float OffsetX)
        {
            // The button is shifted by the lerper value plus the shared slide offset.
            CancelHuntButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(CancelLeper.Value + OffsetX, 0));
        }
    }

    class HuntingScreenBuyViewManager
    {
        MonsterHunterSubScreenTextBoxManager HuntTextBox;

        ConfirmCancelHuntButton BackToMainScreenButton;

        MenuStatusBar_MiniStatusBar minstatusbar;
        /// <summary>
        /// Seconds counted up before the mini status bar starts updating; see
        /// UpdateHuntingBuyManager.
        /// </summary>
        float DelaForMiniStatusBar;

        MonsterBoxDisplayHandler MonsterBoxDisplayHandler;

        TweakButton tweakbutton;
        public int MonsterBoxPage;

        public PurchaseInfo purchaseinfo;

        /// <summary>
        /// Set from outside to make the next update rebuild the current box as if the picker had
        /// changed; it is cleared after that one rebuild.
        /// </summary>
        internal static  bool  ForceSetUpNewElements;

        public int Cost;
        public HuntingScreenBuyViewManager(SpriteFont GameFont,  Player localplayer)
        {
            // The array is filled first because the picker title, cost and preview below all index
            // it by MonsterBoxPage, which is still 0 here.
            MonsterBoxDataArrayHolder.SetUpArray();
            SetUpNewElements(GameFont, localplayer);

            BackToMainScreenButton = new ConfirmCancelHuntButton(localplayer);

            tweakbutton = new TweakButton(new Vector2(311, 60), new Vector2(420, 4));
            // The picker spans 0 to NumberOfBoxes - 1 in steps of 1, so each step moves exactly
            // one box.
            tweakbutton.mMaxLimit = MonsterHunterBoxContentsArray.NumberOfBoxes - 1;
            tweakbutton.mMinLimit = 0;
            tweakbutton.mStepValue = 1;
            tweakbutton.mCurrentValue = MonsterBoxPage;
            tweakbutton.SetTitle(MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].boxname);
            tweakbutton.SetCyclicflag(true);

            MonsterBoxDisplayHandler = new MonsterBoxDisplayHandler(MonsterBoxPage , localplayer);
            
            purchaseinfo = new PurchaseInfo();

             Cost = GameBalancing_MonsterHunterPriceTeirs.GetUncutDiceCostFromMonsterHunterProiceTeir(  MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].CostTeir);

            purchaseinfo.SetNewPurchase(MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].CostTeir, localplayer,   Cost);
            // Creates HuntTextBox and sets the preview and purchase panel from the picker's value;
            // update and draw both use HuntTextBox, which is only created there.
            SetUpNewMonsterBox(localplayer, GameFont);
            
        }

        /// <summary>
        /// Rebuilds the preview for the current page and makes a fresh mini status bar whose delay
        /// restarts at zero.
        /// </summary>
        public void SetUpNewElements(SpriteFont GameFont,  Player localplayer)
        {

            MonsterBoxDisplayHandler = new MonsterBoxDisplayHandler(MonsterBoxPage, localplayer);
        


            minstatusbar = new MenuStatusBar_MiniStatusBar();
            minstatusbar.SetUpNewMiniStatusBar(true, false, false);
           
            DelaForMiniStatusBar = 0.0f; ;
        }

        public void ExitBackToMain()
        {
            minstatusbar.LerpOffScreen();
        }

        

        /// <summary>
        /// Per-frame update. It returns true when the player asked to go back, and BeginHunt comes
        /// from the purchase panel's update.
        /// </summary>
        public  bool  UpdateHuntingBuyManager(float DeltaTime, SpriteFont GameFont, Vector2[] MultiTouchTapArray, float XOffset, Vector2[] MultTouchTouchLocations,  Player localplayer,out bool BeginHunt)
        {
            BeginHunt = false;

            HuntTextBox.UpdateMonsterTextBox(DeltaTime, MultiTouchTapArray, localplayer);
            bool GoBack = false;
            BackToMainScreenButton.UpdatePurchaseCancelButtons( MultiTouchTapArray, DeltaTime, XOffset, out GoBack, localplayer);

            // The status bar waits until 0.4 seconds have built up, which is about 24 frames at 60
            // frames per second; the frame that crosses the limit still only adds time, and
            // updating starts on the next one.
            if (DelaForMiniStatusBar < 0.4f)
            {
                DelaForMiniStatusBar += DeltaTime;
            }
            else
            {
                minstatusbar.UpdateMenuStatusBar(DeltaTime);
            }

            MonsterBoxDisplayHandler.UpdateMonsterBoxDisplayHandler(DeltaTime);
            TweakButton.BUTTON_TYPE ThisButton;
            ThisButton = tweakbutton.UpdateOption(DeltaTime, MultTouchTouchLocations, new Vector2(XOffset, 0));
            // A left or right step on the picker, or the forced flag, rebuilds the box for the new
            // page.
            if (ThisButton == TweakButton.BUTTON_TYPE.LEFT || ThisButton == TweakButton.BUTTON_TYPE.RIGHT || ForceSetUpNewElements)
            {
                SetUpNewMonsterBox(localplayer, GameFont);
                if (ForceSetUpNewElements)
                {
                    ForceSetUpNewElements = false;
                }
            }

             BeginHunt = purchaseinfo.UpdatePurchaseInfo(DeltaTime, MultiTouchTapArray, localplayer, GameFont);


            return GoBack;
        }

        public void BeginMonterreval()
        {
            minstatusbar.LerpOffScreen();
        }

        /// <summary>
        /// Reads the picker's current value into MonsterBoxPage and refreshes the title, preview,
        /// text box and purchase panel for that box. In weekly monster mode the title is left
        /// alone, and tier 2 replaces the box's own tier for the cost and for the text box class.
        /// </summary>
        private void SetUpNewMonsterBox(  Player localplayer, SpriteFont GameFont)
        {
            MonsterBoxPage = (int)tweakbutton.GetCurrentValue();
            if (Game1.overlaymode != OverlayMode.WeeklyMonster)
            {
                tweakbutton.SetTitle(MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].boxname);
            }
            MonsterBoxDisplayHandler.SetUpNewPage(MonsterBoxPage, localplayer);

            int CostFromPriceTeir = GameBalancing_MonsterHunterPriceTeirs.GetUncutDiceCostFromMonsterHunterProiceTeir(  MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].CostTeir);
            if (Game1.overlaymode == OverlayMode.WeeklyMonster)
            {
                CostFromPriceTeir = GameBalancing_MonsterHunterPriceTeirs.GetUncutDiceCostFromMonsterHunterProiceTeir(2);
            }

            // The text box is made once and reused; later calls only reset its contents.
            if (HuntTextBox == null)
            {
                HuntTextBox = new MonsterHunterSubScreenTextBoxManager(false, GameFont, true);
            }


            int class2use = MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].CostTeir; 
            if (Game1.overlaymode == OverlayMode.WeeklyMonster)
            {
                class2use = 2;
            }

            HuntTextBox.SetFornewPurchase(CostFromPriceTeir, localplayer, GameFont, class2use);


             purchaseinfo.SetNewPurchase(MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].CostTeir, localplayer, CostFromPriceTeir);
        }

        public void DrawHuntingBuyManager(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, float XOffset, Texture2D HUDSheet,Player localplayer)
        {

            HuntTextBox.DrawMonsterTextBox(GameFont, pointspritebatchtoplayer, HUDSheet, XOffset);
            BackToMainScreenButton.DrawPurchaseCancelButtons(pointspritebatchtoplayer, SpriteSheet, GameFont, XOffset);
            minstatusbar.DrawMiniStatusBar(pointspritebatchtoplayer, HUDSheet, SpriteSheet, GameFont, localplayer);
            MonsterBoxDisplayHandler.DrawMonsterBoxDisplayHandler(pointspritebatchtoplayer, SpriteSheet, XOffset);

            // The picker is not drawn in weekly monster mode, and SetUpNewMonsterBox does not set
            // its title in that mode either.
            if (Game1.overlaymode != OverlayMode.WeeklyMonster)
            {
                tweakbutton.DrawTweakButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(XOffset, 0));
            }
            purchaseinfo.DrawPurchaseInfo(pointspritebatchtoplayer, XOffset, SpriteSheet, GameFont);
        }
    }
}
