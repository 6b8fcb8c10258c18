/*
 * Shows the newly built dice: one neutral-element dice of the given type is placed at the shared
 * reward location, scaled in by a float lerper and drawn over a scaler controller's effect, with a
 * localized heading and description above it. The constructor prepares every piece, and
 * UpdateAwesomeDice advances them each frame. The owner draws in two passes, DrawAwesomeDice for
 * the effect behind and DrawAwesomeDiceSecondCall for the dice itself, so other sprites can be
 * layered between them. DrawHeading draws the text.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class DiceBuilder_AwesomeDiceReveal
    {
        public Dice unlockeddice;

        DiceScalerController scalecontroller;
        LerpHandler_Float dicescaleLerper;


        LerpHandler_Float EarneddicescaleLerper;
        string RewardString;
        string RewardStringDescription;

        GameObject DiceMadeTextAlpha;

        /// <summary>
        /// Turns true once the heading's alpha first reaches exactly 1; from then on the heading
        /// pulses instead of holding still.
        /// </summary>
        bool RewardStringFlashing;

        public DiceBuilder_AwesomeDiceReveal(DiceType dicetype)
        {
            DiceMadeTextAlpha = new GameObject();
            DiceMadeTextAlpha.SetAlpha(false, 1.5f, 0, 1);

            RewardStringFlashing = false;

            scalecontroller = new DiceScalerController();
            Element_Or_AttackType elementUnlocked = Element_Or_AttackType.Neutral;
           

            unlockeddice = new Dice(Game1.Rnd, 5, 6, dicetype, elementUnlocked);
            unlockeddice.vLocation = DiceBuilder_BuiltDiceReward.DiceRewardLocation; 
            // This doubled scale lasts only until the first update, which overwrites scale with
            // the lerper's value.
            unlockeddice.scale *= 2;
            unlockeddice.SetAlpha(false, 0.5f, 0, 1);

            

            scalecontroller.SetUpForDiceBuilder(unlockeddice);
         

            RewardStringDescription = "";
            // Heading is the text for 625, then the dice type's name, then the text for 626; the
            // type's description comes back through the out parameter.
            RewardString = SEngine.Localization.Localization.GetText(625) + Dice.GetDiceTypeToSTring(dicetype, out RewardStringDescription) + SEngine.Localization.Localization.GetText(626);

            dicescaleLerper = new LerpHandler_Float();
            EarneddicescaleLerper = new LerpHandler_Float();
            EarneddicescaleLerper.SetLerp(true, 8, 0, 0.8f);



        }

        public void UpdateAwesomeDice(float DeltaTime)
        {

            unlockeddice.UpdateColours(DeltaTime);
            scalecontroller.UpdateDiceScalerController(DeltaTime, unlockeddice);
          

            EarneddicescaleLerper.UpdateLerpHandler(DeltaTime);
            unlockeddice.scale = EarneddicescaleLerper.Value;

                // The frame that sets the flag does not pulse; AlphaCycle starts on the next
                // update.
                if (RewardStringFlashing == false && DiceMadeTextAlpha.fAlpha == 1)
                {
                    RewardStringFlashing = true;
                }


                else if (RewardStringFlashing == true)
                {
                    DiceMadeTextAlpha.AlphaCycle(0.3f, 1, 0.5f);
                }

            DiceMadeTextAlpha.UpdateColours(DeltaTime);
        }

        public void DrawAwesomeDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            scalecontroller.DrawScalerController(pointspritebatch, SpriteSheet, Offset);

        }

        public void DrawAwesomeDiceSecondCall(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            unlockeddice.Draw(pointspritebatch, SpriteSheet, unlockeddice.vLocation + Offset, unlockeddice.scale, 0, true);


        }


        public void DrawHeading(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Offset)
        {
            Vector2 vv = GameFont.MeasureString(RewardString);
            // Scale that makes the heading span the reference width less 100. For example, a width
            // of 1000 and text measuring 450 give 900 / 450 = 2.
            vv.X = (Game1.ReferenceScreenRes.X - 100) / vv.X;
            TextFunctions.DrawJustifiedText(RewardString, vv.X, Offset + new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 100),  Color.White, DiceMadeTextAlpha.fAlpha, GameFont, pointspritebatch, false, true);
            vv = GameFont.MeasureString(RewardStringDescription);
            vv.X = (Game1.ReferenceScreenRes.X - 100) / vv.X;
            // Unlike the heading, the description's fitted scale is capped at 3, so a short line
            // is not blown up.
            vv.X = MathHelper.Min(vv.X, 3f);


            TextFunctions.DrawJustifiedText(RewardStringDescription, vv.X, Offset + new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 170), Color.White, DiceMadeTextAlpha.fAlpha, GameFont, pointspritebatch, false, true);

        }
    }
}
