/*
 * Drives the popup that shows a dice roll's result: a number that drops in from above the screen
 * and then grows and fades. On a failed roll of one it instead shows a red flash with two lines of
 * text sliding across. SpawnDicePoints arms an inactive popup and chooses its text, colours and
 * target. UpdateDicePoints then runs each frame: it moves the text, times the failure sequence
 * against the death skull's scale, and clears bActive when done. DrawDicePoints renders whatever
 * is active. The failure text offsets are static, so every instance shares them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    /// <summary>
    /// Base class for DicePoints
    /// </summary>
    class DicePoints : GameObject
    {
       /// <summary>
       /// Shared by all instances. X holds the horizontal position of the lower failure line and Y
       /// that of the upper one, as DrawDicePoints reads them.
       /// </summary>
       static  Vector2 FailedStringOffset;
       static  Vector2 FailedStringTargetOffset;

        float LerpTimerForFail;

        float RoundOverTextTimer;

        DicePointsType dicepointstype;

        string TextString;

        bool RollOneLerpStarted;

        public bool AttackFailedLerpComplete;

        Vector2 TargetLocation;

        /// <summary>
        /// Looked up once when the type is first used, not on each spawn.
        /// </summary>
        static string FailString = SEngine.Localization.Localization.GetText(1438);//"Failed!";
        
        /// <summary>
        /// Popups start inactive, so the first SpawnDicePoints call arms them.
        /// </summary>
        public DicePoints()
        {


            bActive = false;


        }

        /// <summary>
        /// Spawn the Dice points in, based on what attack they rolled on the dice. Create a pulse effect up to an 
        /// area in the top half of the screen. And then it fades out.
        /// Shockwave strings for bonus dice points, comming out from behind that
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="dicePointsType"></param>
        public bool SpawnDicePoints(int Value, DicePointsType dicePointsType, ActiveTutorialMode tutorialmode, DicePointsType pointstype,


            //Sometimes you dont roll a dice, so if those flags are rested then you need to check that this has been rested first
            bool RolledAOne, int HealthRoll, int PoisonRoll)
        {

            // These resets run before the bActive check, so they apply on every call, including
            // one that returns false because a popup is already showing.
            BlackAlpha = new GameObject();
            AttackFailedLerpComplete = false;

            RoundOverTextTimer = 0;
            dicepointstype = dicePointsType;
            RollOneLerpStarted = false;

            bool PlayerRolled = false;

            AttackFailed = false;


            // Only an inactive popup is armed, and the return value is true only in that case.
            if (bActive == false)
            {

                lifetimer = 0;
                bActive = true;

                PlayerRolled = true;

                // The failure branch is taken only when Value is 1 or less and RolledAOne is set.
                // Example: Value 1 with RolledAOne false still shows a normal number, and so does
                // Value 4 with RolledAOne true.
                if (Value > 1 || (RolledAOne == false))
                {

              


                    // The number text comes from pointstype, while the bonus line and movement
                    // speed come from dicePointsType; the two parameters are read separately. Heal
                    // and Poison show their own roll values instead of Value.
                    if (pointstype == DicePointsType.Attack)
                    {
                        TextString = "+" + Value;

                        SetAllColours(.9f, .9f, .5f);
                        SetAlpha(false, 0f, .7f, .7f);
                    }
                    else if (pointstype == DicePointsType.Heal)
                    {
                        TextString = "+" +  HealthRoll;

                        SetAllColours(0.5f, .9f, .5f);
                        SetAlpha(false, 0f, .7f, .7f);
                    }
                    else if(pointstype == DicePointsType.Poison)
                    {
                        TextString = "+" + PoisonRoll ;

                        SetAllColours(0.8f, .2f, .8f);
                        SetAlpha(false, 0f, .7f, .7f);
                    }

                    


                    // Double and Triple report to the quest tracker only on the player's turn.
                    // Quadruple never reports.
                    if (dicepointstype == DicePointsType.Double)
                    {

                        BonusString = SEngine.Localization.Localization.GetText(1439); //"Double!";
                        SetColours(false, 0.4f, 1f, 1f, 1f, 0.8f, 0.4f, 0.2f);
                        if (Game1.PlayerTakingTurn)
                        {
                            Game1.QuestTracker.questtracker.DoubeRolled();
                        }  
                    }
                    else if (dicepointstype == DicePointsType.Triple)
                    {
                        BonusString = SEngine.Localization.Localization.GetText(1440);//"Triple!";
                        SetColours(false, 0.4f, 1f, 1f, 1f, 0.7f, .8f, 0.25f);
                        if (Game1.PlayerTakingTurn)
                        {
                            Game1.QuestTracker.questtracker.TripleRolled();
                        }
                    }
                    else if (dicepointstype == DicePointsType.Quadruple)
                    {
                        BonusString = SEngine.Localization.Localization.GetText(1441);//"Quadruple !";
                        SetColours(false, 0.4f, 1f, 1f, 1f, 0.85f, .647f, 0.125f);
                    }

                }
                // Roll one failed attack
                else
                {

                    // BlackAlpha drives the red full-screen flash drawn for a failed roll.
                    TextString = "1!";

                    SetAllColours(1f, 0f, 0f);

                    SetAlpha(false, 0f, .7f, .7f);

                    AttackFailed = true;

                    BlackAlpha.SetAlpha(false, 0.6f , 0f, 0.1f );


                }


                // Starts 500 units above the top edge, centred, and travels down to TargetLocation
                // in UpdateDicePoints.
                vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, -500f);

                TargetLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.00006660f);


                // During these two tutorial steps the number stops a third of the way down the
                // screen.
                if (tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice || tutorialmode == ActiveTutorialMode.EnemyRollsAOne)
                {

                    TargetLocation.Y = Game1.ReferenceScreenRes.Y * 0.3333f;

                }



                // A failure overrides both the tutorial target and the alpha set above. It holds
                // the text fully visible at a fifth of the screen height.
                if ( AttackFailed)
                {

                    TargetLocation.Y = Game1.ReferenceScreenRes.Y * 0.2f;

                    fAlpha = 1f;
                    
                    fTargetAlpha = 1f;
                }

                

                LerpTimer = 0;

                // Starting size. Once scaling begins it grows by 30 per second, so half a second
                // later it is 35.
                scale = 20f;

                HasStartedScaling = false;

            }

            return PlayerRolled;

        }

        private GameObject BlackAlpha;

        private string BonusString = "";

        float LerpTimer;

        float PauseTimer;

        //Start shrinking the UI at a certain point
        bool HasStartedScaling;

        public bool AttackFailed;

        float lifetimer;

        public void UpdateDicePoints(float DeltaTime, DeathSkull deathskull)
        {

            if (bActive)
            {


                lifetimer += DeltaTime;

                Color BonusTextClr = Color.Goldenrod;

                switch (dicepointstype)
                {

                    case DicePointsType.Double:

                        break;
                    case DicePointsType.Triple:

                        break;
                    // Only Quadruple cycles its colours each frame. Double and Triple keep the
                    // colours set at spawn.
                    case DicePointsType.Quadruple:

                        ColourCycle(.1f, .85f, .647f, .125f, 1f, 1f, 0.5f);

                        break;

                    default:

                        break;

                }

                BlackAlpha.UpdateColours(DeltaTime);


                UpdateColours(DeltaTime);

                // Bonus, heal and poison types move at a quarter of the Attack speed.
                float MultiSpeed = 1f;

                if (dicepointstype != DicePointsType.Attack)
                {
                    MultiSpeed = 0.25f;
                }




                MathStuff.LerpVector(DeltaTime * 3f * MultiSpeed, 0.8f, 1f, ref LerpTimer, TargetLocation, ref vLocation);

               // The failure sequence starts once, on the first frame the death skull's scale is
               // below 166. It fades the skull, turns scaling on at once, and places both failure
               // lines off screen. The upper line starts at X = 1.5 screen widths and the lower at
               // X = minus one width, and both head for the centre.
               if( AttackFailed && deathskull.scale < 166f)
                {
                    if(RollOneLerpStarted == false)
                    {
                        RollOneLerpStarted = true;
                        FailedStringTargetOffset = new Vector2(Game1.ReferenceScreenRes.X * 0.5f , Game1.ReferenceScreenRes.X * 0.5f);
                        FailedStringOffset = new Vector2(-Game1.ReferenceScreenRes.X , Game1.ReferenceScreenRes.X * 1.5f);
                        deathskull.SetAlpha(false, 1.5f,1f, 0f);
                        SetAllColours(1f, 0f, 0f);
                        SetAlpha(false, 0.5f, 1f, 0f);
                        LerpTimerForFail = 0f;
                        //Start Scalling down straight away
                        HasStartedScaling = true;
                    }

                }


                if (AttackFailed && RollOneLerpStarted)
                {

                    RoundOverTextTimer += DeltaTime;


                    MathStuff.LerpVector(DeltaTime, 0.3f, 0.2f, ref LerpTimerForFail, FailedStringTargetOffset, ref FailedStringOffset);

                    // The exit is scheduled only after the offset has reached its target exactly
                    // and 1.5 seconds have passed. The Y > 0 test stops it being scheduled again
                    // once the target has been flipped. The upper line then leaves to the left,
                    // toward minus one width, and the lower to the right, toward 1.5 widths, while
                    // the red flash fades.
                    if(FailedStringOffset == FailedStringTargetOffset && FailedStringTargetOffset.Y > 0 )
                    {
                        if(RoundOverTextTimer > 1.5)
                        {
                            BlackAlpha.SetAlpha(true, 0.2f,  0f, 0f);

                            FailedStringTargetOffset.Y = -Game1.ReferenceScreenRes.X;

                            FailedStringTargetOffset.X = Game1.ReferenceScreenRes.X * 1.5f;
                        }
                       
                    }

                    // Set once the red flash has fully faded. Only the next spawn clears it again.
                    if(BlackAlpha.fAlpha == 0)
                    {
                        AttackFailedLerpComplete = true;
                    }


                }

                // A normal popup starts its grow-and-fade once it is within 5 units of its target.
                float DistanceNeeded = (vLocation - TargetLocation).Length();

                //Start Scalling down straight away
                if (DistanceNeeded < 5 && HasStartedScaling == false && AttackFailed == false)
                {
                    HasStartedScaling = true;

                    SetAlpha( true,1f, 0f, 0f);

                }

                if (HasStartedScaling)
                {

                    scale += DeltaTime * 30f;


                    // A normal popup ends when its alpha reaches 0. A failed one ends when the
                    // lower failure line passes 1.4 screen widths, which happens during its exit
                    // toward 1.5 widths.
                    if(!AttackFailed)
                    {
                        if (fAlpha == 0)
                        {
                            bActive = false;

                        }
                    }
                    else
                    {
                        if(FailedStringOffset.X > Game1.ReferenceScreenRes.X * 1.4f)
                        {
                            bActive = false;
                        }
                    }

                  
                }


            }
        }



        public void DrawDicePoints(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D SpriteSheet)
        {

            if (bActive)
            {

                // Red full-screen overlay whose opacity follows BlackAlpha.
                if(AttackFailed)
                {
                    pointspritebatchtoplayer.Draw(SpriteSheet, Vector2.Zero, Game1.WhitePixelRect, Color.Red * BlackAlpha.fAlpha, 0, Vector2.Zero, Game1.Reposition(Game1.ReferenceScreenRes), SpriteEffects.None, 0);

                }

                // The upper line uses the Y offset as its X position and the lower line uses X,
                // matching the static offsets set in UpdateDicePoints.
                if (RollOneLerpStarted)
                {

                   
                    TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1437), 15 , 
                        new Vector2(  FailedStringOffset.Y, Game1.ReferenceScreenRes.Y * 0.25f), GetColour(), 
                        1f, GameFont, pointspritebatchtoplayer, true,true);


                    TextFunctions.DrawJustifiedText(FailString, 15, 
                        new Vector2( FailedStringOffset.X, Game1.ReferenceScreenRes.Y * 0.65f), GetColour(), 
                        1f, GameFont, pointspritebatchtoplayer, true,true);

                }

                // Non-Attack types also draw a fixed copy of the number (size 20) and bonus (size
                // 7) at the resting position, beneath the moving copy drawn next.
                if ((dicepointstype != DicePointsType.Attack))
                {


                    Vector2 TargetLocationInstatnly = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.00006660f);

                   

                   TextFunctions.DrawJustifiedText(TextString, 20, new Vector2(TargetLocationInstatnly.X, TargetLocationInstatnly.Y + Game1.ReferenceScreenRes.Y * 0.2f), GetColour(), fAlpha, GameFont, pointspritebatchtoplayer, true, true);

                   TextFunctions.DrawJustifiedText(BonusString, 7, new Vector2(TargetLocationInstatnly.X, TargetLocationInstatnly.Y + Game1.ReferenceScreenRes.Y * 0.3f), GetColour(), fAlpha, GameFont, pointspritebatchtoplayer, true, true);



                }

                TextFunctions.DrawJustifiedText(TextString, scale, new Vector2(vLocation.X, vLocation.Y + Game1.ReferenceScreenRes.Y * 0.2f), GetColour(), fAlpha, GameFont, pointspritebatchtoplayer, true, true);

                if ((dicepointstype != DicePointsType.Attack))
                {

                    // The bonus line is 35% of the main text's size, so at the starting scale of
                    // 20 it is 7, the same as the fixed copy.
                    TextFunctions.DrawJustifiedText(BonusString, scale * 0.35f, new Vector2(vLocation.X, vLocation.Y + Game1.ReferenceScreenRes.Y * 0.3f), GetColour(), fAlpha, GameFont, pointspritebatchtoplayer, true, true);

                }



            }
        }



    }
}
