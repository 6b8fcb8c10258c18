/*
 * Plays the screen shown after a monster is caught. SetUpNewCaptureSequence must run first,
 * because it builds the ray sprite, the warning slide and the name copy that update and draw use.
 * After that, UpdateCapturedEnemySequence and DrawCapturedEnemySequence run every frame. Update
 * steps through timed phases on ScreenTimer: the title eases in, the rays fade in and spin up, the
 * freeze overlay runs, the full-slots warning slides away and the camera zooms out. The state it
 * shares is Game1's camera statics and CaptureDiceManager.PlayerLostCaptureGameGame, which both
 * setup and draw read.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
namespace PixelDice
{
    /// <summary>
    /// vLocation is the screen anchor for the text lines, while RotaryWhiteThing holds the rays at
    /// the monster's world position.
    /// </summary>
    class CapturedEnemySequence : GameObject
    {
        float height = 0f;
        float width = 0f;
        Monster capturedmonster;
        GameObject RotaryWhiteThing;
        float RotSpeed;
        float RotAcceleration = 0.3f;
        Vector2 TargetLocation;
        float LerpTimer = 0;
        /// <summary>
        /// Counts up from setup; the phase checks in update compare it against 0.5, 1.3, 2 and 2.2.
        /// </summary>
        float ScreenTimer = 0.0f;
        /// <summary>
        /// Only the Z component, the zoom, is read back, when the camera zooms out.
        /// </summary>
        Vector3 OriginalCameraPositionAndScale;
        /// <summary>
        /// Set once the zoom-out starts, so the camera is restored a single time per sequence.
        /// </summary>
        bool ZoomedBackOut = false;
        bool MonsterRejectedDueToFullMonsterSlots;
        LerpHandler_Float fullslotlerp;

        /// <summary>
        /// While true, the ray fade-in, the warning slide and the zoom-out are all held back, and
        /// draw adds the overlay on top.
        /// </summary>
        bool WaitingForCryoFreeze;
        InGameCryoFreezeOverlay ingamecryofreezeoverlay;
        /// <summary>
        /// A full copy of the captured monster, passed to the overlay on every frame it runs.
        /// </summary>
        MonsterHunterMonster DNAMonster_ForFreezing;
        /// <summary>
        /// Copies only the name into a fresh Monster. The camera target is saved so zoom can be
        /// restored later. The freeze overlay is only created when slots are full and the capture
        /// game was not lost.
        /// </summary>
        public void SetUpNewCaptureSequence(Monster TheCapturedMonster, float Zoom, bool EnoughEmptySlotsToCapture, Player localplayer,  int SelectedLocalPlayerID)
        {
            WaitingForCryoFreeze = false;
            OriginalCameraPositionAndScale = Game1.TargetWorldOriginandScale;
            ZoomedBackOut = false;
            fullslotlerp = new LerpHandler_Float();
            // Warning text slides in from across one reference screen width over 1.5.
            fullslotlerp.SetLerp(true, 0.0f, Game1.ReferenceScreenRes.X, 1.5f);
            MonsterRejectedDueToFullMonsterSlots = !EnoughEmptySlotsToCapture;
            capturedmonster = new Monster(Game1.Rnd, 0, 0, false, 0);
            capturedmonster.CharacterName = TheCapturedMonster.CharacterName;
            RotaryWhiteThing = new GameObject();
            RotaryWhiteThing.DrawtoRectangle = true;
            RotaryWhiteThing.DrawRect = new Rectangle(324, 67, 396, 72);
            RotaryWhiteThing.SetDrawOriginToCentre();
            // Moving the pivot to the left edge while keeping it centred vertically makes each
            // copy spin about one point, so the copies fan out as rays.
            RotaryWhiteThing.DrawOrigin.X = 0;
            RotaryWhiteThing.SetAlpha(false, 0.5f, 0, 0);
            RotaryWhiteThing.scale = 1.5f;
            RotaryWhiteThing.vLocation = TheCapturedMonster.vLocation;
            // Raises the rays from the monster's feet to its head. For example, HeadHeight 40,
            // FlightHeight 10 and scale 2 lift Y by 40 + 20 = 60.
            RotaryWhiteThing.vLocation.Y -= TheCapturedMonster.HeadHeight * 0.5f* TheCapturedMonster.scale;
            RotaryWhiteThing.vLocation.Y -= TheCapturedMonster.FlightHeight*TheCapturedMonster.scale;
            this.scale = TheCapturedMonster.scale;
            height = TheCapturedMonster.HeadHeight;
            width = TheCapturedMonster.DrawRect.Width;
            TargetLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.2f);
            // Starts 300 units above the screen and eases down to 20% of the screen height.
            vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, -300);
            if( MonsterRejectedDueToFullMonsterSlots&&!CaptureDiceManager.PlayerLostCaptureGameGame)
            {
                ingamecryofreezeoverlay = new InGameCryoFreezeOverlay(localplayer,SelectedLocalPlayerID);
                WaitingForCryoFreeze = true;
            }
            else if(CaptureDiceManager.PlayerLostCaptureGameGame)
            {
                WaitingForCryoFreeze = false;
            }
            // Built for every capture, though only the overlay reads it.
            DNAMonster_ForFreezing = new MonsterHunterMonster ();

            DNAMonster_ForFreezing.SetFromEnemyMonster (TheCapturedMonster);
        }
        /// <summary>
        /// Returns true only on the frame the camera zooms back out. MonsterSlotsAreFull reports
        /// the rejection state from before any freeze choice this frame.
        /// </summary>
        public bool UpdateCapturedEnemySequence(float DeltaTime, Game1 Game1Instance, out bool MonsterSlotsAreFull, SpriteFont 
            GameFont,Vector2[] MultiTouchTapArray, Player localplayer, int SelectedLocalPlayerID, ref float TimerForCaptured, int [] MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp)
        {
            MonsterSlotsAreFull = MonsterRejectedDueToFullMonsterSlots;
            bool ZoomedOutThisFrame = false;
            LerpTimer += DeltaTime;
            ScreenTimer += DeltaTime;
            // LerpTimer is passed by ref, so the helper can change the easing progress that is
            // kept between frames.
            MathStuff.LerpVector(DeltaTime, 0.3f, 0.3f, ref LerpTimer, TargetLocation, ref this.vLocation);
            if (ScreenTimer > 2.2f && !WaitingForCryoFreeze)
            {
                fullslotlerp.UpdateLerpHandler(DeltaTime);
            }
            // The overlay starts at 1.3 seconds, before the ray fade-in at 0.5 would fire, because
            // that fade-in is also gated on not waiting.
            if (ScreenTimer > 1.3f && MonsterRejectedDueToFullMonsterSlots && ZoomedBackOut == false && WaitingForCryoFreeze)
            {
                // The overlay may clear MonsterRejectedDueToFullMonsterSlots through the ref. On
                // finishing, both timers restart so the rest of the sequence replays from zero.
                bool dobreak = ingamecryofreezeoverlay.UpdateCryoFreezeOverLay(localplayer,SelectedLocalPlayerID,DeltaTime, MultiTouchTapArray,  GameFont,DNAMonster_ForFreezing,ref MonsterRejectedDueToFullMonsterSlots,MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp);
                if(dobreak)
                {
                    WaitingForCryoFreeze = false;
                    ScreenTimer = 0;
                    TimerForCaptured = 0;
                }
            }
            // Comparing against 0.6 makes the fade-in start only once.
            if (ScreenTimer > 0.5f&& RotaryWhiteThing.fTargetAlpha != 0.6f && !WaitingForCryoFreeze)
            {
                
                RotaryWhiteThing.SetAlpha(false, 0.5f, 0.0f, 0.6f);
                RotSpeed = 0.4f;
            }
            // If the overlay has cleared the rejection, this branch never fires and the method
            // never returns true for this sequence. After the overlay finishes, the reset timer
            // makes the zoom wait a fresh 2 seconds. For example, finishing at 4.0 puts the zoom
            // at 6.0 overall.
            if (ScreenTimer > 2f && MonsterRejectedDueToFullMonsterSlots&&ZoomedBackOut==false && !WaitingForCryoFreeze)
            {
                ZoomedBackOut = true;
                ZoomedOutThisFrame = true;
                // Restores the zoom saved at setup but keeps the current origin, over 0.2.
                Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale,new Vector3(Game1.WorldOriginandScale.X, Game1.WorldOriginandScale.Y,OriginalCameraPositionAndScale.Z),0.2f);
                
            }
            
            // Rotation uses the speed from before this frame's acceleration. Before the fade-in
            // the speed grows from its earlier value and is then snapped to 0.4.
            RotaryWhiteThing.Rotation += DeltaTime * RotSpeed;
            RotSpeed += RotAcceleration * DeltaTime;
            // Spin speed rises by 0.3 per second up to 2.5 radians per second.
            RotSpeed = Math.Min(RotSpeed, 2.5f);
            RotaryWhiteThing.ColourCycle(0.4f, 1.0f, 1.0f, 0.7f, 0.4f, 0.3f, 0);

            
            RotaryWhiteThing.UpdateColours(DeltaTime);
            return ZoomedOutThisFrame;
        }
        /// <summary>
        /// 2π as a float.
        /// </summary>
        static float Radiansin360Degrees = 6.28318548f;
        public void DrawCapturedEnemySequence(SpriteBatch poinstspritebatch, SpriteBatch blendbatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (CaptureDiceManager.PlayerLostCaptureGameGame)
            {
                // Drawn in addition to whichever branch below runs, at the same lower offset as
                // their second line.
                TextFunctions.DrawJustifiedText(Localization.GetText(1388), 10f * Game1.ScreenRationReductionMultiplier.Y, this.vLocation + new Vector2(0, 30), Color.Goldenrod, this.fAlpha, GameFont, poinstspritebatch, true, true);
            }
            
            // The name goes 30 above the anchor and the message 30 below it. Every text size is
            // scaled by the screen ratio's Y multiplier.
            if (!MonsterRejectedDueToFullMonsterSlots)
            {
                TextFunctions.DrawJustifiedText(capturedmonster.CharacterName, 10f * Game1.ScreenRationReductionMultiplier.Y, this.vLocation - new Vector2(0, 30), Color.Goldenrod, this.fAlpha, GameFont, poinstspritebatch, true, true);
                TextFunctions.DrawJustifiedText(Localization.GetText(1389), 10f * Game1.ScreenRationReductionMultiplier.Y, this.vLocation + new Vector2(0, 30), Color.Goldenrod, this.fAlpha, GameFont, poinstspritebatch, true, true);
            }
            else
            {
                TextFunctions.DrawJustifiedText(Localization.GetText(1390), 10f * Game1.ScreenRationReductionMultiplier.Y, this.vLocation - new Vector2(0, 30), Color.Goldenrod, this.fAlpha, GameFont, poinstspritebatch, true, true);
                // A smaller warning shifted right by fullslotlerp.Value, which runs from 0 to a
                // full reference width once the slide starts. Its alpha is multiplied by 1 −
                // 0.5·fRed, so an fRed of 1 halves it and 0 leaves it unchanged.
                TextFunctions.DrawJustifiedText(Localization.GetText(1391), 6f * Game1.ScreenRationReductionMultiplier.Y, this.vLocation + new Vector2(0+fullslotlerp.Value, 30), Color.DarkOrange, this.fAlpha * (1.0f - 0.5f * CharacterSelect.FastFlashingForSelect.fRed), GameFont, poinstspritebatch, true, true);
            }
            // Sixteen copies spaced 2π/16 apart form the rays; scale is divided by world zoom so
            // the rays keep their on-screen size.
            var Amount = 16;
            for (int i = 0; i < Amount; ++i)
            {
                RotaryWhiteThing.WorldOffsetDraw( blendbatch, SpriteSheet, RotaryWhiteThing.vLocation, RotaryWhiteThing.scale* (1.0f / Game1.WorldOriginandScale.Z), RotaryWhiteThing.Rotation + i * (Radiansin360Degrees) / Amount, true);
            }
            // Drawn last, so the overlay sits on top of the text and the rays.
            if(WaitingForCryoFreeze)
            ingamecryofreezeoverlay.DrawCryoFreezeOverLay(poinstspritebatch,SpriteSheet,GameFont);
            
        }
    }
}
