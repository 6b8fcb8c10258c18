/*
 * Copies another object's position, draw rectangle and colours into a centred sprite that grows
 * from scale 0 while it fades. SetUpForNewScaleParty must run before the update, which uses the
 * lerper it creates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class DiceBuilder_ScalingObject : GameObject
    {

        LerpHandler_Float dicescaleLerper;

        public DiceBuilder_ScalingObject(GameObject unlockeddice)
        {
            vLocation =  unlockeddice.vLocation;
            DrawRect = unlockeddice.DrawRect;
            SetAllColours(unlockeddice.fRed, unlockeddice.fGreen, unlockeddice.fBlue);
            SetDrawOriginToCentre();
        }


        public void SetUpForNewScaleParty(float SpawnGap)
        {
            scale = 0;
            float fadetime = 0.5f;
            // Wider spawn gaps fade slower: a gap of 0.5 gives 0.75 seconds, and any gap up to
            // 0.35 gives 0.5.
            if (SpawnGap > 0.35f)
            {
                fadetime = SpawnGap * 1.5f;
            }
            SetAlpha(false, fadetime, 0.3f, 0);
            dicescaleLerper = new LerpHandler_Float();
            dicescaleLerper.SetLerp(true, 40, 0, 1);

        }

        public void UpdateDiceBuilder_ScalingObject(float DeltaTime)
        {
            

            // Once fully faded, the object stops updating, so its scale stays where it was.
            if (fAlpha > 0)
            {
                UpdateColours(DeltaTime);
                dicescaleLerper.UpdateLerpHandler(DeltaTime);
                scale = dicescaleLerper.Value;
            }
        }

        public void DrawDiceBuilder_ScalingObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation+ Offset, scale, 0, true);
        }
    }

    



}
