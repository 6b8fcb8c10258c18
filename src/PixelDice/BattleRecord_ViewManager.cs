/*
 * Runs the battle-record screen, where the player picks an opponent and the screen then waits for
 * the server. SetUpBattleRecords creates the results table, a trophy-dice mini display, an error
 * back button and a dimming square, so it must run before update or draw. Each frame,
 * UpdateBattleRecords passes taps to the table. The first random or specific opponent request
 * switches the screen into a loading state, and from then on it polls PVP_GameManager flags until
 * the opponent data is ready and reports StartBattle. If loading runs on past the timeout, an
 * error overlay appears, and its back button reports GoBackBecauseOfError.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.PVP_Mode;
using SEngine.Localization;

namespace PixelDice
{
    class BattleRecord_ViewManager
    {
        /// <summary>
        /// Becomes true once loading times out and is cleared only by SetUpBattleRecords, so the
        /// overlay stays up for the rest of this screen.
        /// </summary>
        bool ErrorActive;
        TableForBattleResults BattleResultsTable;
        /// <summary>
        /// Once true, later table requests are ignored until SetUpBattleRecords runs again.
        /// </summary>
        bool ServerIsLoading = false;
        bool RandomPlayerRatherThanSpecificHero = false;
        /// <summary>
        /// Accumulates DeltaTime only while ServerIsLoading is true; the error overlay starts once
        /// it passes 10.
        /// </summary>
        float ScreenTimer;
        PixelDice.PVP_Mode.TrophyDiceMiniDisplayForRemoteResultsTable PlayerTrophyProgress;
        CharacterSelect_OKButton_NonStatic backbutton;
        GameObject BlackSquare;
        /// <summary>
        /// Target alpha for the overlay; the back button and the error text are held back until the
        /// square's alpha values equal this value.
        /// </summary>
        static float BlackSquareTargetAlpha = 0.7f;
        /// <summary>
        /// StartBattle can stay true for many frames, so this flag keeps
        /// SetUpDataFromOpponentDataDice to one call per setup.
        /// </summary>
        bool DataDiceSetUp;

        public void SetUpBattleRecords(Player localplayer)
        {
            DataDiceSetUp = false;
            ScreenTimer = 0;
            PlayerTrophyProgress = new PixelDice.PVP_Mode.TrophyDiceMiniDisplayForRemoteResultsTable();

            BattleResultsTable = new TableForBattleResults();
            BattleResultsTable.SetUpNewTable(localplayer);

            ServerIsLoading = false;

            backbutton = new CharacterSelect_OKButton_NonStatic();
            backbutton.ActivateNewButton(localplayer, Game1.ReferenceScreenRes * 0.5f);
            backbutton.OKButton.SetButtonText(false, Localization.GetText(1576), "");
            backbutton.OKButton.DrawRect.Width = 150;
            // The button is enabled here but is only updated and drawn while ErrorActive is true.
            backbutton.OKButton.SetToError();
            backbutton.OKButton.enabled = true;
            ErrorActive = false;

            BlackSquare = new GameObject();
            BlackSquare.SetAllColours(0, 0, 0);
            BlackSquare.SetAlpha(false, 0.4f, 0, BlackSquareTargetAlpha);
            BlackSquare.DrawRect = Game1.WhitePixelRect;
            BlackSquare.SetDrawOriginToCentre();
        }

        /// <summary>
        /// StartBattle and GoBackBecauseOfError are set again on every call. The caller acts on
        /// them, and hero supplies the XP level used for a random-opponent request.
        /// </summary>
        public void UpdateBattleRecords(float DeltaTime, Vector2[] MultiTouchTapArray, out bool StartBattle, Hero hero, Player localplayer, out bool GoBackBecauseOfError, int SelectedLocalPlayerID)
        {
            GoBackBecauseOfError = false;
            PlayerTrophyProgress.UpdateTrophyDiceMiniDisplayForRemoteResultsTable(DeltaTime);

            StartBattle = false;

            bool RequestForRandomOpponent = false;
            bool RequestForSpecificOpponent = false;
            // The table is updated every frame, even while loading, but its requests are only
            // acted on below when not loading.
            BattleResultsTable.UpdateTable(DeltaTime, MultiTouchTapArray, out RequestForRandomOpponent, out RequestForSpecificOpponent, localplayer);

            if (!ServerIsLoading)
            {
                if (RequestForRandomOpponent)
                {
                    ServerIsLoading = true;

                    PVP_GameManager.RetrieveRandomEnemy(hero.battledata.CurrentXPLevel, localplayer, SelectedLocalPlayerID);
                }
                else if (RequestForSpecificOpponent)
                {
                    // A specific-opponent request only enters the loading state; no request is
                    // sent from here.
                    ServerIsLoading = true;
                }

                // Clearing both flags stops the StartBattle checks below from passing on a
                // previous download's result, so they wait until TrophyDiceDownloaded is set true
                // again.
                if (ServerIsLoading)
                {
                    PVP_GameManager.WaitingForTrophyDiceDownload = false;
                    PVP_GameManager.TrophyDiceDownloaded = false;
                }
            }
            else
            {

                ScreenTimer += DeltaTime;
                // With DeltaTime 0.016 per frame, this passes after about 626 frames of loading.
                if (ScreenTimer > 10)
                {
                    ErrorActive = true;
                }

                if (ErrorActive)
                {
                    BlackSquare.UpdateColours(DeltaTime);

                    // The back button ignores taps until the square's fade target equals the
                    // constant.
                    if (BlackSquare.fTargetAlpha == BlackSquareTargetAlpha)
                    {
                        GoBackBecauseOfError = backbutton.UpdateOKButton(MultiTouchTapArray, DeltaTime);
                    }
                }

                // A revenge battle waits on the specific-enemy flags, and any other battle waits
                // on the new-hero and opponent data-dice flags. Both paths also require the trophy
                // dice to be downloaded and no trophy-dice retrieval in progress.
                if (PVPBattleRecord_Manager.ThisIsARevengeBattle)
                {
                    
                    if (!PVP_GameManager.RecievingSpecificEnemyFromServer && PVP_GameManager.SpecificEnemyFromServerHasBeenSet && !PVP_GameManager.WaitingForTrophyDiceDownload && PVP_GameManager.TrophyDiceDownloaded && !PVP_GameManager.RetrieveingPrivateOpponentTrophyDiceCountFromServer && !PVP_GameManager.RetrieivingOpponentTrophyDiceFromServer)
                    {
                        StartBattle = true;
                    }
                    
                }
                else
                {
                   
                    if (PVP_GameManager.NewHeroHasBeenSet && !PVP_GameManager.RecievingHeroFromServer && !PVP_GameManager.WaitingForTrophyDiceDownload && PVP_GameManager.TrophyDiceDownloaded && !PVP_NetworkEvents.IsWaitingForOpponenentDataDice && !PVP_GameManager.RetrieveingPrivateOpponentTrophyDiceCountFromServer && !PVP_GameManager.RetrieivingOpponentTrophyDiceFromServer)
                    {
                        StartBattle = true;
                    }
                    
                }             

                if (StartBattle)
                {   
                    if (!DataDiceSetUp)
                    {
                        DataDiceSetUp = true;
                        SignInController.SetUpDataFromOpponentDataDice(localplayer);
                    }

                }                
            }
        }

        public void DrawBattleRecords(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            BattleResultsTable.DrawNewTable(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);
            PlayerTrophyProgress.DrawTrophyDiceMiniDisplayForRemoteResultsTable(pointspritebatch, GameFont, SpriteSheet);

            if (ErrorActive)
            {
                // Two centred rectangles, 910x260 under 900x250, give the error panel a 5-unit
                // border on each side.
                BlackSquare.Draw(pointspritebatch, SpriteSheet, new Vector2(512, Game1.ReferenceScreenRes.Y * 0.4f), new Vector2(910, 260), 0, true, Game1.WhitePixelRect, BlackSquare.fAlpha, new Color(0.6f, 0.2f, 0.2f));
                BlackSquare.Draw(pointspritebatch, SpriteSheet, new Vector2(512, Game1.ReferenceScreenRes.Y * 0.4f), new Vector2(900, 250), 0, true, Game1.WhitePixelRect, BlackSquare.fAlpha, new Color(0.4f, 0.2f, 0.2f));

                if (BlackSquare.fAlpha == BlackSquareTargetAlpha)
                {
                    TextFunctions.DrawJustifiedText(Localization.GetText(1574), 4, new Vector2(512, 250), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(Localization.GetText(1575), 4, new Vector2(512, 300), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);

                }

                backbutton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);
            }
        }
    }
}
