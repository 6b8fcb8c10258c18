/*
 * Holds a falling particle effect and the check run before a stored monster is transferred to a
 * different hero. ParticleEffect spawns from a fixed pool of 40 particles at ever shorter
 * intervals and fades them all together on request. SwitchHeroDisplay's check stores the chosen
 * monster and both hero names in static fields. SetStrings then reads those fields to build the
 * warning text, so the check has to run first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice.ShopInterirors.CryoBuilding
{
    class ParticleEffect
    {
        float AlphaMultiPlier;
        IntroParticle[] Particles;
        float SpawnGap;
        float SpawnTimer;
        bool FadeAlphaMult;
        int SpawnCount;
        bool StillFalling;//bit of a hack but easy to impliment.
        /// <summary>
        /// Static and shared by every effect; each spawn multiplies the gap by it.
        /// </summary>
        static float SpawnGapMultiplier = 0.3f;

        public ParticleEffect()
        {
            FadeAlphaMult = false;
            AlphaMultiPlier = 1.0f;
            Particles = new IntroParticle[40];
            for (int i = 0; i < Particles.Length; i++)
            {
                Particles[i] = new IntroParticle();
            }
            SpawnGap = 0.04f;
            StillFalling = true;
            SpawnCount = 0;
        }

        public void UpdateParticleEffect(float DeltaTime)
        {
            // SpawnTimer starts at zero, so the first update spawns at once. The timer is then set
            // to 0.04, then 0.012, then 0.0036 and so on, so within a few spawns one particle
            // appears per update.
            SpawnTimer -= DeltaTime;
            if (SpawnTimer < 0 && StillFalling)
            {
                SpawnTimer = SpawnGap;
                SpawnGap *= SpawnGapMultiplier;
                bool SetupParticle = false;
                // Only the first inactive particle is set up. When all 40 are active nothing
                // spawns and SpawnCount does not advance.
                for (int i = 0; i < Particles.Length; i++)
                {
                    if (SetupParticle == false && Particles[i].bActive == false)
                    {
                        SetupParticle = true;
                        // Integer division groups spawns in tens: spawns 0 to 9 pass 0, and spawns
                        // 10 to 19 pass 1.
                        Particles[i].SetUpNewParticle(SpawnCount / 10);
                        SpawnCount++;
                    }
                }
            }
            for (int i = 0; i < Particles.Length; i++)
            {
                Particles[i].UpdateParticles(DeltaTime);
            }
            if (FadeAlphaMult == true)
            {
                // Falls by one per second and is clamped at zero, so a full fade takes one second.
                AlphaMultiPlier -= DeltaTime;
                AlphaMultiPlier = MathHelper.Clamp(AlphaMultiPlier, 0, 1);
            }
        }

        public void StartParticleFade()
        {
            FadeAlphaMult = true;
        }

        public void DrawParticleEffect(SpriteBatch blendbatch, Texture2D SpriteSheet)
        {
            for (int i = 0; i < Particles.Length; i++)
            {
                Particles[i].DrawParticles(blendbatch, SpriteSheet, AlphaMultiPlier);
            }
        }
    }

    class SwitchHeroDisplay
    {
        static internal int NewHPForMonsterIfBondingToThisHero = 0;
        Shop_Purchase_CancelButtons confirmcancelbuttons;
        static string NewHeroName;
        static string OriginalHeroName;
        static internal int SelectedMonsterHunterMonster;

        /// <summary>
        /// Returns true only when the new hero differs from the one that caught the monster and the
        /// HP for the new hero's current XP level is below the monster's stored HP. It also fills
        /// the static fields that SetStrings reads.
        /// </summary>
        static internal bool IsPlayerTryingToSwapHero_andMonsterWillBenerfed(Player localplayer,int SelectedLocalPlayerID, int _SelectedMonsterHunterMonster)
        {
            SelectedMonsterHunterMonster = _SelectedMonsterHunterMonster;
            NewHeroName = localplayer.heroes[SelectedLocalPlayerID].CharacterName;
            // The capturing hero's type is used directly as an index into localplayer.heroes and
            // is compared with SelectedLocalPlayerID, so both values share one index space.
            OriginalHeroName = localplayer.heroes[Player.MonsterCatcherMonstersStored[SelectedMonsterHunterMonster].HeroTypeThatCaptyredIt].CharacterName;

            bool ReturnValue = false;

            // Stays -1 when the hero does not change.
            NewHPForMonsterIfBondingToThisHero = -1;

            if (Player.MonsterCatcherMonstersStored[SelectedMonsterHunterMonster].HeroTypeThatCaptyredIt != SelectedLocalPlayerID)
            {
                NewHPForMonsterIfBondingToThisHero = BattleData.GetMonsterHPFromMonsterIDAndLevel(Player.MonsterCatcherMonstersStored[SelectedMonsterHunterMonster].MonsterID, (localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentXPLevel));

                if (NewHPForMonsterIfBondingToThisHero < Player.MonsterCatcherMonstersStored[SelectedMonsterHunterMonster].HP)
                {
                    ReturnValue = true;
                }
            }
            return ReturnValue;
        }

        public void SetStrings(out string S1, out string S2, out string S3, out string S4)
        {
            S1 = "This monster was caught by " + OriginalHeroName;
            S2 = "You are transfering it to " + NewHeroName;
            S3 = "Performing this defrost will lower the monsters";

            // E.g. a stored HP of 50 against a new-level HP of 30 reads "HP 50 > 30".
            S4 = "XP and HP to match this new hero, HP " + Player.MonsterCatcherMonstersStored[SelectedMonsterHunterMonster].HP + " > " + NewHPForMonsterIfBondingToThisHero;

        }
    }
}
