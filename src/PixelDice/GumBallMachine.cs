/*
 * Runs a capsule machine that gives out one monster sticker per use. Game1.CurrentRoom sets the
 * machine's tier and sprite. The sticker is picked and recorded for the current tower as soon as
 * StickerItemForReveal is built, before any tap. StickerDispenser owns the tap test, the prompt
 * text and the monster name text. Its per-frame update drives StickerItemForReveal, which lifts
 * the capsule, splits it into two halves and scales the sticker out. The caller reads
 * ReadyForZoomOut to start a camera zoom-out, and passes CameraHasZoomedOut back in so the sticker
 * and the name text fade.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;

namespace PixelDice
{
    internal class StickerDispenser : AnimatedGameObject
    {
        /// <summary>
        /// Alpha of the tap prompt. After the capsule is opened it falls by 2 per second, so it
        /// reaches 0 in half a second.
        /// </summary>
        private float AlphaForText;

        /// <summary>
        /// Gives the horizontal offset that slides the name text into place. It only advances after
        /// the reveal has passed its opening stage.
        /// </summary>
        private LerpHandler_Float lerperformonstername;

        private float MonsterNameAlpha;

        private Dispensertype dispensertype;

        private StickerItemForReveal stickeritem;

        private bool PlayerHasOpenedBall;

        public StickerDispenser()
        {
            lerperformonstername = new LerpHandler_Float();
            lerperformonstername.SetLerp(true, 0f, -900f, 3f);
            MonsterNameAlpha = 1f;
            AlphaForText = 1f;
            PlayerHasOpenedBall = false;
            // Tiers go in bands of ten rooms from room 12. For example, room 25 fails the first
            // two tests and passes the third, so the machine is Silver_2. Room 42 and beyond is
            // always Diamond_4.
            if (Game1.CurrentRoom < 12)
            {
                dispensertype = Dispensertype.Red_0;
                DrawRect = new Rectangle(952, 859, 15, 23);
            }
            else if (Game1.CurrentRoom < 22)
            {
                dispensertype = Dispensertype.Bronze_1;
                DrawRect = new Rectangle(952, 883, 15, 23);
            }
            else if (Game1.CurrentRoom < 32)
            {
                dispensertype = Dispensertype.Silver_2;
                DrawRect = new Rectangle(968, 879, 15, 27);
            }
            else if (Game1.CurrentRoom < 42)
            {
                dispensertype = Dispensertype.Gold_3;
                DrawRect = new Rectangle(984, 875, 15, 31);
            }
            else
            {
                dispensertype = Dispensertype.Diamond_4;
                DrawRect = new Rectangle(1000, 879, 15, 27);
            }
            SetDrawOriginToCentre();
            // The origin is at the bottom centre, so vLocation marks the middle of the machine's
            // base. With vLocation at (512, 0), the machine stands on Y = 0 at the horizontal
            // centre of the 1024-wide reference space.
            DrawOrigin.Y = DrawRect.Height;
            scale = Game1.PixelScale;
            vLocation = new Vector2(512f, 0f);
            stickeritem = new StickerItemForReveal(dispensertype, vLocation);
        }

        public bool UpdateStickerDispenser(Vector2[] MultiTouchTapArray, float DeltaTime, out bool ReadyForZoomOut, bool CameraHasZoomedOut)
        {
            bool ballTapped = false;
            ReadyForZoomOut = false;
            // Taps are tested only until the capsule is opened. After that the same branch fades
            // out the prompt.
            if (!PlayerHasOpenedBall)
            {
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    // Entries with a negative X are skipped as empty slots. Once one tap hits,
                    // later taps in the array are no longer tested.
                    if (MultiTouchTapArray[i].X >= 0f && !ballTapped)
                    {
                        // The hit box is centred half the sprite height above the base, with that
                        // lift and the box scale both enlarged by 1.2. This makes the target a
                        // little larger than the drawn machine.
                        ballTapped = MathStuff.CheckPointCollision(true, 
                            vLocation - new Vector2(0f, DrawRect.Height * 0.5f * scale) * 1.2f, scale * 1.2f, DrawRect.Width, DrawRect.Height, 
                            Game1.TranslateInputToWorldOffsetandScale(MultiTouchTapArray[i]));
                    }
                }
            }
            else if (AlphaForText > 0f)
            {
                AlphaForText -= DeltaTime * 2f;
                if (AlphaForText < 0f)
                {
                    AlphaForText = 0f;
                }
            }
            if (ballTapped)
            {
                stickeritem.ActivateSticker(vLocation);
                PlayerHasOpenedBall = true;
                // Sets the camera's target zoom to 0.7 for the reveal. The camera moves there on
                // its own, outside this class.
                Game1.TargetWorldOriginandScale.Z = 0.7f;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
            }
            // ReadyForZoomOut turns true once the capsule is more than halfway open.
            ReadyForZoomOut = stickeritem.UpdateStickerReveal(DeltaTime);
            // This relies on the order of StickerRevealState: only RaysGoing counts as past
            // Opening.
            if (stickeritem.revealstate > StickerItemForReveal.StickerRevealState.Opening || ReadyForZoomOut)
            {
                lerperformonstername.UpdateLerpHandler(DeltaTime);
            }
            if (CameraHasZoomedOut)
            {
                // The sticker fade starts only after the caller reports that the camera has zoomed
                // out. The name text then fades at 2 per second.
                stickeritem.CheckForStickerFade(CameraHasZoomedOut);
                if (MonsterNameAlpha > 0f)
                {
                    MonsterNameAlpha -= DeltaTime * 2f;
                    if (MonsterNameAlpha < 0f)
                    {
                        MonsterNameAlpha = 0f;
                    }
                }
            }
            return ballTapped;
        }

        public void DrawStickerDispenser(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, SpriteBatch pointspritebatchtoplayer)
        {
            WorldOffsetDraw(pointspritebatch, SpriteSheet);
            stickeritem.DrawStickerReveal(pointspritebatch, SpriteSheet);
            // When the tower platform is on the right, the prompt moves to the other side of the
            // machine. Its justification flips with it.
            float sideSign = 1f;
            bool rightJustified = true;
            if (RiskyTower.Tower.UsingPlatformOnTheRight)
            {
                rightJustified = false;
                sideSign = -1f;
            }
            // The prompt anchor is 0.6 of the scaled sprite width to one side and 0.85 of the
            // scaled height above the base. It is then converted from world space to screen space.
            Vector2 promptLocation = Game1.TranslateLocationToWorldOffsetandScale(vLocation + new Vector2(-DrawRect.Width * 0.6f * scale * sideSign, -DrawRect.Height * 0.85f * scale));
            if (AlphaForText > 0f)
            {
                // Both prompt lines flash with the shared select pulse and fade with AlphaForText.
                // The second line is drawn 30 units lower.
                TextFunctions.DrawTextWithDropShadow(Localization.GetText(1972), 3f, promptLocation, Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed * AlphaForText, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, rightJustified);
                TextFunctions.DrawTextWithDropShadow(Localization.GetText(1973), 3f, promptLocation + new Vector2(0f, 30f), Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed * AlphaForText, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, rightJustified);
            }
            else if (PlayerHasOpenedBall)
            {
                // 200 and 824 mirror each other about the 512 centre. Adding the lerp value on the
                // left, or subtracting it on the right, slides the text in from the matching
                // screen edge.
                float nameX = 200f + lerperformonstername.Value;
                int stickersOwned = localplayer.MonsterStickersCollected[stickeritem.StickerIDFound];
                if (RiskyTower.Tower.UsingPlatformOnTheRight)
                {
                    nameX = 824f - lerperformonstername.Value;
                }
                TextFunctions.DrawJustifiedText(Localization.GetText(1974), 6f, new Vector2(nameX, 110f), Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed * MonsterNameAlpha, GameFont, pointspritebatchtoplayer, true, true);
                TextFunctions.DrawJustifiedText(Localization.GetText(1975), 6f, new Vector2(nameX, 180f), Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed * MonsterNameAlpha, GameFont, pointspritebatchtoplayer, true, true);
                TextFunctions.DrawJustifiedText(Localization.GetText(1976), 6f, new Vector2(nameX, 250f), Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed * MonsterNameAlpha, GameFont, pointspritebatchtoplayer, true, true);
                // A missing monster name draws as an empty string.
                TextFunctions.DrawJustifiedText((MonsterData.monstersdataobjects[stickeritem.StickerIDFound].Name ?? ""), 4.5f, new Vector2(nameX, 340f), Color.White, MonsterNameAlpha, GameFont, pointspritebatchtoplayer, true, true);
                if (localplayer.MonsterStickersCollected[stickeritem.StickerIDFound] > 0)
                {
                    // The addition runs before the string concatenation, so a count of 2 draws as
                    // "3" followed by the localized text. The line is skipped while the count is
                    // 0.
                    TextFunctions.DrawJustifiedText(stickersOwned + 1 + Localization.GetText(1977), 3f, new Vector2(nameX, 420f), Color.Goldenrod, MonsterNameAlpha, GameFont, pointspritebatchtoplayer, true, true);
                }
            }
        }
    }

    /// <summary>
    /// Animates one capsule reveal through the StickerRevealState stages. It owns two half-capsule
    /// sprites, the sticker sprite and the sun rays. Its draw offsets come from three lerpers:
    /// vertical lift, opening spread and sticker size.
    /// </summary>
    internal class StickerItemForReveal : GameObject
    {
        private TreasureChestSunRays sunrays;

        public StickerItemForReveal.StickerRevealState revealstate;

        private LerpHandler_Float ScaleLerper;

        private LerpHandler_Float VerticalLerper;

        private LerpHandler_Float OpeningLerper;

        public int StickerIDFound;

        private GameObject CapsuleLeft;

        private GameObject CapsuleRight;

        public GameObject MonsterSticker;

        private float ScaleMultiPlierForCapsules;

        private LerpHandler_Float ScaleLerperForMonsterSize;

        public StickerItemForReveal(Dispensertype dispensertype, Vector2 LocationOfParent)
        {
            ScaleLerperForMonsterSize = new LerpHandler_Float();
            // Sets the sticker's size factor. It only advances while the capsule is opening.
            ScaleLerperForMonsterSize.SetLerp(true, 1f, 0f, 1f);
            ScaleMultiPlierForCapsules = 1f;
            // The sticker is chosen and added to this tower's collection at construction, so
            // building a dispenser already grants its sticker.
            StickerIDFound = GameBalancing_GetSticker.GetStickerFromGumBallMachine(dispensertype, false, -1);
            PixelDice.StickerCollectionScreen.StickerCollectedDuringCurrentTower.AddMonsterID(StickerIDFound);
            sunrays = new TreasureChestSunRays();
            revealstate = StickerItemForReveal.StickerRevealState.NotStarted;
            ScaleLerper = new LerpHandler_Float();
            VerticalLerper = new LerpHandler_Float();
            OpeningLerper = new LerpHandler_Float();
            CapsuleLeft = new GameObject();
            CapsuleRight = new GameObject();
            // A coin flip decides which half shows the tier colour. The other half gets one of
            // three random colours.
            bool HasPrimaryColour = Game1.Rnd.Next(0, 2) == 0;
            SetUpCapsule(CapsuleLeft, true, HasPrimaryColour, LocationOfParent);
            SetUpCapsule(CapsuleRight, false, !HasPrimaryColour, LocationOfParent);
            MonsterSticker = new GameObject();
            MonsterSticker.DrawRect = PixelDice.MonsterData.monstersdataobjects[StickerIDFound].DrawRectangle;
            // Fits the sticker inside a 300 by 200 box and keeps its aspect ratio. For a 50 by 40
            // source, the scale is min(6, 5) = 5, so it draws at 250 by 200.
            MonsterSticker.scale = Math.Min(300f / MonsterSticker.DrawRect.Width, 200f / MonsterSticker.DrawRect.Height);
            MonsterSticker.SetDrawOriginToCentre();
        }

        private void SetUpCapsule(GameObject capsulehalf, bool Left, bool HasPrimaryColour, Vector2 LocationOfParent)
        {
            if (HasPrimaryColour)
            {
                int stickerSetteir = PixelDice.MonsterData.monstersdataobjects[StickerIDFound].StickerSetteir;
                // A tier outside 0 to 7 matches no case and leaves DrawRect unchanged.
                switch (stickerSetteir)
                {
                    case 0:
                        capsulehalf.DrawRect = new Rectangle(1016, 898, 8, 8);
                        break;
                    case 1:
                        capsulehalf.DrawRect = new Rectangle(1016, 889, 8, 8);
                        break;
                    case 2:
                        capsulehalf.DrawRect = new Rectangle(1016, 880, 8, 8);
                        break;
                    case 3:
                        capsulehalf.DrawRect = new Rectangle(1016, 871, 8, 8);
                        break;
                    case 4:
                        capsulehalf.DrawRect = new Rectangle(1016, 862, 8, 8);
                        break;
                    case 5:
                        capsulehalf.DrawRect = new Rectangle(1016, 853, 8, 8);
                        break;
                    case 6:
                        capsulehalf.DrawRect = new Rectangle(1016, 844, 8, 8);
                        break;
                    case 7:
                        capsulehalf.DrawRect = new Rectangle(1016, 835, 8, 8);
                        break;
                }
            }
            else
            {
                switch (Game1.Rnd.Next(0, 3))
                {
                    case 0:
                        capsulehalf.DrawRect = new Rectangle(1016, 826, 8, 8);
                        break;
                    case 1:
                        capsulehalf.DrawRect = new Rectangle(1016, 817, 8, 8);
                        break;
                    case 2:
                        capsulehalf.DrawRect = new Rectangle(1016, 835, 8, 8);
                        break;
                }
            }
            capsulehalf.scale = Game1.PixelScale;
            // The origin is centred while the source is still 8 wide, so its X is 4. The left half
            // keeps that origin but is cut to width 4, which puts the origin on its right edge.
            // The right half uses the other 4 columns with origin X 0. The two halves therefore
            // meet exactly at vLocation.
            capsulehalf.SetDrawOriginToCentre();
            if (Left)
            {
                capsulehalf.DrawRect.Width = 4;
            }
            else
            {
                capsulehalf.DrawOrigin.X = 0f;
                capsulehalf.DrawRect.X = capsulehalf.DrawRect.X + 4;
                capsulehalf.DrawRect.Width = 4;
            }
            capsulehalf.vLocation = LocationOfParent;
            // The capsule starts 20 pixel units above the machine's location, adjusted by the
            // screen ratio multiplier.
            capsulehalf.vLocation.Y = capsulehalf.vLocation.Y - 20f * Game1.PixelScale * Game1.ScreenRatioUpwardsMultiplier.Y;
            capsulehalf.SetAlpha(false, 1f, 1f, 0f);
        }

        public void ActivateSticker(Vector2 LocationOfMachine)
        {
            revealstate = StickerItemForReveal.StickerRevealState.LerpingVertically;
            vLocation = LocationOfMachine;
            // The draw code multiplies VerticalLerper.Value by -170. A value of 1 places the
            // capsule 170 units above its base, and 0 places it at its base.
            VerticalLerper.SetLerp(false, 1f, 0f, 1f);
            sunrays.BeginRays(LocationOfMachine, true, 20, false);
        }

        public bool UpdateStickerReveal(float DeltaTime)
        {
            bool result = false;
            if (revealstate == StickerItemForReveal.StickerRevealState.LerpingVertically)
            {
                VerticalLerper.UpdateLerpHandler(DeltaTime);
                // When the lift lerp reaches its target, the state moves to Opening, a sound
                // plays, and the two-second opening lerp starts.
                if (VerticalLerper.Value == VerticalLerper.TargetValue)
                {
                    revealstate = StickerItemForReveal.StickerRevealState.Opening;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.InGame_SubdueActivated);

                    this.OpeningLerper.SetLerp(false, 1f, 0f, 2f);
                }
            }
            else if (revealstate == StickerItemForReveal.StickerRevealState.Opening)
            {
                OpeningLerper.UpdateLerpHandler(DeltaTime);
                // Once the halves are more than half open, they start fading and the sticker
                // starts its size lerp. From then on the method returns true every frame.
                if (OpeningLerper.Value > 0.5f)
                {
                    CapsuleLeft.UpdateColours(DeltaTime);
                    CapsuleRight.UpdateColours(DeltaTime);
                    ScaleLerperForMonsterSize.UpdateLerpHandler(DeltaTime);
                    result = true;
                }
            }
            // The sticker's colour fade runs in every state, so a fade set by CheckForStickerFade
            // keeps going.
            MonsterSticker.UpdateColours(DeltaTime);
            return result;
        }

        public void CheckForStickerFade(bool ZoomedOut)
        {
            // Checking the target alpha stops the fade from being restarted on every zoomed-out
            // frame.
            if (ZoomedOut && MonsterSticker.fTargetAlpha != 0f)
            {
                MonsterSticker.SetAlpha(true, 1f, 1f, 0f);
            }
        }

        public void DrawStickerReveal(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            if (revealstate != StickerItemForReveal.StickerRevealState.NotStarted)
            {
                // Rays are drawn only in RaysGoing. All states after NotStarted draw the capsule
                // and the sticker.
                if (revealstate != StickerItemForReveal.StickerRevealState.LerpingVertically)
                {
                    if (revealstate == StickerItemForReveal.StickerRevealState.RaysGoing)
                    {
                        sunrays.DrawRays(pointspritebatch, SpriteSheet, Vector2.Zero, 0f);
                    }
                }
                // Each half moves sideways by OpeningLerper.Value times 100, in opposite
                // directions. At a value of 0.5 the halves are 50 units each side of centre.
                CapsuleLeft.WorldOffsetDraw(pointspritebatch, SpriteSheet, CapsuleLeft.vLocation + new Vector2(OpeningLerper.Value * -100f, VerticalLerper.Value * -170f), CapsuleLeft.scale, 0f, true);
                CapsuleRight.WorldOffsetDraw(pointspritebatch, SpriteSheet, CapsuleRight.vLocation + new Vector2(OpeningLerper.Value * 100f, VerticalLerper.Value * -170f), CapsuleRight.scale * ScaleMultiPlierForCapsules, 0f, true);
                // The sticker is drawn from the left half's base. Its lift of 190 keeps it 20
                // units above the capsule halves at any lift value.
                MonsterSticker.WorldOffsetDraw(pointspritebatch, SpriteSheet, CapsuleLeft.vLocation + new Vector2(0f, VerticalLerper.Value * -190f), MonsterSticker.scale * ScaleLerperForMonsterSize.Value, 0f, true);
            }
        }

        /// <summary>
        /// The order of these values matters, because StickerDispenser compares states with
        /// greater-than.
        /// </summary>
        public enum StickerRevealState
        {
            NotStarted,
            LerpingVertically,
            Opening,
            RaysGoing
        }
    }
}
