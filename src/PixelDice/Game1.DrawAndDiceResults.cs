/*
 * Renders each frame by opening five sprite batches, drawing the screen chosen by gamestate plus
 * global overlays, then closing the batches. It also forwards app activation changes to the music
 * and comms managers, scores dice as they finish rolling in a battle round, and builds static
 * dungeon definition tables. For scoring, a settled die goes through
 * DiceRollComplete_CalculateResults, which counts matching dice for doubles to quads, and the two
 * multiplier methods then scale the running totals. Rolling a one goes through RolledOneSetUp,
 * which ends the round and lets SetUpMonsterCapture decide whether the last live monster can still
 * be caught.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using PixelDice.Quests;
using BrasaVel;
using Spring.Comms;
using PixelDice.Server;
using PixelDice.MonsterIsland;
using System.Linq;
using Microsoft.Xna.Framework.Audio;
using PixelDice.Coppa;
using SpringIAP;
using SpringAdvert;
using PixelDice.SpringUI;
using PixelDice.MigrationManager;
using SEngine;
using PixelDice.RiskyDice;
using PixelDice.PVP_Criticals;
using PixelDice.RiskyTower;
using PixelDice.Server;
using PixelDice.GoogleSummerSaleSplash;
using PixelDice.NewContentHUB;
using PixelDice.StickerCollectionScreen;
using PixelDice.TipScreen;
using PixelDice.WheelOfFortune;
using PixelDice.Pokemans_revealScreen;

namespace PixelDice
{
	public partial class Game1 : Game
    {
        /// <summary>
        /// Begins every batch first, so any screen can draw to any of them, and ends them all at
        /// the end of the method. This works because all five batches use Deferred mode: nothing is
        /// submitted until End is called, so layering follows the End order at the bottom, not the
        /// order of the draw calls.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Clear the screen to the global clear screen colour, relative to 0,0
            GraphicsDevice.Clear(ClearScreenColour.GetColour());
            
            
            // Default Begin is also Deferred with alpha blending, and this batch is ended first,
            // so its sprites sit beneath everything drawn through the AssetContainer batches.
            spriteBatch.Begin();

            // Each batch pairs a blend state with a sampler: alpha with point, additive with
            // point, additive with linear, and alpha with point again. The last one,
            // pointspritebatchtoplayer, is ended last, so it is the top layer used by overlays
            // such as the fade, the IAP overlay and the debug text.
            AssetContainer.pointspritebatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
            AssetContainer.pointblendbatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
            AssetContainer.blendbatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone);
            AssetContainer.pointspritebatchtoplayer.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
            
            
            // gamestate holds one value, so at most one branch of this chain runs, and the later
            // independent if blocks also match at most one state between them.
            if (gamestate == GameState.Splash)
            {
                this.splashscreen.DrawSplashScreen(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, this.spriteBatch);
            }
            else if (gamestate == GameState.googlesplash)
            {
                googlesplash.DrawGoogleSummerSaleSplash(AssetContainer.pointspritebatch, GameFont);
            }
            else if (gamestate == GameState.Coppa)
            {
                coppamanager.DrawUpdateCoppaManager(GameFont, AssetContainer.pointspritebatch, this.HUDSheet, AssetContainer.SpriteSheet, this.spriteBatch);
            }
            else if (gamestate == GameState.google40Splash)
            {
                google40Splash.DrawGoogle40SaleController(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, this.HUDSheet, GameFont);
            }
            else if (gamestate == GameState.Preview)
            {
                this.preview.DrawPreview(AssetContainer.pointspritebatch, Game1.GameFont);
            }
            else if (gamestate == GameState.WebSignIn)
            {
                singleSignInScreen.DrawSingleSignInPopUpScreen(GameFont, AssetContainer.pointspritebatch, HUDSheet, AssetContainer.SpriteSheet);
            }
            else if (gamestate == GameState.Menu)
            {
                Drawmenu();
            }
            else if (gamestate == GameState.HuntingGrounds)
            {
                this.huntinggroundsmanager.DrawHuntingGrounds(this.scrollingbackgroundformenu, AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, GameFont, this.HUDSheet, this.DungeonTiles, this.localplayer, this.SelectedLocalPlayerID, AssetContainer.pointspritebatchtoplayer);
                // Overlays are drawn only in the hunting grounds state, after that screen has
                // queued its sprites.
                DrawOverLays();
            }else if (gamestate == GameState.MonsterRevealed)
            {
                // Monster and hero reveal share one draw routine; any difference between them must
                // come from that screen's own state.
                PokemansRevaelaScreen.DrawPokemansScreen(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, AssetContainer.blendbatch, AssetContainer.pointspritebatchtoplayer, this.HUDSheet, GameFont);
            }
            else if (gamestate == GameState.HeroRevaled)
            {
                PokemansRevaelaScreen.DrawPokemansScreen(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, AssetContainer.blendbatch, AssetContainer.pointspritebatchtoplayer, this.HUDSheet, GameFont);
            }
            else if (gamestate == GameState.RiskyTowerRewardScreen)
            {
                riskytowerresultsmanager.Drawriskytowerresultsmanager(AssetContainer.pointspritebatch,GameFont,HUDSheet,AssetContainer.SpriteSheet,scrollingbackgroundformenu, this,
                    localplayer,SelectedLocalPlayerID);
            }

            // The scrolling background is queued on pointspritebatch before the wheel, so in
            // deferred order it renders behind it.
            if (gamestate == GameState.WheelOfFortune)
            {
                scrollingbackgroundformenu.DrawScrollingBackGround(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
                wheeloffortune.DrawWheelOfFortuneGame(AssetContainer.pointspritebatch,this.HUDSheet, AssetContainer.SpriteSheet, GameFont);
            }
            
            if(gamestate == GameState.Shop)
            {
                shopcontroller.DrawShopController(AssetContainer.pointspritebatch, GameFont, AssetContainer.SpriteSheet, this.DungeonTiles, this.HUDSheet, this.localplayer, this.SelectedLocalPlayerID);
            } else if (gamestate == GameState.TipMode)
            {
                tipscreencontroller.DrawTipScreenController(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, GameFont, scrollingbackgroundformenu, HUDSheet);
            }
            else if (gamestate == GameState.RiskyTowerIntro)
            {
                riskytowerintro.DrawRiskyTowerIntroManager(AssetContainer.pointspritebatch,AssetContainer.TowerSheet,GameFont,localplayer.heroes[SelectedLocalPlayerID],AssetContainer.SpriteSheet);
            }
            else if (gamestate == GameState.Game)
            {
                DrawGameLoop();
            } else if (gamestate == GameState.QuestResults)
            {
                questresultsscreen.DrawQuestResultsManager(AssetContainer.pointspritebatch,AssetContainer.SpriteSheet,GameFont,HUDSheet,localplayer);
            }
            else if (gamestate == GameState.Results)
            {
                DrawResults();
            }

            // Drawn every frame, whatever the state, on pointspritebatch, so it sits under
            // anything on the top player batch.
            gamespeedmodifier.DrawSpeedMod(AssetContainer.pointspritebatch, HUDSheet);
            
            // The IAP overlay exists only while it is non-null and draws on the top batch, so it
            // covers the current screen.
            if(iapoverlay != null)
            {
                iapoverlay.DrawIAPOverlay(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, HUDSheet,localplayer,this.DungeonTiles);
            }
            
            if (gamestate == GameState.StickerViewer)
            {
                stickerviewer.DrawStickerCollectionManager(AssetContainer.pointspritebatch,AssetContainer.SpriteSheet,HUDSheet,scrollingbackgroundformenu,GameFont,AssetContainer.pointspritebatchtoplayer);
            }

            if(gamestate == GameState.forceupdate)
            {
                versionnumber_forceupdate.Drawforce_update(GameFont, AssetContainer.pointspritebatch, HUDSheet, scrollingbackgroundformenu, AssetContainer.SpriteSheet);
            }
            
            // Monster Island draws only when the feature flag is off and the state matches, so
            // setting the flag hides the screen even if gamestate is MonsterIsland.
            if (!Feature_MonsterIslandDisabled)
            {
                if (gamestate == GameState.MonsterIsland)
                {
                    // The background is queued before the main page on the same batch, which keeps
                    // it behind the page.
                    scrollingbackgroundformenu.DrawScrollingBackGround(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);

                    this.monsterIsland.DrawMonsterIslandMainPage(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, this.HUDSheet, GameFont, Vector2.Zero,
                        this.localplayer, menustate, this.ScrollerOffsetForTransitions, DragActive, ScrollerActive);
                }
            }

            // The migration screen needs both the feature switch and the matching state.
            if (usingMigrationFeature)
            {
                if (gamestate == GameState.serverMigration)
                {
                    scrollingbackgroundformenu.DrawScrollingBackGround(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
                    // Unlike its background, the reward screen goes to pointspritebatchtoplayer,
                    // which ends last, so it is layered above anything on pointspritebatch.
                    this.migrationScreen.DrawMigrationRewardScreen(AssetContainer.pointspritebatchtoplayer, Game1.GameFont, 0f, HUDSheet, AssetContainer.SpriteSheet, this.DungeonTiles);
                }
            }

            if (gamestate == GameState.SignInChange)
            {
                this.SignInChanger.DrawSigninCHange(Game1.GameFont, AssetContainer.pointspritebatch,this.HUDSheet,scrollingbackgroundformenu,AssetContainer.SpriteSheet);
                
            }
            if (gamestate == GameState.ContentHUB)
            {
                newcontenthub.DrawNewContentHUBManager(scrollingbackgroundformenu, GameFont, localplayer);
            }
            if (gamestate == GameState.SpringUI)
            {   
                this.springUIManager.DrawSpingUIManager();
            }
            // These four global overlays draw every frame on the top batch. Within that deferred
            // batch they are queued after the screen content, fade first, so the please-wait,
            // purchase and TRC messages appear above the fade.
            Game1.screenfade.DrawFade(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet);
            PleaseWaitMessage.DrawPleaseWait(this, AssetContainer.pointspritebatchtoplayer, Game1.GameFont);
            Game1.PDelay.DrawPurchseMessage(Game1.GameFont, AssetContainer.pointspritebatchtoplayer);
            TRC_Helper.TRC_Main.DrawTRC_Main(AssetContainer.springFont, AssetContainer.SpriteSheet, AssetContainer.pointspritebatchtoplayer);
            // Debug lines stack down the left edge 20 pixels apart, from y 650 to 750.
            if (DebugFlags.ShowPlayerIDsDebugInfo)
            {
                TextFunctions.DrawTextWithDropShadow("playerid: " + SignInController.mInstance.GetPlayerID(), 2f, new Vector2(0, 650), Color.White, 1f, AssetContainer.GameFont, AssetContainer.pointspritebatchtoplayer);
                TextFunctions.DrawTextWithDropShadow("displayname: " + SignInController.mInstance.GetDisplayName(), 2f, new Vector2(0, 670), Color.White, 1f, AssetContainer.GameFont, AssetContainer.pointspritebatchtoplayer);
                // Both IDs stay empty when there is no local player or when the matching social
                // pair is missing, so the labels still print with blank values.
                string TDD1_UID = "";
                string PIXID_UID = "";
                if (localplayer != null)
                {
                    Boolean socialPairFound;
                    // getThisSocialPair reports success through the out flag, and socialPair is
                    // read only when that flag is true.
                    SocialPair socialPair = localplayer.socialmanager.getThisSocialPair(SocialType.FaceBook, out socialPairFound);
                    if (socialPairFound)
                    {
                        TDD1_UID = socialPair.UID;
                    }
                    socialPair = localplayer.socialmanager.getThisSocialPair(SocialType.PixelDiceForumsLogin, out socialPairFound);
                    if (socialPairFound)
                    {
                        PIXID_UID = socialPair.UID;
                    }
                }
                TextFunctions.DrawTextWithDropShadow("TDD1_UID: " + TDD1_UID, 2f, new Vector2(0, 690), Color.White, 1f, AssetContainer.GameFont, AssetContainer.pointspritebatchtoplayer);
                TextFunctions.DrawTextWithDropShadow("PIXID: " + PIXID_UID, 2f, new Vector2(0, 710), Color.White, 1f, AssetContainer.GameFont, AssetContainer.pointspritebatchtoplayer);
                TextFunctions.DrawTextWithDropShadow("SESSION CONNECTION: " + SpringCommManager.Singleton.IsSessionConnected.ToString(), 2f, new Vector2(0, 730), Color.White, 1f, AssetContainer.GameFont, AssetContainer.pointspritebatchtoplayer);
                TextFunctions.DrawTextWithDropShadow("SESSION LOGIN: " + SpringCommManager.Singleton.ConnectedToServer.ToString(), 2f, new Vector2(0, 750), Color.White, 1f, AssetContainer.GameFont, AssetContainer.pointspritebatchtoplayer);
            }
            // Called while the batches are still open, before any of them is ended.
            base.Draw(gameTime);

            // End order sets the layering: spriteBatch, then pointspritebatch, then the two
            // additive batches, then pointspritebatchtoplayer on top. Reordering these lines
            // changes what covers what.
            spriteBatch.End();
         
            AssetContainer.pointspritebatch.End();
            AssetContainer.pointblendbatch.End();
            AssetContainer.blendbatch.End();
            AssetContainer.pointspritebatchtoplayer.End();
        }

        /// <summary>
        /// On resume, restarts music handling and tells the admin comms manager the app is active
        /// again.
        /// </summary>
        protected override void OnActivated(object sender, EventArgs args)
        {
            base.OnActivated(sender, args);
            MusicManager.ResumedApplication();
            AdminCommManager.Instance.OnAppResumed();
        }

        /// <summary>
        /// On pause, only the comms manager is notified; the music manager is not called here.
        /// </summary>
        protected override void OnDeactivated(object sender, EventArgs args)
        {
            base.OnDeactivated(sender, args);
            AdminCommManager.Instance.OnAppPaused();           
        }
        /// <summary>
        /// Run once a one has been rolled, by the AI or by the player.
        /// Ends the current round and updates the capture state and metrics.
        /// </summary>
        public void RolledOneSetUp()
        {
            // Only a one rolled on the player's turn counts toward quest tracking; the AI's ones
            // are not reported.
            if (PlayerTakingTurn)
            {
                Game1.QuestTracker.questtracker.OneWasRolled();
            }
            // The rolling state decides whose roll this was. Any state other than AIDiceRolling is
            // handled as the player's roll.
            if (gameroundstate == GameRoundState.AIDiceRolling)
            {
                // The AI's round ends with no capture evaluation and no turn banner change; only
                // the enemy metric is incremented.
                gameroundstate = GameRoundState.AIRoundOverSetUp;
                AttackPowerCalculator.metrics_enemy_onesrolled++;
            }
            else
            {

                if (Game1.PVP_Active)
                {
                    // The PVP critical check runs only for the player's one, before the round
                    // state changes.
                    this.pvp_criticalManager.CheckRollOne();
                }
                gameroundstate = GameRoundState.PlayerRoundOverFromRollingOne;
                AttackPowerCalculator.metrics_player_onesrolled++;
                // true marks this as a one, so SetUpMonsterCapture may make the last monster
                // uncatchable instead of catching it.
                SetUpMonsterCapture(this.CurrentAttackValue, true);
                turnbanner.SetTurnBannerTransition(true, true);
            }
            // These two calls run for both sides, so risky dice is told about every one, and
            // monster selection is cleared either way.
            Game1.riskydicecontroller.RolledAOne();
            DeselectMonsters();
        }

        /// <summary>
        /// Captures are considered only when exactly one monster is still alive. A normal attack
        /// catches it when its health is between Attackvalue minus the shop overroll allowance and
        /// Attackvalue. A one can permanently close the capture.
        /// </summary>
        public void SetUpMonsterCapture(Int32 Attackvalue, Boolean RolledaOne)
        {
            // Counts monsters with health above zero; a count of zero or more than one skips
            // capture entirely.
            Int32 countmonsters = 0;
            //get the count of live monsters in this round
            for (Int32 monsterloopcount = 0; monsterloopcount < this.monsters.Length; monsterloopcount++)
            {
                if (this.monsters[monsterloopcount].battledata.Health > 0)
                {
                    countmonsters++;
                }
            }

            //if there is only one live monster, test whether the attack value is enough to kill it
            //if so, flag it to be caught, and cause the battling message to catching message
            if (countmonsters == 1)
            {
                // The loop visits every monster, but the health checks below let only the single
                // live one be caught or blocked.
                for (Int32 monsterloopcount = 0; monsterloopcount < this.monsters.Length; monsterloopcount++)
                {
                    if (RolledaOne == false)
                    {
                        // Example: with Attackvalue 12 and an overroll allowance of 3, health 9 to
                        // 12 is caught. Health 8 was overkilled by more than the allowance, and
                        // health 13 survives; both still get the attack message if catchable.
                        if (this.monsters[monsterloopcount].battledata.Health > 0 && this.monsters[monsterloopcount].battledata.Health <= Attackvalue &&
                            monsters[monsterloopcount].battledata.Health >= Attackvalue - Shop_PurchasedItemsWaitingForTransfer.GetOverrollValueForCapture() && this.monsters[monsterloopcount].CanBeCaught == true)
                        {
                            this.monsters[monsterloopcount].HasBeenCaught = true;
                            this.monsters[monsterloopcount].battledata.capturemessage.AttackPerformed();
                        }
                        else if (this.monsters[monsterloopcount].battledata.Health > 0 && monsters[monsterloopcount].CanBeCaught == true)
                        {
                            this.monsters[monsterloopcount].battledata.capturemessage.AttackPerformed();
                        }
                    }
                    else
                    {
                        // On a one, if health is already below Attackvalue minus the allowance,
                        // the attack has overshot the capture window, so CanBeCaught is cleared
                        // and stays false. Example: Attackvalue 12, allowance 3, health 7 gives 7
                        // < 9, so the capture is blocked.
                        if (this.monsters[monsterloopcount].battledata.Health > 0 && this.monsters[monsterloopcount].battledata.Health < Attackvalue - Shop_PurchasedItemsWaitingForTransfer.GetOverrollValueForCapture() && this.monsters[monsterloopcount].CanBeCaught == true)
                        {
                            this.monsters[monsterloopcount].CanBeCaught = false;
                        }
                        // Runs for every entry in the array on a one, including monsters with zero
                        // health, passing each one's current health to its message.
                        this.monsters[monsterloopcount].battledata.capturemessage.RollAOne(this.monsters[monsterloopcount].battledata.Health);
                    }
                }
            }
        }

        /// <summary>
        /// Every flag leads to the same doubles check, so the flags only decide whether any points
        /// are scored. When none is set, pointstoadd stays 0 and dicebonustype is left unchanged.
        /// The first true flag, in the order attack, health, poison, vampire, wins.
        /// </summary>
        public void DiceRollComplete_CalculateResults(Int32 X, ref DicePointsType dicebonustype, out Int32 pointstoadd, Boolean Attack, Boolean poison, Boolean health, Boolean Vampire, DiceType dicetypeJustRolled)
        {
            pointstoadd = 0;

            //doesn't adjust for multipliers
            if (Attack)
            {
                pointstoadd = this.CheckStandardDiceForDoubles_Triples_Quads(X, ref dicebonustype, dicetypeJustRolled);
            }
            else if (health)
            {
                pointstoadd = this.CheckStandardDiceForDoubles_Triples_Quads(X, ref dicebonustype, dicetypeJustRolled);
            }
            else if (poison)
            {
                pointstoadd = CheckStandardDiceForDoubles_Triples_Quads(X, ref dicebonustype, dicetypeJustRolled);
            } else if (Vampire)
            {
                pointstoadd = CheckStandardDiceForDoubles_Triples_Quads(X, ref dicebonustype, dicetypeJustRolled);
            }
        }

        /// <summary>
        /// Counts the settled dice that share the checked type and the roll value of die X,
        /// including X itself. It applies any self multiplier, then scales by 2n - 1 for n matching
        /// dice, sets the Double, Triple or Quadruple bonus type, and recolours the matching dice.
        /// </summary>
        Int32 CheckStandardDiceForDoubles_Triples_Quads(Int32 X, ref DicePointsType dicebonustype, DiceType DiceTypeTocheck)
        {
            Int32 numberofdicewithsametype = 1;
            // Slots are indexed directly by die index, so this assumes Gamedice holds no more than
            // four dice. A -1 in a slot means that die is not part of the match.
            Int32[] IndexesOfDiceWithSimilarValue = new Int32[4];

            //set up the indexes list - thinking is this :
            //if the player rolls four copies of the attack dice, we need to have access to the dice with an attack value so that
            //we can change its graphics
            for (Int32 makelistvaluesunmatching = 0; makelistvaluesunmatching < IndexesOfDiceWithSimilarValue.Length; makelistvaluesunmatching++)
            {
                IndexesOfDiceWithSimilarValue[makelistvaluesunmatching] = -1;
            }

            //check our dice associations, check whether we are another one of this type of dice 
            //and that the one we are rolling ontop of is not another association for this type of ice
            for (Int32 looper = 0; looper <= Gamedice.Length - 1; looper++)
            {
                if (X != looper)
                {

                    // Only health, attack and poison types can form doubles; for any other type n
                    // stays 1 and no bonus is applied.
                    if (Dice.IsThisAHealthDice(DiceTypeTocheck) == true || Dice.IsThisAnAttackDice(DiceTypeTocheck) == true || Dice.IsThisAPoisonDice(DiceTypeTocheck) == true)
                    {
                        // A match needs a non-multiplier type, a die that has stopped rolling, a
                        // dicetype equal to the checked type and an equal RollResult. Die X is
                        // flagged as soon as any partner matches.
                        if (Dice.IsThisAMultiplierDice(DiceTypeTocheck) == false && this.Gamedice[looper].rolling == false && this.Gamedice[looper].dicetype == DiceTypeTocheck &&
                                                                        this.Gamedice[X].RollResult == this.Gamedice[looper].RollResult)
                        {
                            numberofdicewithsametype++;
                            IndexesOfDiceWithSimilarValue[looper] = 1;
                            IndexesOfDiceWithSimilarValue[X] = 1;
                        }
                    }
                }
            }

            Int32 pointstoadd = this.Gamedice[X].RollResult;
            Int32 selfmultiplier;
            if (Dice.IsThisASelfMultiplierDice(this.Gamedice[X].dicetype, out selfmultiplier))
            {
                // A self multiplier scales the roll by multiplier times n, then adds roll times
                // multiplier for each extra match. Example: roll 3, multiplier 2, n 2 gives 3 * 4
                // = 12, plus 6, for 18.
                pointstoadd = this.Gamedice[X].RollResult * (selfmultiplier * numberofdicewithsametype);
                if (numberofdicewithsametype > 1)
                {
                    Int32 extrapointstoadd =(this.Gamedice[X].RollResult)*selfmultiplier;
                    pointstoadd = pointstoadd + (extrapointstoadd * (numberofdicewithsametype - 1));
                }
            }
                

            if (numberofdicewithsametype > 1)
            {
                // The 2n - 1 factor makes a double worth 3x, a triple 5x and a quad 7x. Example: a
                // plain roll of 3 with n 2 gives 9, and with n 3 gives 15; the self-multiplied 18
                // above becomes 54.
                pointstoadd = pointstoadd * (numberofdicewithsametype + (numberofdicewithsametype - 1));

                if (numberofdicewithsametype == 2) { dicebonustype = DicePointsType.Double; }
                else if (numberofdicewithsametype == 3) { dicebonustype = DicePointsType.Triple; }
                else if (numberofdicewithsametype == 4) { dicebonustype = DicePointsType.Quadruple; }

               // PVP criticals are checked only for the player's turn and only when a bonus was
               // actually formed.
               if(Game1.PVP_Active && Game1.PlayerTakingTurn){
                    pvp_criticalManager.CheckDoubles(dicebonustype);
                }

                //change the graphics for each of the dice that had a similar value
                for (Int32 looper = 0; looper <= IndexesOfDiceWithSimilarValue.Length - 1; looper++)
                {
                    if (IndexesOfDiceWithSimilarValue[looper] != -1)
                    {
                        Gamedice[looper].SetDiceBonusColours(dicebonustype);
                    }
                }
            }
            return pointstoadd;
        }

        /// <summary>
        /// Overwrites, rather than adds to, the ref values with the running total times (RollResult
        /// - 1). Adding that amount to the existing total multiplies it by the roll. Example: a
        /// running attack of 10 and a rolled 3 give 20, so the total becomes 30; a rolled 1 adds 0.
        /// </summary>
        public void DiceRollComplete_CalculateMultipliersToExistingRoll(Int32 X, ref Int32 AttackPointsToAdd, ref Int32 PoisonPointsToAdd, ref Int32 HealthPointsToAdd, ref Int32 ElementalPointsToAdd, ref Int32 VampirePointsToAdd)
        {
            //store the previously rolled values.
            //additional values will be added/subtracted from this value, subject to whether the just rolled
            //dice has multipliers
            if (Dice.IsThisAnElementalDice(this.Gamedice[X].dicetype))
            {
               // The elemental check is a separate if, so a die can set elemental points and also
               // fall into one of the branches below.
               ElementalPointsToAdd = CurrentRollingElementalDiceValue_JustDice * (this.Gamedice[X].RollResult - 1);
            }
            if (Dice.IsThisAVampireDice(this.Gamedice[X].dicetype))
            {
                // The vampire amount is also copied into attack points, so vampire damage adds to
                // attack as well. This branch is checked before attack, poison and health, so it
                // takes precedence over them.
                VampirePointsToAdd = CurrentRollingVampireBonusValue_JustDice * (this.Gamedice[X].RollResult - 1);
                AttackPointsToAdd = VampirePointsToAdd;
            }
            else if (Dice.IsThisAnAttackDice(this.Gamedice[X].dicetype))
            {
                AttackPointsToAdd = CurrentRollingAttackDiceValue_JustDice * (this.Gamedice[X].RollResult - 1);
            }
            else if (Dice.IsThisAPoisonDice(this.Gamedice[X].dicetype))
            {
                PoisonPointsToAdd = CurrentRollingPoisonDiceValue_JustDice * (this.Gamedice[X].RollResult - 1);
            }
            else if (Dice.IsThisAHealthDice(this.Gamedice[X].dicetype))
            {
                HealthPointsToAdd = CurrentRollingHealthBonusValue_JustDice * (this.Gamedice[X].RollResult - 1);
            }
        }

        /// <summary>
        /// this method will apply any modifier dice to the attack values as they are rolled and generated
        /// </summary>
        public void CheckDiceJustRolledAgaianstExistingMultipliers(Int32 X, ref Int32 AttackPointsToAdd, ref Int32 PoisonPointsToAdd, ref Int32 HealthPointsToAdd, ref Int32 VampirePointsToAdd)
        {
            // Never changes from 1, so each multiplier die's factor is just its RollResult.
            Int32 numberofdicewithsametype = 1;

            // Each settled multiplier die other than X whose category matches X multiplies the
            // matching points, so factors compound. Example: attack points 6 with settled attack
            // multipliers showing 2 and 3 gives 6 * 2 * 3 = 36.
            for (Int32 looper = 0; looper <= Gamedice.Length - 1; looper++)
            {
                //find all the other dice rolls that just finished rolling and check whether a multiplier is among them
                if (this.Gamedice[looper].rolling == false && this.Gamedice[looper] != this.Gamedice[X] && Dice.IsThisAMultiplierDice(this.Gamedice[looper].dicetype) == true)
                {
                    if (Dice.IsThisAnAttackDice(this.Gamedice[X].dicetype))
                    {
                        if (Dice.IsThisAnAttackDice(this.Gamedice[looper].dicetype))
                        {
                            AttackPointsToAdd = AttackPointsToAdd * (this.Gamedice[looper].RollResult * numberofdicewithsametype);
                        }
                    }
                    else if (Dice.IsThisAPoisonDice(this.Gamedice[X].dicetype))
                    {
                        if (Dice.IsThisAPoisonDice(this.Gamedice[looper].dicetype))
                        {
                            PoisonPointsToAdd = PoisonPointsToAdd * (this.Gamedice[looper].RollResult * numberofdicewithsametype);
                        }
                    }
                    else if (Dice.IsThisAHealthDice(this.Gamedice[X].dicetype))
                    {
                        if (Dice.IsThisAHealthDice(this.Gamedice[looper].dicetype))
                        {
                            HealthPointsToAdd = HealthPointsToAdd * (this.Gamedice[looper].RollResult * numberofdicewithsametype);
                        }
                    }
                    // The vampire check is separate from the chain above, so a die that also
                    // counts as attack, poison or health can be multiplied in both places.
                    if (Dice.IsThisAVampireDice(this.Gamedice[X].dicetype) == true)
                    {
                        if (Dice.IsThisAVampireDice(this.Gamedice[looper].dicetype))
                        {
                            VampirePointsToAdd = VampirePointsToAdd * (this.Gamedice[looper].RollResult * numberofdicewithsametype);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the static definition tables for the five dungeon areas in sequence. Each call
        /// replaces its own array, so running this again rebuilds the tables rather than appending
        /// to them.
        /// </summary>
        public static void SetUpDungeonData()
        {
            SetUpNearbyVillageData();
            SetUp_ValleyOfTombsData();
            SetUp_ForestOfTrees();
            SetUp_Lake();
            SetUp_CavesofHotFire();
        }

        internal static void SetUpNearbyVillageData()
        {
            // Creates a new array of eleven definitions on every call. The first entry uses the
            // Random theme with every layer set to None and white tints. The other ten are Custom
            // themes, each combining wall, feature, floor, far background and sky types with their
            // tint colours. The final boolean is false in every entry.
            DungeonDataArray_NearbyVillage = new DungeonDefiniton[]
            {
                new DungeonDefiniton(DungeonTheme.Random, DungeonWallType.None, Color.White, DungeonFeatureType.None, Color.White, DungeonFloorType.None, Color.White, DungeonFarBackgroundType.None, Color.White, SkyFeatureType.None,Color.White,Color.White,Color.White,PixelDice.GrassState.None, Color.White, false),
               new DungeonDefiniton(DungeonTheme.Custom, DungeonWallType.LightBricks, new Color(80, 10, 110), DungeonFeatureType.BookShelfAndClayPillars, new Color(196, 184, 158), DungeonFloorType.WoodenSlats, Color.White, DungeonFarBackgroundType.None, Color.White, SkyFeatureType.None, Color.White, Color.Black, Color.White, PixelDice.GrassState.None, Color.White, false),
               new DungeonDefiniton(DungeonTheme.Custom, DungeonWallType.Grass, Color.White, DungeonFeatureType.BigTree_Shrines_And_StoneTablets, Color.White, DungeonFloorType.Dirt, Color.White, DungeonFarBackgroundType.Hills, Color.White, SkyFeatureType.Clouds1, Color.White, new Color(115, 187, 249), new Color(204, 245, 245), PixelDice.GrassState.Draw_NormalGrassInfront, Color.White, false),
               new DungeonDefiniton(DungeonTheme.Custom, DungeonWallType.None, Color.White, DungeonFeatureType.ChurchArch, Color.White, DungeonFloorType.ArchwayBases, new Color(220, 150, 120), DungeonFarBackgroundType.StainedGlass, Color.White, SkyFeatureType.None, Color.White, Color.Black, Color.White, PixelDice.GrassState.None, Color.White, false),
               new DungeonDefiniton(DungeonTheme.Custom, DungeonWallType.MouldyBrick, new Color(180, 180, 255), DungeonFeatureType.SewageOutflowAndMetalgrating,new Color(111, 243, 151), DungeonFloorType.UndergroundPipes, new Color(111,243,151), DungeonFarBackgroundType.None, Color.White, SkyFeatureType.None, Color.White, Color.Black, Color.White, PixelDice.GrassState.None, Color.White, false),
               new DungeonDefiniton(DungeonTheme.Custom, DungeonWallType.Grass, new Color(255, 128, 20), DungeonFeatureType.PillarWithArch, new Color(90, 255, 90), DungeonFloorType.LargeTiles, new Color(90,200,90), DungeonFarBackgroundType.None, Color.White, SkyFeatureType.None, Color.White, Color.Black, Color.White, PixelDice.GrassState.None, Color.White, false),
               new DungeonDefiniton(DungeonTheme.Custom, DungeonWallType.BookShelfBackground, new Color(180, 180, 180), DungeonFeatureType.GoldenStatues, Color.White, DungeonFloorType.WoodenSlats, Color.White, DungeonFarBackgroundType.None, Color.White, SkyFeatureType.None, Color.White, Color.Black, Color.White, PixelDice.GrassState.None, Color.White, false),
               new DungeonDefiniton(DungeonTheme.Custom, DungeonWallType.None, Color.White, DungeonFeatureType.BurningHouses, Color.White, DungeonFloorType.Dirt, new Color(180,180,180), DungeonFarBackgroundType.None, Color.White, SkyFeatureType.None, Color.White, new Color(224, 67, 19), Color.Black, PixelDice.GrassState.None, Color.White, false),
               new DungeonDefiniton(DungeonTheme.Custom, DungeonWallType.Grass, new Color(255, 120, 255), DungeonFeatureType.StreetLight, Color.White, DungeonFloorType.WoodenSlats, new Color(110,120,180), DungeonFarBackgroundType.Street, Color.White, SkyFeatureType.None, Color.White, new Color(150, 80, 50), new Color(5,5,5), PixelDice.GrassState.None, Color.White, false),
               new DungeonDefiniton(DungeonTheme.Custom, DungeonWallType.None, new Color(200, 255, 200), DungeonFeatureType.ChurchArch, new Color(200, 255, 200), DungeonFloorType.BlueMarble, new Color(10, 200, 200), DungeonFarBackgroundType.HousesOnHills, new Color(200, 200, 255), SkyFeatureType.Clouds1, Color.White, new Color(45, 31, 131), new Color(213, 73, 73), PixelDice.GrassState.None, Color.White, false),
               new DungeonDefiniton(DungeonTheme.Custom, DungeonWallType.VeryMouldyWalls, new Color(220, 20, 20), DungeonFeatureType.MetalGrating, new Color(100, 20, 20), DungeonFloorType.SoilAndBoulders, new Color(255, 90, 10), DungeonFarBackgroundType.None, Color.White, SkyFeatureType.None, Color.White, Color.Black, Color.White, PixelDice.GrassState.None, Color.White, false)
            };
        }
    }
}
