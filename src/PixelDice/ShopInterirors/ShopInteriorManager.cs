/*
 * Runs one building interior as an overlay. The constructor builds the shared ShopGraphics and the
 * one sub-manager chosen by InteriorThatWillBeActivated, and each frame UpdateInterior and
 * DrawInteriorManager branch on that same value to reach it. Every sub-manager is given
 * VerticalLerper.Value as its vertical slide offset, so all menus move with one animation. When a
 * sub-manager's update returns true, the manager reverses the slide and lerps the graphics off,
 * and for every building except the upgrade shop it sets Exiting. Once the offset drops below
 * -750, a block that runs once per instance raises the global flags that end the overlay.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using PixelDice.ShopInterirors.CosPlayConventionHall;
using PixelDice.ShopInterirors.DyeRoomManager;


namespace PixelDice.ShopInterirors
{
    /// <summary>
    /// Hosts one building interior at a time, picked by the static InteriorThatWillBeActivated,
    /// which must be set before construction and left unchanged while the interior runs, since
    /// update and draw dispatch on it each frame.
    /// </summary>
    internal class ShopInteriorManager
    {
        /// <summary>
        /// Only the sub-manager matching this value is created, so changing it mid-interior makes
        /// update and draw call a manager that is still null.
        /// </summary>
        internal static PixelDice.Overworld.MapPieceTypes.MapPieceType InteriorThatWillBeActivated;
        /// <summary>
        /// Created in the constructor after the sub-managers. Its Value goes to every sub-manager
        /// update and draw call as the vertical offset, and the final exit in UpdateInterior waits
        /// for it to drop below -750.
        /// </summary>
        private LerpHandler_Float VerticalLerper;
        /// <summary>
        /// Read here to choose the metrics location and by ShopIconWindow to choose the hint set,
        /// so it must be set before either is built.
        /// </summary>
        internal static bool CameFormInventory = false;
        ShopType shoptype;
        /// <summary>
        /// Each sub-manager field from here down is assigned only in its own constructor branch. In
        /// any one instance at most one of them is non-null, so every use must sit behind the same
        /// InteriorThatWillBeActivated test.
        /// </summary>
        ShopUIHandler shopUIhandler;
        /// <summary>
        /// Unlike the sub-managers, this is built for every building. It is updated and drawn each
        /// frame whatever the interior, is lerped off when the menu closes, and its portraits are
        /// handed to the costume store and to the quest house's rank-up flicker.
        /// </summary>
        ShopGraphics shopgraphics;
        ArchitectInfo architectinfo;
        /// <summary>
        /// Besides the close request, its update reports through an out parameter when the quest
        /// that lifts the rank-up lock is done.
        /// </summary>
        QuestsUI.QuestViewerManager questinfomanager;
        CinemaInfoManager cinemaInfoManager;
        CosplayUIManager cosplayUImanager;
        CostumeUIManager costumeUIManager;
        /// <summary>
        /// The only sub-manager given SelectedLocalPlayerID in its constructor and the second
        /// sprite batch BlendBatch when drawn.
        /// </summary>
        CryRoomManager cryoroomManager;
        HallOfRecordsManager hallofRecordsManager;
        JobCenterManager jobcentermanager;
        /// <summary>
        /// Written fully qualified because, inside PixelDice.ShopInterirors, the bare name
        /// DyeRoomManager resolves to the child namespace of that name rather than the class.
        /// </summary>
        PixelDice.ShopInterirors.DyeRoomManager.DyeRoomManager dyemanager;
        MonsterPediaManager monsterpediamanager;
        PunkRockClubManager punkrockmanager;
        SaleCampManager salecampmanager;
        GrowthChamberManager growthchamber;
        StickerMuseeumManager stickermuseeummanager;
        YardSaleManager yardsalemanager;
        PoliceStation policestationmanager;
        /// <summary>
        /// Slides the exit button in from -512 to 0 once the menu starts closing.
        /// </summary>
        LerpHandler_Float lerperforOKButtonLeaving = new LerpHandler_Float();
        /// <summary>
        /// Accumulates DeltaTime only on quest-house frames while the rank-up lock holds. It is not
        /// reset when the lock lifts, so a later lock resumes the flicker from where it stopped; a
        /// new manager starts it at 0.
        /// </summary>
        float Timer;
        
        /// <summary>
        /// Set when a non-upgrade-shop menu asks to close; passed to each sub-manager and gates the
        /// final exit.
        /// </summary>
        bool Exiting = false;

        /// <summary>
        /// Guards the final exit so its sound and global flags fire only once, even though the
        /// lerper stays below -750 on later frames.
        /// </summary>
        bool TriggeredFinalExit = false;

        /// <summary>
        /// SelectedLocalPlayerID is used only by the cryo room; hero supplies the shop graphics and
        /// the costume store's character index.
        /// </summary>
        public ShopInteriorManager(ShopType stype, Hero hero, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
        {


            shoptype = stype;

            // The cosplay guy is set before any UI is built so the convention hall menu sees it.
            if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CosplayConventionCenter)
            {
                PixelDice.ShopInterirors.CosPlayConventionHall.CosplayInfo.SetCosplayGuy();
            }

            // Created for every building before the branch below, so the graphics and their
            // portraits exist even when no sub-manager matches.
            shopgraphics = new ShopGraphics(hero);

            // Only one branch runs; a building not listed gets graphics but no menu, and its
            // update and draw do nothing beyond the background.
            if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop)
            {
                // The upgrade shop handler is the one menu that takes VerticalLerper.Value and
                // EmptyAllInputs at update instead of the Exiting flag. On close, its own OK
                // button is driven from UpdateInterior.
                shopUIhandler = new ShopUIHandler(localplayer, GameFont);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice)
            {
                architectinfo = new ArchitectInfo(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_QuestHouse)
            {
                questinfomanager = new PixelDice.ShopInterirors.QuestsUI.QuestViewerManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_Cinema)
            {
                cinemaInfoManager = new CinemaInfoManager(GameFont,localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CosplayConventionCenter)
            {
                cosplayUImanager = new CosplayUIManager(GameFont,localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CostumeStore)
            {
                costumeUIManager = new CostumeUIManager(GameFont, localplayer, hero.TemplateCharacterArrayIndexID);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CryoBuilding)
            {
                cryoroomManager = new CryRoomManager(GameFont, localplayer, SelectedLocalPlayerID);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_HallOfRecords)
            {
                hallofRecordsManager = new HallOfRecordsManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_JobCenter)
            {
                jobcentermanager = new JobCenterManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_DyeShop)
            {
                // Spelled out in full for the same namespace clash noted on the dyemanager field.
                dyemanager = new PixelDice.ShopInterirors.DyeRoomManager.DyeRoomManager(GameFont, localplayer);

            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterPedia)
            {
                monsterpediamanager = new MonsterPediaManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PunkRockClub)
            {
                punkrockmanager = new PunkRockClubManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_SaleCamp)
            {
                salecampmanager = new SaleCampManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_GrowthChamber)
            {
                growthchamber = new GrowthChamberManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_StickerMuseeum)
            {
                stickermuseeummanager = new StickerMuseeumManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_YardSale)
            {
                yardsalemanager = new YardSaleManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PoliceStation)
            {
                policestationmanager = new PoliceStation(GameFont, localplayer);
            }

            // One lerper drives both the entry slide set here and the exit slide set in
            // UpdateInterior.
            VerticalLerper = new LerpHandler_Float();
            // Menu slides from 0 to -768 over the lerp duration on entry; sub-managers draw using
            // this offset.
            VerticalLerper.SetLerp(true, 0, -768, 3);

            // Tags purchases with where the shop was opened from: 7 from inventory, 8 otherwise.
            if (CameFormInventory == true)
            {
                PixelDice.Metrics.iap_Transactions.SetLocation(7);
            }
            else
            {
                PixelDice.Metrics.iap_Transactions.SetLocation(8);
            }
        }

        /// <summary>
        /// EmptyAllInputs is passed through to the upgrade shop and forced false on final exit.
        /// </summary>
        public void UpdateInterior(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Player localplayer, Game1 Game1Instance, ref bool EmptyAllInputs, int SelectedLocalPlayerID)
        {
            // Lerpers advance before the sub-manager reads VerticalLerper.Value, so menus draw at
            // this frame's offset.
            VerticalLerper.UpdateLerpHandler(DeltaTime);
            // Advanced every frame from the start, but it only gets a range once a close request
            // sets it.
            lerperforOKButtonLeaving.UpdateLerpHandler(DeltaTime);
            
            // Runs every frame for every building, including after LerpOff, so the background
            // keeps animating through the close slide.
            shopgraphics.UpdateGraphice(DeltaTime);

            // Reset every frame and set only by the active sub-manager. For a building with no
            // branch below it stays false, so neither the close slide nor the final exit ever
            // starts for it.
            bool ShouldStartUnMenuing = false;

            // The upgrade shop returns its close request like the others, but the block after the
            // dispatch treats it separately.
            if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop)
            {
                // Only this call can change EmptyAllInputs during the frame. The offset it reads
                // is this frame's, because the lerper was advanced above.
                ShouldStartUnMenuing = shopUIhandler.UpdateShopUIHandler(MultiTouchTapArray, DeltaTime, GameFont, VerticalLerper.Value, localplayer, Game1Instance, ref EmptyAllInputs);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice)
            {
                // Exiting is passed before it is updated below. A sub-manager therefore first sees
                // it true on the frame after it asked to close, and keeps seeing it true for the
                // rest of this instance.
                ShouldStartUnMenuing = architectinfo.UpdateArchitectInfo(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_QuestHouse)
            {
                // True when the player finishes the quest that unlocks the rank-up tab.
                Boolean UserCompletedQuestThatTriggersReset;
                // The out value is checked straight after on the same frame. Lifting the lock and
                // clearing the big rank icon therefore happen before the flicker test, and the
                // flicker skips that frame.
                ShouldStartUnMenuing = questinfomanager.UpdateQuestViewer(DeltaTime, MultiTouchTapArray, Exiting, GameFont, localplayer, out UserCompletedQuestThatTriggersReset);
                if (UserCompletedQuestThatTriggersReset == true)
                {
                    PixelDice.ShopInterirors.QuestsUI.QuestFirstPage.LockedForRankUp = false;//tab is now available for exit
                    shopgraphics.portraits.DoSpecialUpdateForRankUp(0);//turn off the big rank icon
                }

                // While the rank-up lock holds, the portrait flips between two images. Timer mod 1
                // above 0.3 shows image 1; past 0.6 Timer resets, so e.g. Timer 0.45 shows 1 and
                // 0.2 shows 0.
                if (PixelDice.ShopInterirors.QuestsUI.QuestFirstPage.LockedForRankUp == true)
                {

                    Timer += DeltaTime;
                    int CyclePhotoImageID = 0;
                    if ((Timer % 1) > .3f) { CyclePhotoImageID = 1; if ((Timer % 1) > .6f) { Timer = 0; } }
                    // Called on every locked frame with 0 or 1. After the lock lifts, the last
                    // call made is the one above with 0.
                    shopgraphics.portraits.DoSpecialUpdateForRankUp(CyclePhotoImageID);
                }


            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_Cinema)
            {
                // The cinema's update also gets the font and Game1Instance, and the cinema is the
                // only interior whose draw call receives Exiting.
                ShouldStartUnMenuing = cinemaInfoManager.UpdateCinemaInfo(DeltaTime, MultiTouchTapArray, Exiting, localplayer, GameFont,Game1Instance);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CosplayConventionCenter)
            {
                ShouldStartUnMenuing = ShouldStartUnMenuing = cosplayUImanager.UpdateCosplayUIManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer, GameFont);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CostumeStore)
            {
                // The costume store receives shopgraphics.portraits, the same object the quest
                // house branch drives, along with SelectedLocalPlayerID.
                ShouldStartUnMenuing = ShouldStartUnMenuing = costumeUIManager.UpdateCostumeUIManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer, GameFont, SelectedLocalPlayerID, shopgraphics.portraits);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CryoBuilding)
            {
                // The cryo room's update also receives SelectedLocalPlayerID and Game1Instance.
                ShouldStartUnMenuing = cryoroomManager.UpdateCryRoomManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer, SelectedLocalPlayerID, GameFont, Game1Instance);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_HallOfRecords)
            {
                // The remaining branches take the same DeltaTime, taps, Exiting and player
                // arguments; of them, only the sale camp also gets the font.
                ShouldStartUnMenuing = hallofRecordsManager.UpdateHallOfRecordsManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_JobCenter)
            {
                ShouldStartUnMenuing = jobcentermanager.UpdateJobCenterManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_DyeShop)
            {
                ShouldStartUnMenuing = dyemanager.UpdateDyeRoomManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterPedia)
            {
                ShouldStartUnMenuing = monsterpediamanager.UpdateMonsterPediaManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PunkRockClub)
            {
                ShouldStartUnMenuing = punkrockmanager.UpdatePunkRockClubManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_SaleCamp)
            {
                ShouldStartUnMenuing = salecampmanager.UpdateMonsterSaleCampManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer, GameFont);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_GrowthChamber)
            {
                ShouldStartUnMenuing = growthchamber.UpdateMonsterGrowthChamberManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_StickerMuseeum)
            {
                ShouldStartUnMenuing = stickermuseeummanager.UpdateStickerMuseeumManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_YardSale)
            {
                ShouldStartUnMenuing = yardsalemanager.UpdateYardSaleManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PoliceStation)
            {
                ShouldStartUnMenuing = policestationmanager.UpdatePoliceStation(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }


            // Starting to close runs the entry slide backwards: the menu goes from 0 back
            // toward -768 and the shop graphics lerp off.
            if (ShouldStartUnMenuing == true)
            {
                
                lerperforOKButtonLeaving.SetLerp(true, -512, 0, 3);
                // The final exit test below depends on this slide taking Value below -750, so if
                // this range changes, that threshold has to move with it.
                VerticalLerper.SetLerp(false, -768, 0, 4);
                // Graphics are lerped off for every building, including the upgrade shop, even
                // though only the others go on to the final exit block.
                shopgraphics.LerpOff();


                // The upgrade shop leaves by sliding its OK button off and does not set Exiting
                // here, so it never reaches the final exit block below through this path.
                if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop)
                {
                    // Slides the upgrade shop's own back/OK button away; this manager's OK-button
                    // lerper above is still set for it too.
                    shopUIhandler.okbutton.Back_OKButton.LerpOffScreen();
                }
                else
                {
                    // Never cleared for this instance. From the next frame every sub-manager
                    // update gets true, and the final exit test below is armed from this frame on.
                    Exiting = true;
                }

            }



            // Final exit waits until the menu offset passes -750, just before its -768 end, so the
            // close animation is nearly done before the overlay is told to leave.
            if (Exiting == true && VerticalLerper.Value < -750 && TriggeredFinalExit == false)
            {
                TriggeredFinalExit = true;
                // Global flag telling the game to end the interior overlay. The lines that follow
                // set other global flags read outside this class, and TriggeredFinalExit keeps all
                // of them to once per instance.
                Game1.OverlayExiting = true;
                // Stops the overworld from acting on the tap that closed the menu.
                Overworld.OverworldManager.CancelReleaseTaps = true;
                ShouldStartUnMenuing = true;
                EmptyAllInputs = false;
                // Plays the navigation sound once, when the slide is nearly finished rather than
                // when the close was requested.
                PixelDice.Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                // Keeps the world map arrow blocked until the overlay has finished leaving.
                WorldMapHorizontalLocationManager.IneteriorExitid_HoldBlockArrowUntilOverLay = true;
            }


        }

        /// <summary>
        /// Draws the shared shop graphics at the origin, then the active sub-manager over them at
        /// VerticalLerper.Value, using the same branch order as UpdateInterior. Nothing here
        /// advances state, so the offset drawn is the one the last update left.
        /// </summary>
        public void DrawInteriorManager(Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer, Texture2D DungeonTiles, Texture2D HUDSheet, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID, SpriteBatch BlendBatch)
        {
            // Drawn first so every sub-manager menu layers on top of the interior background.
            shopgraphics.DrawShopGraphics(pointspritebatchtoplayer, SpriteSheet, new Vector2(0, 0), DungeonTiles);


            if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop)
            {
                // Like its update, the upgrade shop's draw takes localplayer, and it draws at the
                // fixed origin plus the slide offset.
                shopUIhandler.DrawShopUIViewer(HUDSheet, pointspritebatchtoplayer, new Vector2(0, 0), SpriteSheet, GameFont, VerticalLerper.Value,localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice)
            {
                architectinfo.DrawArchitectInfo(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_QuestHouse)
            {
                questinfomanager.DrawQuestViewer(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet, localplayer);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_Cinema)
            {
                // Only the cinema's draw is given Exiting, so its drawing can take the started
                // close into account.
                cinemaInfoManager.DrawCinemaUIManager( pointspritebatchtoplayer,  GameFont,  VerticalLerper.Value,  HUDSheet, SpriteSheet, Exiting);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CosplayConventionCenter)
            {
                cosplayUImanager.DrawCosplayUIManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CostumeStore)
            {
                costumeUIManager.DrawCostumeUIManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CryoBuilding)
            {
                // The cryo room alone draws with BlendBatch as well as the main batch, and also
                // gets the selected local player ID and the player.
                cryoroomManager.DrawCryRoomManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet, SelectedLocalPlayerID, localplayer, BlendBatch);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_HallOfRecords)
            {
                hallofRecordsManager.DrawHallOfRecordsManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_JobCenter)
            {
                jobcentermanager.DrawJobCenterManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_DyeShop)
            {
                dyemanager.DrawDyeRoomManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);

            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterPedia)
            {
                monsterpediamanager.DrawMonsterPediaManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PunkRockClub)
            {
                punkrockmanager.DrawPunkRockClubManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_SaleCamp)
            {
                salecampmanager.DrawGrowthSaleCampManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_GrowthChamber)
            {
                growthchamber.DrawGrowthChamberManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_StickerMuseeum)
            {
                stickermuseeummanager.DrawPunkStickerMuseeumManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_YardSale)
            {
                yardsalemanager.DrawYardSaleManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_PoliceStation)
            {
                policestationmanager.DrawPoliceStation(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }

        }
    }
}
