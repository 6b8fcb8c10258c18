using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice.Pokemans_revealScreen
{
    /// <summary>
    /// Stores the monster IDs that the reveal screen should show, and whether the screen is
    /// pending.
    /// </summary>
    class RevalScreenController
    {
        /// <summary>
        /// Static, so IDs from several XP levels can pile up between reveals; it is cleared once
        /// the screen has shown them all.
        /// </summary>
        internal static List<int> MonsterIDentifiers = new List<int>();

        internal static bool WaitingToShowSreen;

        internal static GameState nextgamestatetogto;

        LocationText locationtext;

        NewMonsterText newmonstertext;

        QuestionMark questionmark;

        NameThatPokemansBackGround pokemansBG;

        Silhouette silhouette;

        int NumberToShow;

        int CurrentIndex;

        int CurrentlyDisplayingMonsterID_OrHeroID;

        float screentimer;

        public bool ScreenComplete;

        bool Exiting;

        bool ShowingMonstersNotHeroes;

        /// <summary>
        /// WaitingToShowSreen reflects only this call's level: it is cleared and then set again
        /// only if that level adds monsters, even when the list already holds earlier IDs.
        /// </summary>
        internal static bool CheckForNewMonster(int NewXPLevelReached, bool NewList)
        {
            if (NewList)
                MonsterIDentifiers = new List<int>();

            WaitingToShowSreen = false;
            List<int> MonstersToAdd = MonsterData.GetMonstersForNewXPLevelReached(NewXPLevelReached);

            if(MonstersToAdd.Count > 0)
            {
                WaitingToShowSreen = true;
            }

            for (int x = 0; x < MonstersToAdd.Count; x++)
            {
                MonsterIDentifiers.Add(MonstersToAdd[x]);
            }

            return WaitingToShowSreen;
        }

        /// <summary>
        /// Must run before UpdatePokemansScreen or DrawPokemansScreen, because it creates the text,
        /// background and first silhouette that they use without null checks.
        /// </summary>
        public void SetUpPokemansRevealScreen( bool MonstersNotHeroes)
        {
            ShowingMonstersNotHeroes = MonstersNotHeroes;

            ScreenComplete = false;
            screentimer = 0;

            newmonstertext = new NewMonsterText(ShowingMonstersNotHeroes);

            questionmark = new QuestionMark();

            NumberToShow = MonsterIDentifiers.Count;

            CurrentIndex = 0;

            pokemansBG = new NameThatPokemansBackGround();

            pokemansBG.SetUpNewPokemansBackGround(ShowingMonstersNotHeroes);

            ActivateNewMonster();
        }

        /// <summary>
        /// Advances to the next entry: in hero mode from NewHeroRevealed's list, otherwise from
        /// MonsterIDentifiers. When the list is used up, it clears the IDs and sets ScreenComplete,
        /// leaving the last silhouette in place.
        /// </summary>
        bool ActivateNewMonster()
        {
            bool UseperfectLerp = true;

            if (!ShowingMonstersNotHeroes)
            {
                if (CurrentIndex < NewHeroRevealed.heroIndexesToBeUnlocked.Count)
                {
                    HeroType herotype = HeroType.Wizard;

                    // Hero index 2 maps to Ninja and 3 to Hunter; every other index is shown as
                    // Wizard.
                    if (NewHeroRevealed.heroIndexesToBeUnlocked[CurrentIndex] == 2)
                        herotype = HeroType.Ninja;
                    else if (NewHeroRevealed.heroIndexesToBeUnlocked[CurrentIndex] == 3)
                        herotype = HeroType.Hunter;

                    UseperfectLerp = false;
                    silhouette = new Silhouette(NewHeroRevealed.heroIndexesToBeUnlocked[CurrentIndex], herotype, false, pokemansBG.spinningRays.vLocation);
                    CurrentlyDisplayingMonsterID_OrHeroID = NewHeroRevealed.heroIndexesToBeUnlocked[CurrentIndex];
                    locationtext = new LocationText(NewHeroRevealed.heroIndexesToBeUnlocked[CurrentIndex],false);
                    CurrentIndex++;
                }
                else
                {
                    MonsterIDentifiers = new List<int>();
                    WaitingToShowSreen = false;
                    ScreenComplete = true;
                   
                }
            }
            else if (CurrentIndex < MonsterIDentifiers.Count)
            {
                UseperfectLerp = false;
                // Barbarian is passed only to fill the parameter; with IsMonster true, Silhouette
                // takes the monster's own rectangle.
                silhouette = new Silhouette(MonsterIDentifiers[CurrentIndex], HeroType.Barbarian, true, pokemansBG.spinningRays.vLocation);
                CurrentlyDisplayingMonsterID_OrHeroID = MonsterIDentifiers[CurrentIndex];

                // Location text is rebuilt only for an ID inside the data array that has at least
                // one level; otherwise the previous LocationText stays on screen.
                if (MonsterIDentifiers[CurrentIndex] < MonsterData.monstersdataobjects.Length)
                {
                    if (MonsterData.monstersdataobjects[MonsterIDentifiers[CurrentIndex]].LevelsFoundIn.Length != 0)
                    {
                        locationtext = new LocationText(MonsterData.monstersdataobjects[MonsterIDentifiers[CurrentIndex]].LevelsFoundIn[0],true);
                    }
                }
                

                CurrentIndex++;
            }
            else
            {
                MonsterIDentifiers = new List<int>();
                WaitingToShowSreen = false;
                ScreenComplete = true;
            }

            return UseperfectLerp;

        }

        /// <summary>
        /// For the first 0.3 s only the background and location text update. When a silhouette
        /// finishes its exit and more remain, the next one is activated. Once ScreenComplete is
        /// set, the exit branch runs on a later update where the same silhouette still reports its
        /// exit phase, and Exiting makes it run once.
        /// </summary>
        public void UpdatePokemansScreen(Vector2[] MultiTouchTapArray, float DeltaTime, Game1 Game1Instance)
        {
            bool UpdateLocationText = false;

            screentimer += DeltaTime;

            if (screentimer > 0.3f)
            {
                newmonstertext.UpdateNewMonstersText(DeltaTime);

                if (silhouette != null)
                {
                    bool UpdateExitPhase = silhouette.UpdateSilhouette(DeltaTime, MultiTouchTapArray);

                    if (UpdateExitPhase && !ScreenComplete)
                    {
                        ActivateNewMonster();
                    }
                    else if (UpdateExitPhase && !Exiting)
                    {
                        UpdateLocationText = true;
                        Exiting = true;
                        locationtext.BegineLerpOff();
                        Game1.screenfade.BeginFade(true);

                        // The unlock check is evaluated first, so it refreshes NewHeroRevealed's
                        // list and flag even during a hero reveal; only a monster reveal moves on
                        // to the hero reveal.
                        if (NewHeroRevealed.CheckForNewHeroUnlocked(Game1Instance.localplayer) && this.ShowingMonstersNotHeroes)
                        {
                            Game1.nextgamestate = GameState.HeroRevaledSetUp;
                        }
                        else
                        {

                            if (Game1.RiskyTowerActive)
                            {
                                Game1.nextgamestate = GameState.RiskyTowerRewardScreenSetUp;
                            }
                            else
                            {
                                Game1.nextgamestate = nextgamestatetogto;
                            }
                        }
                    }
                }
            }

            pokemansBG.UpdatePokemansBaxckground(DeltaTime);

            locationtext.UpdateNewMonstersText(DeltaTime);

        }

        public void DrawPokemansScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch BlendBatch, SpriteBatch pointspritebtchtoplayer, Texture2D HUDSheet, SpriteFont GameFont)
        {
            pokemansBG.DrawPokemansBackGround(pointspritebatch, SpriteSheet, BlendBatch);

            if (silhouette != null)
            {
                silhouette.DrawSilhouette(pointspritebtchtoplayer, SpriteSheet);
            }

            if (ShowingMonstersNotHeroes)
            {
                // Fades the question mark as the silhouette moves away: alpha = 1 - |offset| ×
                // 0.1, clamped, so an offset of 0 gives 1, 5 gives 0.5 and 10 or more gives 0.
                questionmark.fAlpha = MathHelper.Clamp(1 - (System.Math.Abs(silhouette.lerper.Value) * 0.1f), 0, 1);
                
                questionmark.DrawQuestionMark(pointspritebtchtoplayer, Vector2.Zero, HUDSheet);
            }

            newmonstertext.DrawNewMonsterHasAppearedText(pointspritebtchtoplayer, GameFont);
            locationtext.DrawNewMonsterLocationText(pointspritebtchtoplayer, GameFont);
        }
    }
}
