/*
 * Animates one die in a vertical stack of trophy dice, the die at index YIndex. Its threshold
 * value is YIndex times a fifth of the per-tier trophy-dice cost. If the player owns more dice
 * than that, a second die drops onto BlackDice through a bounce controller after a staggered
 * delay; otherwise only BlackDice is shown. The update method runs the delay and then the bounce,
 * and the draw method chooses which die to draw from the same two flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.PVP_UpgradeTree
{
    class FallingTrophyDice : GameObject
    {
        static int DiceValueIncremental = 10;
        TrophyDice FallingObjectDice;
        TrophyDice BlackDice;
        int Value;
        float ACtivateDelay;
        VerticalBounceController bouncer;
        bool BlackDiceOnly_PlayerNoEnoughDice;
        bool HasBounce;
        
        public FallingTrophyDice(int YIndex)
        {
            float XPosition = 260;
            // Static, so each construction rewrites it for every instance; for example, a per-tier
            // cost of 50 gives 10, so index 3 has Value 30.
            DiceValueIncremental = GameBalanceStats.PVP_UpgradeTreeTrophyDiceCostPerTeir / 5;
            float PieceSize = UpgradeTreeEntry.sizeofPiece + UpgradeTreeEntry.sizeofSpacer;
            HasBounce = false;
            Value = YIndex * DiceValueIncremental;
            // Value <= count - 1 means the player owns more than Value dice: with Value 30, a
            // count of 31 bounces and a count of 30 does not.
            if (Value <= Player.TrophyDiceCount - 1)
            {
                HasBounce = true;
            }
            else
            {
                BlackDiceOnly_PlayerNoEnoughDice = true;
            }

            float Ybase =UpgradeArrangement.Origin.Y;
            Ybase += UpgradeTreeEntry.sizeofPiece*0.5f;
            BlackDice = new TrophyDice();
            BlackDice.SetTrophyDiceType(true);
            BlackDice.scale = PieceSize;
            // This scale makes the drawn height PieceSize / 5, so five dice span one piece plus
            // spacer, and each step up in YIndex raises the die by that height.
            BlackDice.scale = (BlackDice.scale/5) / (BlackDice.DrawRect.Height );
            Vector2 height = new Vector2(XPosition, Ybase -(BlackDice.scale*BlackDice.DrawRect.Height)*YIndex* Game1.ScreenRatioUpwardsMultiplier.Y);
            BlackDice.SetDrawOriginToCentre();
            // Origin at bottom centre, so vLocation marks the die's base.
            BlackDice.DrawOrigin.Y = BlackDice.DrawRect.Height;
            BlackDice.vLocation = height;

            FallingObjectDice = new TrophyDice();
            FallingObjectDice.scale = BlackDice.scale;
            FallingObjectDice.vLocation = BlackDice.vLocation;
            FallingObjectDice.DrawOrigin= BlackDice.DrawOrigin;
            // Staggers the start so higher dice drop later, 0.01 per index; index 50 waits 0.5.
            ACtivateDelay = YIndex * 0.01f;
            bouncer = new VerticalBounceController();
            // Only dice the player owns get a drop set up, and only those ever run the bouncer.
            if(HasBounce)
            bouncer.SetUp_DropItem(1, 7, 0.2f, new Vector2(0, -768), new Vector2(0, 4), 0, 0, -500);
        }

            


        public void UpdateFallingTrophyDice(float DeltaTime)
        {
            if (HasBounce&&ACtivateDelay <0)
            {
                // The bounce runs once the delay has gone below zero; when the bouncer stops
                // falling, HasBounce is cleared and the die settles for good.
                bouncer.UpdateBouncer(DeltaTime);
                if(bouncer.Falling==false)
                {
                    HasBounce = false;
                    return;
                }
                return;
            }
            else
                if (HasBounce)
                ACtivateDelay -= DeltaTime;
        }

        public void DrawFallingTrophyDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch SpriteBatchTopLayer , Vector2 Offset)
        {
            bool DrawBlackDice = true;
            bool DrawDice = true;

            // While bouncing both dice are drawn; afterwards only one is drawn: BlackDice if the
            // player lacked dice, otherwise the dropped die.
            if(!HasBounce)
            {
                if (BlackDiceOnly_PlayerNoEnoughDice)
                {
                    DrawDice = false;
                    
                }
                else
                    DrawBlackDice = false;
            }

            if (DrawBlackDice)
                BlackDice.DrawTrophyDice(pointspritebatch, SpriteSheet,Offset);

            if (DrawDice)
                FallingObjectDice.DrawTrophyDice(SpriteBatchTopLayer, SpriteSheet, Offset + new Vector2(0, bouncer.Position.Y));

        }

        
    }
}
