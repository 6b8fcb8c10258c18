/*
 * Plays the reveal shown after a monster evolves: a dark title banner, ten expanding translucent
 * rings of the sprites, and a crossfade from the old sprite to the evolved one. The constructor
 * takes both sprites from MonsterData, with the evolved one GameFlags.FirstEvolvedMonster entries
 * after the old one, and computes one shared scale that fits both. UpdateEvolutionScreenManager
 * advances the crossfade and the ring phases and reports when OK is tapped.
 * DrawEvolutionScreenManager only reads that state.
 */
using Microsoft.Xna.Framework;
using PixelDice.GenericUI;
using SEngine;
using System;
using System.Linq;

namespace PixelDice.NewContentHUB.Evolution.EolutionReveal
{
    class EvolutionScreenManager
    {
        SEngine.GameObject OldMonster;
        SEngine.GameObject NewMonster;

        string NameThing;
        float[] Scaler;
        SEngine.LerpHandler_Float lerper;
        BackButton back;

        float BaseScale;


        SEngine.GameObject gameobject;
        Vector2 VScale;
        public EvolutionScreenManager(Player localplayer, int MonsterIndex)
        {
            NameThing =  MonsterData.monstersdataobjects[MonsterIndex].Name + " EVOLVED!";
            OldMonster = new SEngine.GameObject();
            OldMonster.DrawRect = MonsterData.monstersdataobjects[MonsterIndex].DrawRectangle;
            OldMonster.SetDrawOriginToCentre();
            OldMonster.scale = 5;

            NewMonster = new SEngine.GameObject();
            // The evolved monster's data sits at MonsterIndex + GameFlags.FirstEvolvedMonster, so
            // MonsterIndex must be the pre-evolution entry.
            NewMonster.DrawRect = MonsterData.monstersdataobjects[MonsterIndex + GameFlags.FirstEvolvedMonster].DrawRectangle;
            NewMonster.SetDrawOriginToCentre();
            NewMonster.scale = 5;


            // Draw uses lerper.Value as the old sprite's weight and 1 - Value as the new sprite's
            // weight. Update also uses it to decide when OK can be pressed.
            lerper = new SEngine.LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, .4f);
            lerper.SetDelay(1f);

            back = new BackButton();
            back.steInverse("OK");


            // Ten ring phases spaced 0.2 apart, from 0 to 1.8, so the rings stay evenly staggered
            // across the 2-second cycle.
            Scaler = new float[10];
            for(int I = 0; I < Scaler.Length; ++I)
            {
                Scaler[I] = I;
                Scaler[I] *= 0.2f;
            }

            // Each sprite gets the largest scale that fits a 500-unit box, with the height
            // adjusted by the screen ratio, and the smaller result is kept so both monsters draw
            // at the same size. Example: a 50x100 rect with ratio 1 gives min(10, 5) = 5.
            float ScaleW = 500f / NewMonster.DrawRect.Width;
            float ScaleH = 500f / NewMonster.DrawRect.Height * Sengine.ScreenRationReductionMultiplier.Y;
            BaseScale = Math.Min(ScaleW, ScaleH);

            ScaleW = 500f / OldMonster.DrawRect.Width;
            ScaleH = 500f / OldMonster.DrawRect.Height * Sengine.ScreenRationReductionMultiplier.Y;
            float tender = Math.Min(ScaleW, ScaleH);

            BaseScale = Math.Min(tender, BaseScale);

            // A white pixel tinted black and stretched by VScale into a 1024x100 strip behind the
            // title.
            this.gameobject = new SEngine.GameObject();
            this.gameobject.SetAllColours(0, 0, 0);
            this.gameobject.DrawRect = Game1.WhitePixelRect;

            this.VScale = new Vector2(1024, 100);
            this.gameobject.SetAlpha(0.5f);
        }



        public bool UpdateEvolutionScreenManager(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            for(int I = 0; I < Scaler.Length; ++I)
            {
                // Each phase wraps within [0, 2). With DeltaTime 0.05, a phase of 1.98 becomes
                // 2.03 and then 0.03.
                Scaler[I] += DeltaTime;

                if(Scaler[I] >= 2)
                {
                    Scaler[I] -= 2; 
                }
            }

            // OK only responds once Value is under 0.3. Because of the &&, the button is not
            // updated at all before then.
            if(lerper.Value < 0.3f && back.UpdateBackButton(MultiTouchTapArray, DeltaTime))
            {
                return true;
            }

            return false;
        }


        public void DrawEvolutionScreenManager()
        {
            gameobject.fAlpha = 0.7f;
            this.gameobject.Draw(
                AssetContainer.pointspritebatchtoplayer,
                   AssetContainer.SpriteSheet, Vector2.Zero, this.VScale);

            SEngine.TextFunctions.DrawTextWithDropShadow(NameThing,
                4, new Vector2(1000, 15), Color.White, 1, AssetContainer.springFont,
                AssetContainer.pointspritebatchtoplayer, true, true);

            // Both sprites share the screen centre.
            OldMonster.vLocation = new Vector2(512, 384);
            NewMonster.vLocation = OldMonster.vLocation;
            for(int I = 0; I < Scaler.Length; ++ I)
            {
                OldMonster.fAlpha = Scaler[I];

                // Ring size grows linearly with phase, from 0 at phase 0 to nearly 6 x BaseScale
                // just before the wrap at 2.
                OldMonster.scale = OldMonster.fAlpha * BaseScale * 3;


                if (OldMonster.fAlpha > 0.5f)
                {
                    OldMonster.fAlpha = (1 - OldMonster.fAlpha) * 2;
                }
                else if (OldMonster.fAlpha < 0.8f)
                {
                    OldMonster.fAlpha *= 5;
                }
                else
                {
                    OldMonster.fAlpha = 1;
                }

                // Alpha follows a triangle over the phase: it rises to 1 at phase 1 and falls back
                // toward 0 at 2, then is scaled by 0.7 and 0.8, giving a peak of 0.56. Example:
                // phase 1.5 gives (1 - 0.5) * 0.56 = 0.28 at scale 4.5 x BaseScale.
                OldMonster.fAlpha = Scaler[I];
                if (OldMonster.fAlpha > 1)
                {
                    OldMonster.fAlpha -= 1;
                    OldMonster.fAlpha = 1 - OldMonster.fAlpha;
                }

                OldMonster.fAlpha *= 0.7f;

                OldMonster.fAlpha *= 0.8f;

                NewMonster.fAlpha = OldMonster.fAlpha ;
                NewMonster.scale = OldMonster.scale ;


                // Each ring is drawn for both sprites, with its alpha split by the crossfade
                // weight.
                OldMonster.fAlpha *= lerper.Value;
                NewMonster.fAlpha *= 1 - lerper.Value;
                OldMonster.Draw(AssetContainer.pointblendbatch, AssetContainer.SpriteSheet);
                NewMonster.Draw(AssetContainer.pointblendbatch, AssetContainer.SpriteSheet);
            }

            // The solid sprites are drawn last at BaseScale through a different batch, on top of
            // the rings.
            OldMonster.scale = BaseScale;
            OldMonster.fAlpha = lerper.Value;
            NewMonster.scale = BaseScale;
            NewMonster.fAlpha = 1 - lerper.Value;

            OldMonster.Draw(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet);
            NewMonster.Draw(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet);

            this.back.DrawBackButton(true);
        }
    }
}
