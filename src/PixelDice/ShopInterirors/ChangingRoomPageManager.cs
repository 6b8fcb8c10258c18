/*
 * Shows the changing room, where a hero's costumes appear as a row of tappable icons, and also
 * runs the cosplay hall screen and picks the costume store clerk's lines.
 * ClothingSelectionUIHandler owns a ClothingSelectionGrid of ClothingIcon tiles. A tap on an
 * owned, unselected tile writes the new skin into the Hero at once and starts a CostumeScreen
 * slide. That slide runs over later frames, asks the portrait manager to swap portraits midway,
 * and clears the pending selection once it has slid away. CosplayUIManager and CostumeInfo read
 * static game state (a CosplayInfo flag, Player.CostumesPurchased) to decide what to show.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


using PixelDice.Overworld;
using PixelDice.AdPlayer;



using PixelDice.Costumes;

namespace PixelDice.ShopInterirors
{
    /// <summary>
    /// One tile in the costume grid: a stretched white-pixel background plus a CostimeIcon, with
    /// Purchased and Selected read by the grid on every update.
    /// </summary>
    class ClothingIcon : GameObject
    {
        PixelDice.ShopInterirors.CosplayCostumeStore.CostimeIcon costumeicon;
        public bool Purchased;
        public bool Selected;
        public ClothingIcon(int TemplateArrayIndex, int Skin, Vector2 Location)   
        {
            Selected = false;
            // Ownership comes from the static Player.CostumesPurchased array, at the slot
            // CostmeData computes from template and skin; that slot must fall inside the array.
            Purchased = Player.CostumesPurchased[CostmeData.GetintArrayForCostume(TemplateArrayIndex,Skin)];
            // Skin 0 is treated as owned whatever the array holds.
            if (Skin == 0)
            {
                Purchased = true;
            }
                
            // The inner icon is built at Vector2.Zero; where it is drawn comes from the location
            // passed to DrawCostumeIcon.
            costumeicon = new PixelDice.ShopInterirors.CosplayCostumeStore.CostimeIcon(TemplateArrayIndex, Skin, false, Vector2.Zero);

            // Moves the stored location down by the current scaled origin height, then puts the
            // origin on the bottom edge of the frame, so the figure is anchored at its bottom
            // edge.
            costumeicon.vLocation.Y += costumeicon.DrawOrigin.Y * costumeicon.scale;
            costumeicon.DrawOrigin.Y = costumeicon.DrawRect.Height;

            if (!Purchased)
            {
                // Unowned costumes are drawn blacked out.
                costumeicon.SetToBlack();
            }
            // The tile background is a one-pixel white region, stretched to size at draw time and
            // centred on Location.
            DrawRect = Game1.WhitePixelRect;
            SetDrawOriginToCentre();
            vLocation = Location;
            SetAlpha(false, 0.1f, 0.1f, 0f);
        }
        /// <summary>
        /// Returns true once any tap hits this tile; entries with negative X are skipped, and after
        /// the first hit no further taps are tested.
        /// </summary>
        public bool UpdateClothingIcon(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool IsPressed = false;
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {

                if (MultiTouchTapArray[i].X >= 0 && !IsPressed)
                {
                    IsPressed = MathStuff.CheckPointCollision(true, vLocation, 1, 190, 220, MultiTouchTapArray[i]);
                }

            }
            return IsPressed;
        }
        /// <summary>
        /// Layers are painted in order, each over the last: the selection highlight, the background
        /// tile, the costume, then localized text only for unowned skins. Sizes are multiplied by
        /// the grid's scaleMultiplier and stretched vertically by
        /// Game1.ScreenRatioUpwardsMultiplier.Y.
        /// </summary>
        public void DrawClothingIcon(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont, float scaleMultiplier)
        {
            if (Selected)
            {
                // The highlight flashes because its alpha is
                // CharacterSelect.FastFlashingLessExtreme.fRed scaled to 30%.
                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, new Vector2(150, 150 * Game1.ScreenRatioUpwardsMultiplier.Y) * scaleMultiplier, 0f, true, DrawRect, CharacterSelect.FastFlashingLessExtreme.fRed * 0.3f, Color.CornflowerBlue);
            }
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, new Vector2(160, 160 * Game1.ScreenRatioUpwardsMultiplier.Y) * scaleMultiplier, 0f, true, DrawRect, fAlpha, GetColour());

            costumeicon.DrawCostumeIcon(vLocation + Offset, pointspritebatch, SpriteSheet);

            if (!Purchased)
            {

                SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1767), 3, vLocation + Offset, Color.White, 0.3f, GameFont, pointspritebatch, true);

            }
        }
    }
    /// <summary>
    /// Lays out one ClothingIcon per costume of a hero in a single horizontal row and keeps at most
    /// one of them selected.
    /// </summary>
    class ClothingSelectionGrid
    {

        ClothingIcon[] clothingIcons;
        ClothingIcon SelectedIcon;
        float scaleMultiplier = 1; //SCALE THIS UP AN DOWN RELATIVE TO THE SCREEN SIZE
        public ClothingSelectionGrid(Hero hero)
        {
            // The count includes the default skin, so index i in this array is also skin number i.
            clothingIcons = new ClothingIcon[CostmeData.GetNumberOfCostumesForThisHeroIncludingDefault(hero.TemplateCharacterArrayIndexID)];

            // 896 / (Length + 1) is integer division, so the spacing is truncated before it
            // becomes a float. For 3 costumes: Space = 224, scaleMultiplier = 224 / 179 ≈ 1.25,
            // and icons sit at x ≈ 320, 544, 768 with y = 300. For 2 costumes: 896 / 3 = 298.
            float Space = 896 / (clothingIcons.Length + 1);
            scaleMultiplier = Space / 179f;

            for (int i = 0; i < clothingIcons.Length; i++)
            {
                clothingIcons[i] = new ClothingIcon(hero.TemplateCharacterArrayIndexID, i,
                   new Vector2(256 * scaleMultiplier + (Space) * i, 300));



            }
            // The hero's current skin starts highlighted; skin_Appearance must be a valid index
            // into the row.
            clothingIcons[hero.skin_Appearance].Selected = true;

        }
        /// <summary>
        /// return -1 if nothing pressed
        /// </summary>
        /// <param name="MultiTouchTapArray"></param>
        /// <param name="DeltaTime"></param>
        /// <returns></returns>
        public int UpdateClothingSelectionGrid(Vector2[] MultiTouchTapArray, float DeltaTime)
        {

            // The first icon hit ends the scan even when it cannot be chosen. A tap on an unowned
            // or already selected icon therefore returns -1 and leaves the selection unchanged.
            int DidPress = -1;
            bool PressFound = false;

            for (int i = 0; i < clothingIcons.Length; i++)
            {

                if (!PressFound)
                {
                    PressFound = clothingIcons[i].UpdateClothingIcon(MultiTouchTapArray, DeltaTime);
                    if (PressFound && clothingIcons[i].Purchased && !clothingIcons[i].Selected)
                    {
                        // Every flag is cleared before the new one is set, so exactly one icon
                        // stays selected.
                        for (int j = 0; j < clothingIcons.Length; j++)
                        {
                            clothingIcons[j].Selected = false;
                        }
                        clothingIcons[i].Selected = true;
                        DidPress = i;
                    }

                }




            }


            return DidPress;
        }
        /// <summary>
        /// Every icon uses the shared scaleMultiplier computed in the constructor.
        /// </summary>
        public void DrawClothingSelectionGrid(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
        {
            for (int i = 0; i < clothingIcons.Length; i++)
            {
                clothingIcons[i].DrawClothingIcon(pointspritebatch, SpriteSheet, Offset, GameFont,scaleMultiplier);
            }
        }





    }
    /// <summary>
    /// Runs the changing room: forwards taps to the grid, applies a chosen skin to the hero, plays
    /// the CostumeScreen transition and reports when the OK button asks to leave.
    /// </summary>
    class ClothingSelectionUIHandler
    {
        ClothingSelectionGrid costumegrid;
        BackOKButton BackOkButton;
        /// <summary>
        /// Holds the skin whose transition is still playing, or -1 when none is active; update and
        /// draw only touch costumetransitionscreen while this is not -1.
        /// </summary>
        int NewSelection;
        /// <summary>
        /// Created lazily on the first selection and reused for later ones.
        /// </summary>
        CostumeScreen costumetransitionscreen;
        public ClothingSelectionUIHandler(Hero hero, Player localplayer)
        {
            costumegrid = new ClothingSelectionGrid(hero);

            BackOkButton = new BackOKButton(localplayer);
            BackOkButton.BackOKButtonForOK(localplayer);



            NewSelection = -1;
        }
        /// <summary>
        /// everymutliTouch Ctrl-F:  the return bool tells you if the exit has been selected for fruther input.
        /// </summary>
        /// <param name="MultiTouchTapArray"></param>
        /// <param name="DeltaTime"></param>
        /// <returns></returns>
        public bool UpdateChangingRoom(Vector2[] MultiTouchTapArray, float DeltaTime, Vector2 Offset, MonsterHunter_CharacterPortraitManager portraits, Hero hero, out bool currentlyPerformingSwitchAnimation)
        {
            // Cleared on every call; only the CostumeScreen update below can set it back to true.
            currentlyPerformingSwitchAnimation = false;
            int Result = costumegrid.UpdateClothingSelectionGrid(MultiTouchTapArray, DeltaTime);
            if (Result != -1)
            {
                // The skin is switched at once. The standing frame, damage rectangle and draw
                // origin are then rebuilt for the new sprite, with the origin on the bottom edge
                // as before.
                NewSelection = Result;
                hero.skin_Appearance = (byte)NewSelection;
                hero.SetStandingDrawRectangle();
                hero.SetDamageRect();
                hero.SetDrawOriginToCentre();
                hero.DrawOrigin.Y = hero.DrawRect.Height;
                OverworldManager.ForceResetHintData = true;
                if (costumetransitionscreen == null)
                {
                    costumetransitionscreen = new CostumeScreen(portraits);
                }
                // Restarts the slide even if one is still running, so a second pick mid-animation
                // begins it again from the start.
                costumetransitionscreen.FireNewTransition();
            }

            if (NewSelection != -1)
            {
                bool RenewHUD = false;
                // A true return marks the end of the slide-in and hold, and the portrait is
                // swapped on that frame. RenewHUD turns true only later, when the slide-out
                // finishes, and that ends the transition.
                if (costumetransitionscreen.UpdateCostumeSCreen(DeltaTime, out RenewHUD, out currentlyPerformingSwitchAnimation))
                {
                    portraits.SetNewHeroAfterCostumeChange(hero.TemplateCharacterArrayIndexID, hero.skin_Appearance);
                }
                if (RenewHUD)
                {
                    NewSelection = -1;
                }
            }


            // The exit button is polled every frame, even during a transition, and its result is
            // what the caller receives.
            bool IsExiting = BackOkButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

            return IsExiting;
        }
        public void DrawChangingRoom(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
        {
            SEngine.TextFunctions.DrawJustifiedText("Select Appearance", 6, new Vector2(512, 80) + Offset, Color.Goldenrod, 1, GameFont, pointspritebatch,false);


            // Painted in layers: title, grid, the transition overlay while one is active, and the
            // OK button on top.
            costumegrid.DrawClothingSelectionGrid(pointspritebatch, SpriteSheet, Offset, GameFont);

            if (NewSelection != -1)
            {
                costumetransitionscreen.DrawCostumeScreen(pointspritebatch, SpriteSheet, Offset);
            }



            BackOkButton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);




        }
    }
    /// <summary>
    /// Overlay sprite for a costume switch: it slides in to offset 0, holds, then slides to -1024,
    /// where it is no longer drawn.
    /// </summary>
    class CostumeScreen : GameObject
    {
        LerpHandler_Float lerper;
        bool TransitingOn;
        float Timer;
        public CostumeScreen(MonsterHunter_CharacterPortraitManager portraits)
        {
            
           
            // Sprite-sheet region for the overlay; it sits at x = 412 on the portrait manager's
            // floor line, with its origin one pixel above the bottom edge.
            DrawRect = new Rectangle(799, 804, 36, 29);
            lerper = new LerpHandler_Float();
            // FireNewTransition repeats these values, with false as the flag, before every run.
            lerper.SetLerp(true, 0, -512, 3);
            TransitingOn = true;
            Timer = 0f;
            SetDrawOriginToCentre();
            vLocation = new Vector2(412, portraits.floorHeight);
            DrawOrigin.Y = DrawRect.Height - 1;
            scale = Game1.PixelScale;
            
        }
        public void FireNewTransition()
        {
            // Resets the phase to sliding in and clears the hold timer, so a call mid-animation
            // restarts from the beginning.
            lerper.SetLerp(false, 0, -512, 3);
            TransitingOn = true;
            Timer = 0f;

        }
        /// <summary>
        /// returns IsComplete - the costume is changed, and the portrait is updated and sorted
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <returns></returns>
        public bool UpdateCostumeSCreen(float DeltaTime, out bool ISComplete, out bool currentlyPerformingSwitchAnimation)  
        {
            // Phase one waits for the lerp to arrive and holds for more than 0.3 s. It then starts
            // the slide to -1024 and returns true for that single frame. Phase two sets ISComplete
            // once Value and TargetValue both equal -1024. currentlyPerformingSwitchAnimation
            // stays true until that moment.
            currentlyPerformingSwitchAnimation = false;
            bool FaceChangeComplete = false;
            ISComplete = false;
            lerper.UpdateLerpHandler(DeltaTime);
            if (TransitingOn)
            {
                currentlyPerformingSwitchAnimation = true;

                // Exact float equality: the hold timer only runs once Value is identical to
                // TargetValue.
                if (lerper.TargetValue == lerper.Value)
                {
                    Timer += DeltaTime;
                    // With 0.25 s frames the hold ends on the second frame after arrival, at 0.5
                    // s.
                    if (Timer > 0.3f)
                    {
                        TransitingOn = false;
                        lerper.SetLerp(false, -1024f, 0, 3);
                        FaceChangeComplete = true;
                    }
                }

            }
            else
            {
                currentlyPerformingSwitchAnimation = true;
                if ((lerper.Value == -1024f) && (lerper.TargetValue == -1024f))
                {
                    ISComplete = true;
                    currentlyPerformingSwitchAnimation = false;
                }
            }
            return FaceChangeComplete;
        }
        public void DrawCostumeScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {


            // Once the slide-out reaches -1024 the sprite is skipped; before that it is drawn
            // shifted horizontally by the lerp value.
            if (lerper.Value > -1024f)
            {
                Draw(pointspritebatch, SpriteSheet, vLocation + Offset + new Vector2(lerper.Value, 0), scale, 0f, true);
            }

        }
    }


     /// <summary>
     /// Cosplay hall screen: an info box with a random line, an OK/back button and, only while
     /// CosplayInfo.SHowingTyrantIncentivisor is set, a costume quest panel. All three are shifted
     /// together by OffsetForFullScreen.
     /// </summary>
     class CosplayUIManager
    {
        ShopTextBox shopinfobox;
       public BackOKButton okbutton;
        PixelDice.ShopInterirors.CosPlayConventionHall.CostumeQuestController costumequestcontroller;
        LerpHandler_Float horizontallerperforscreen;
        /// <summary>
        /// Horizontal shift for every element, copied from horizontallerperforscreen on each
        /// update.
        /// </summary>
        Vector2 OffsetForFullScreen;
        public CosplayUIManager(SpriteFont GameFont, Player localplayer)
        {
            horizontallerperforscreen = new LerpHandler_Float();




            string Info = CosPlayConventionHall.CosplayInfo.GetRandomStringForCosPlayInetrior();

            shopinfobox = new ShopTextBox(GameFont, Info, false);
            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);


            // The quest controller is created only if this static flag is set at construction;
            // update and draw check the same flag before using it.
            if (CosPlayConventionHall.CosplayInfo.SHowingTyrantIncentivisor)
            {
                costumequestcontroller = new PixelDice.ShopInterirors.CosPlayConventionHall.CostumeQuestController(localplayer, GameFont);
            }

        }
        /// <summary>
        /// for such things as the left/right swipe away, returning the result of the
        /// costume changing routine is a default return.
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <param name="MultiTouchTapArray"></param>
        /// <param name="Exiting"></param>
        /// <param name="localplayer"></param>
        /// <param name="GameFont"></param>
        /// <returns></returns>
        public bool UpdateCosplayUIManager(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer, SpriteFont GameFont)
        {

            // The info box updates first. The quest panel follows, and when it reports a hero
            // change, the whole screen starts sliding towards -1024.
            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

            bool ChangePlayersHero = false;

            if (CosPlayConventionHall.CosplayInfo.SHowingTyrantIncentivisor)
            {
                ChangePlayersHero = costumequestcontroller.UpdateCostumeQuest(MultiTouchTapArray, DeltaTime, localplayer, GameFont, OffsetForFullScreen);
                if (ChangePlayersHero)
                {
                    horizontallerperforscreen.SetLerp(false, -1024f, 0, 3);

                }
            }
            // The offset follows the lerper every frame, so the draw pass uses this frame's value.
            horizontallerperforscreen.UpdateLerpHandler(DeltaTime);
            OffsetForFullScreen = new Vector2(horizontallerperforscreen.Value, 0);

            // The result means the player asked to leave. The OK button or the hardware back
            // button sets it, and it is forced false while Exiting is already true. The quest's
            // hero-change result only starts the slide and is not returned.
            bool ChangePlayersHero2 = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            if (localplayer.playerinput.BackbuttonPressed)
            {
                ChangePlayersHero2 = true;
            }
            localplayer.playerinput.BackButtonReleased = false;


            if (Exiting)
            {
                ChangePlayersHero2 = false;
            }

            return ChangePlayersHero2;
        }
        public void DrawCosplayUIManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0, VerticalOffset) + OffsetForFullScreen, HUDSheet);
            // The button's offset uses VerticalOffset as its X component, while the other two
            // elements use it as Y.
            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(VerticalOffset, 0) + OffsetForFullScreen);



            if (CosPlayConventionHall.CosplayInfo.SHowingTyrantIncentivisor)
            {
                costumequestcontroller.DrawCostumeQuest(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(0, VerticalOffset) + OffsetForFullScreen, HUDSheet);
            }
        }
    }



    /// <summary>
    /// Static helpers that read the shared purchase flags and choose a line for the costume store
    /// clerk.
    /// </summary>
    class CostumeInfo
    {
        /// <summary>
        /// Created lazily on first use and kept in static fields, so every call draws from the same
        /// randomizer instance.
        /// </summary>
        static UniqueRandomizer uniquerandomizer09;
        static UniqueRandomizer uniquerandomizer11;

        /// <summary>
        /// Only the skin 1 flag of the given hero is read; the result is exactly that one flag.
        /// </summary>
        internal static bool AreAllCostumesPurchasedForThisHero(int SelectedHeroTemplateCharacterArrayIndexID)
        {
            bool AreAllBought = Player.CostumesPurchased[CostmeData.GetintArrayForCostume
                    (SelectedHeroTemplateCharacterArrayIndexID, 1)];

            return AreAllBought;
        }
        /// <summary>
        /// Checks the skin 1 flag of hero templates 0 to 3 in turn and stops at the first false.
        /// </summary>
        internal static bool HaveAllCostumesBeenPurchasedForAllHeros()
        {
            bool AreAllBought = Player.CostumesPurchased[CostmeData.GetintArrayForCostume(0, 1)];
            if (AreAllBought)
            {
                AreAllBought = Player.CostumesPurchased[CostmeData.GetintArrayForCostume(1, 1)];
            }
            if (AreAllBought)
            {
                AreAllBought = Player.CostumesPurchased[CostmeData.GetintArrayForCostume(2, 1)];
            }
            if (AreAllBought)
            {
                AreAllBought = Player.CostumesPurchased[CostmeData.GetintArrayForCostume(3, 1)];
            }


            return AreAllBought;
        }
        internal static string GetStringForCostumeStoreClerk(int SelectedHeroTemplateCharacterArrayIndexID)
        {
            string infoText = "";

            if (uniquerandomizer09 == null)
            {
                uniquerandomizer09 = new UniqueRandomizer(0, 9);
            }

            if (uniquerandomizer11 == null)
            {
                uniquerandomizer11 = new UniqueRandomizer(0, 11);
            }



            #region CASE1STRINGS
            // There are three pools. If this hero's skin 1 is unbought, the line comes from texts
            // 2328–2336. If this hero is done but one of templates 0–3 is not, it comes from
            // 2337–2345. Otherwise it comes from 2346–2356.
            if (!AreAllCostumesPurchasedForThisHero(SelectedHeroTemplateCharacterArrayIndexID)) //CASE 1 /RANDOM
            {
                // Values 0–7 each map to their own text; any other value falls to the default
                // case.
                int i = uniquerandomizer09.GetValue();
                switch (i)
                {
                    case (0):
                        infoText = SEngine.Localization.Localization.GetText(2328);
                        break;
                    case (1):
                        infoText = SEngine.Localization.Localization.GetText(2329);
                        break;
                    case (2):
                        infoText = SEngine.Localization.Localization.GetText(2330);
                        break;
                    case (3):
                        infoText = SEngine.Localization.Localization.GetText(2331);
                        break;
                    case (4):
                        infoText = SEngine.Localization.Localization.GetText(2332);
                        break;
                    case (5):
                        infoText = SEngine.Localization.Localization.GetText(2333);
                        break;
                    case (6):
                        infoText = SEngine.Localization.Localization.GetText(2334);
                        break;
                    case (7):
                        infoText = SEngine.Localization.Localization.GetText(2335);
                        break;
                    default:
                        infoText = SEngine.Localization.Localization.GetText(2336);
                        break;
                }




            }
            #endregion

            #region CASE2STRINGS
            else if (!HaveAllCostumesBeenPurchasedForAllHeros()) //CASE 2 /RANDOM//AllHAve Been Bought
            {
                // Shares uniquerandomizer09 with the first pool, so a draw in either pool advances
                // the same randomizer.
                int i = uniquerandomizer09.GetValue();
                switch (i)
                {
                    case (0):
                        infoText = SEngine.Localization.Localization.GetText(2337);
                        break;
                    case (1):
                        infoText = SEngine.Localization.Localization.GetText(2338);
                        break;
                    case (2):
                        infoText = SEngine.Localization.Localization.GetText(2339);
                        break;
                    case (3):
                        infoText = SEngine.Localization.Localization.GetText(2340);
                        break;
                    case (4):
                        infoText = SEngine.Localization.Localization.GetText(2341);
                        break;
                    case (5):
                        infoText = SEngine.Localization.Localization.GetText(2342);
                        break;
                    case (6):
                        infoText = SEngine.Localization.Localization.GetText(2343);
                        break;
                    case (7):
                        infoText = SEngine.Localization.Localization.GetText(2344);
                        break;
                    default:
                        infoText = SEngine.Localization.Localization.GetText(2345);
                        break;
                }
            }
            #endregion

            #region CASE3STRINGS
            else //CASE 3 /RANDOM
            {

                // This pool has its own randomizer, with cases 0–9 plus a default.
                int i = uniquerandomizer11.GetValue();
                switch (i)
                {
                    case (0):
                        infoText = SEngine.Localization.Localization.GetText(2346);
                        break;
                    case (1):
                        infoText = SEngine.Localization.Localization.GetText(2347);
                        break;
                    case (2):
                        infoText = SEngine.Localization.Localization.GetText(2348);
                        break;
                    case (3):
                        infoText = SEngine.Localization.Localization.GetText(2349);
                        break;
                    case (4):
                        infoText = SEngine.Localization.Localization.GetText(2350);
                        break;
                    case (5):
                        infoText = SEngine.Localization.Localization.GetText(2351);
                        break;
                    case (6):
                        infoText = SEngine.Localization.Localization.GetText(2352);
                        break;
                    case (7):
                        infoText = SEngine.Localization.Localization.GetText(2353);
                        break;
                    case (8):
                        infoText = SEngine.Localization.Localization.GetText(2354);
                        break;
                    case (9):
                        infoText = SEngine.Localization.Localization.GetText(2355);
                        break;
                    default:
                        infoText = SEngine.Localization.Localization.GetText(2356);
                        break;
                }


            }
            #endregion

            return infoText;
            
        }

    }
}
