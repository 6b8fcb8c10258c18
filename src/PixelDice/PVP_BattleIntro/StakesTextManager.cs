/*
 * Builds the stake messages shown before a PVP battle from the values held in PVP_GameManager.
 * There are three or four lines depending on the bonus stake, plus an optional message about
 * blocked freezes. Update, deactivate and draw each walk the non-null messages. Completion is
 * reported only after DeacticateStakesMessage has been called and every array message's lerper has
 * fallen to -1000 or below. The same file holds TrophyDiceLerper and TrophyDiceViewManger, which
 * set up number lerps for the player's and the opponent's trophy dice.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Lerp;
namespace PixelDice.PVP_BattleIntro
{

    class StakesTextManager
    {
        /// <summary>
        /// Holds four slots; slot 3 stays null when there is no bonus stake, which is why every
        /// loop checks for null.
        /// </summary>
        StakesMessage[] stakesmessages;

        StakesMessage BlockedForFrozenTextLerper;

        bool StartCheckingForCompletion;

        /// <summary>
        /// Stays false until the update after deactivation, and then only while no array message is
        /// above -1000.
        /// </summary>
        public bool IsComplete;

        bool BlockMessageActive;

        public StakesTextManager()
        {
            IsComplete = false;
            stakesmessages = new StakesMessage[4];

            stakesmessages[0] = new StakesMessage(TransitionalText.Stakes, 600, 0);
            stakesmessages[0].scale = 8;

            // With a bonus stake the bonus line goes between the opponent and player lines (four
            // messages); without one, only three are made.
            if(PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow > 0)
            {
                stakesmessages[1] = new StakesMessage(TransitionalText.OpponentStakes + PVP_GameManager.OponentVulnerableDice + TransitionalText.OpponentStakes2, 660, 1);
                stakesmessages[2] = new StakesMessage(PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow + TransitionalText.BonusFreeze, 700, 2);
                stakesmessages[3] = new StakesMessage(TransitionalText.PlayerStakes1 + PVP_GameManager.PlayerVulnerableDice + TransitionalText.PlayerStakes2, 740, 3);
            }
            else
            {
                stakesmessages[1] = new StakesMessage(TransitionalText.OpponentStakes + PVP_GameManager.OponentVulnerableDice + TransitionalText.OpponentStakes2, 680, 1);
                stakesmessages[2] = new StakesMessage(TransitionalText.PlayerStakes1 + PVP_GameManager.PlayerVulnerableDice + TransitionalText.PlayerStakes2, 730, 2);
            }

            // The blocked message is made only when some dice wins were blocked; if the opponent
            // has no vulnerable dice at all, it is replaced by the all-blocked text.
            if(PVP_GameManager.PVP_OponentManager_DiceWinBlockedDueToFrozenDice > 0)
            {
                BlockMessageActive = true;
                BlockedForFrozenTextLerper = new StakesMessage(PVP_GameManager.PVP_OponentManager_DiceWinBlockedDueToFrozenDice + TransitionalText.NewFreezesBlocked, 400, 0);
                if (PVP_GameManager.OponentVulnerableDice == 0)
                {
                    BlockedForFrozenTextLerper = new StakesMessage(TransitionalText.NewFreezesAllBlocked, 400, 0);
                }
            }
            
        }

        /// <summary>
        /// IsComplete is set true and then cleared by any message still above -1000. The flag is
        /// read before the loop, so the earliest completion is on the update after deactivation.
        /// The blocked-freeze message does not count toward completion.
        /// </summary>
        public void UpdateStakesMessages(float DeltaTime)
        {
            if (StartCheckingForCompletion) IsComplete = true;

            for(int x = 0; x < stakesmessages.Length; x++)
            {
                if(stakesmessages[x] != null)
                {
                    stakesmessages[x].UpdateStakesMessage(DeltaTime);
                    if (StartCheckingForCompletion && stakesmessages[x].lerper.Value > -1000) IsComplete = false;
                }
            }
            if(BlockMessageActive)
            BlockedForFrozenTextLerper.UpdateStakesMessage(DeltaTime);
        }

        /// <summary>
        /// Each array message gets its own slot index; the blocked message is passed 0.
        /// </summary>
        public void DeacticateStakesMessage()
        {
            StartCheckingForCompletion = true;
            for (int x = 0; x < stakesmessages.Length; x++)
            {
                if (stakesmessages[x] != null)
                {
                    stakesmessages[x].Deactivate(x);
                }
            }
            if (BlockMessageActive)
                BlockedForFrozenTextLerper.Deactivate(0);
        }

        public void DrawStakesMessage(SpriteFont GameFont,SpriteBatch pointspritebatch)
        {
            for (int x = 0; x < stakesmessages.Length; x++)
            {
                if (stakesmessages[x] != null)
                {
                    stakesmessages[x].DrawStaksText(pointspritebatch, GameFont);
                }
            }
            if (BlockMessageActive)
                BlockedForFrozenTextLerper.DrawStaksText(pointspritebatch, GameFont);

        }

    }


    /// <summary>
    /// Index 0 is the player's trophy dice at x 256, and any other index is the opponent's at x
    /// 768; the number lerp starts from that side's trophy dice count.
    /// </summary>
    class TrophyDiceLerper : GameObject
    {
        bool PlayerDice;

        NumberLerp numlerper;

        Lerp_OffsetManager[] lerper;

        int Activelerps;

        public TrophyDiceLerper(int Index)
        {
            numlerper = new NumberLerp();
            if(Index == 0)
            {
                PlayerDice = true;
                this.vLocation = new Vector2(256, 400);
                numlerper.SetBasicNumberAndTarget(Player.TrophyDiceCount, 0.8f);
                
            }
            else
            {
                PlayerDice = false;
                this.vLocation = new Vector2(768, 400);
                numlerper.SetBasicNumberAndTarget(PVP_GameManager.OpponentDataDice.TrophyDice, 0.8f); 
            }
        }

        /// <summary>
        /// The player's dice get offsets of (-100, -400) and the opponent's (100, -400), so the two
        /// sides move up and away in mirrored directions.
        /// </summary>
        void setuplerper(int NumberOfDiceToMove)
        {
            float directionMultiplier = 1;
            if (PlayerDice)
                directionMultiplier = -1;


            lerper = new Lerp_OffsetManager[NumberOfDiceToMove];

            for (int x = 0; x < lerper.Length; x++)
            {
                lerper[x].SetUpCustomLerp(Vector2.Zero,new Vector2(100 * directionMultiplier, -400));
            }
        }


        /// <summary>
        /// Only the first Activelerps entries are advanced; the loop stops at the first index at or
        /// past that count.
        /// </summary>
        public void UpdateDiceLerper(float DeltaTime)
        {
            for (int x = 0; x < lerper.Length; x++)
            {
                if (x >= Activelerps)
                    break;

                lerper[x].UpdateLerp(DeltaTime);

            }
        }

        public void DrawDiceLerper(SpriteBatch pointspritebatch)
        {

        }


    }

    /// <summary>
    /// Creates exactly two lerpers: slot 0 for the player and slot 1 for the opponent.
    /// </summary>
    class TrophyDiceViewManger
    {

        TrophyDiceLerper [] dicelerper;

        public TrophyDiceViewManger()
        {
            dicelerper = new TrophyDiceLerper[2];

            for (int x = 0; x < dicelerper.Length; x++)
            {
                dicelerper[x] = new TrophyDiceLerper(x);
            }

        }

        public void Updatetrophydiceviewer()
        {

        }

        public void DrawTrophyDiceViewer()
        {

        }
    }
}
