using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using SEngine.Objects;

namespace PixelDice
{
    [Serializable]
    public class Hero_PetMonsterController
    {
        public Monster petmonster;
        public GameObject AlphaForHealthBar = new GameObject();
        public int MaxHealth;
        public bool MonsterStillIsDefault;
        /// <summary>
        /// Index into MonsterData.monstersdataobjects. -1 means the slot holds no monster, which
        /// makes DrawForMonsterParty draw the question mark. After an ordinary evolution it is
        /// shifted by GameFlags.FirstEvolvedMonster.
        /// </summary>
        public int MonsterID;
        public bool SelectedForSwap;
        public bool BondingSlotSelectedForSwap;
        /// <summary>
        /// Affinity grows each time a battle finishes and is measured against the template's
        /// EvolutionReq in GetAffinityAsPercent.
        /// </summary>
        public NumberObfiscatorV1 Affinity;
        NumberObfiscatorV1 IsEvo;

        /// <summary>
        /// Static, so all controllers share one sprite. Every constructor call replaces it with a
        /// new GameObject.
        /// </summary>
        public static GameObject QuestionMark;

        /// <summary>
        /// Starts as a placeholder: a monster from template 0, four empty dice slots, zeroed
        /// counters and MonsterID -1. The slot reads as empty until SetUpNewBondedPetMonster or a
        /// load sets a real index.
        /// </summary>
        public Hero_PetMonsterController()
        {
            BondingSlotSelectedForSwap = false;
            SelectedForSwap = false;


            QuestionMark = new GameObject();
            QuestionMark.DrawRect = new Rectangle(182, 103, 27, 27);
            QuestionMark.DrawtoRectangle = true;
            QuestionMark.SetDrawOriginToCentre();

            Random r = new Random();
            petmonster = new Monster(r, 0, 0, true, 0);
            petmonster.SetMonsterData(0, r);
            MonsterStillIsDefault = true;
            petmonster.TemplateCharacterArrayIndexID = MonsterID;
            petmonster.battledata.ActiveDiceList = new DiceType[4];
            for (int i = 0; i < petmonster.battledata.ActiveDiceList.Length; i++)
            {
                petmonster.battledata.ActiveDiceList[i] = DiceType.None;
            }

            Affinity = new NumberObfiscatorV1();
            IsEvo = new NumberObfiscatorV1();
            MonsterID = -1;
        }

        /// <summary>
        /// A finished battle adds 2 affinity when the player's stats report an affinity multiplier,
        /// and 1 otherwise.
        /// </summary>
        public void FinishedBattaleAddInifinity(Player localplayer)
        {
            if (localplayer.stats.HasAffinityMultiplier())
            {
                Affinity.SmartAddValue_MinimumThreshold(false, 2, 0, 0);
            }
            else
            {
                Affinity.SmartAddValue_MinimumThreshold(false, 1, 0, 0);
            }
        }

        /// <summary>
        /// Runs only while IsEvo reads 0, so repeat calls do nothing until ResetEvo. In an ordinary
        /// evolution the tracker is told the pre-evolution ID before MonsterID moves to the evolved
        /// template. With IsCryoAndEvolved both steps are skipped, leaving MonsterID as it is.
        /// Sprite and stats are then rebuilt from whichever template MonsterID now names.
        /// </summary>
        public void DoEvo(Player player, bool IsCryoAndEvolved = false)
        {
            if (IsEvo.SmartGetValue(false, 0) == 0)
            {
                IsEvo.ForceSetNewValue(1);
                if (!IsCryoAndEvolved)
                {
                    player.evolvedmostertracker.DoEvo(MonsterID);
                    MonsterID += GameFlags.FirstEvolvedMonster;
                }
                
                SetMonstersUpAfterDataLoad();

            }
        }

        public void ResetEvo()
        {
            IsEvo.ForceSetNewValue(0);
        }

        public bool GetIsEvo()
        {
            return IsEvo.SmartGetValue(false, 0) >0 ;
        }

        /// <summary>
        /// Progress toward evolution, clamped to 0..1. Multiplier only matters when SubtractOne is
        /// set. For example, affinity 7 and EvolutionReq 10 give 0.7, SubtractOne gives (7-1)/10 =
        /// 0.6, and with Multiplier as well (7-2)/10 = 0.5. MonsterID must be a valid index.
        /// </summary>
        public float GetAffinityAsPercent(bool SubtractOne = false,bool Multiplier = false)
        {
            int sub = 0;
            if (SubtractOne)
            {
                sub = 1;
                if (Multiplier)
                    sub = 2;
            }
            float tmp = (Affinity.SmartGetValue(true, 0) - sub) /(float) MonsterData.monstersdataobjects[MonsterID].EvolutionReq;
            if (tmp > 1.0f)
                tmp = 1.0f;
            else if (tmp < 0f)
                tmp = 0f;
            return tmp;
        }

        /// <summary>
        /// Builds a fresh monster from the template and resets its level and XP. It also sets Dead
        /// to true, makes the health bar, fills the dice slots and finishes through
        /// SetMonstersUpAfterDataLoad. Because MaxHealth is set to StartingHealth first, that call
        /// keeps it.
        /// </summary>
        public void SetUpNewBondedPetMonster(int Monster_ID)
        {

            petmonster = new Monster(Game1.Rnd, 0, Monster_ID, false, 0);
            MonsterID = Monster_ID;
            MaxHealth = MonsterData.monstersdataobjects[MonsterID].StartingHealth;
            petmonster.battledata.Health = MonsterData.monstersdataobjects[MonsterID].StartingHealth;
            petmonster.battledata.MaxHealth = MonsterData.monstersdataobjects[MonsterID].StartingHealth;
            petmonster.battledata.ElementType = MonsterData.monstersdataobjects[MonsterID].element;
            petmonster.battledata.NewXPEarnedThisRound = 0;
            petmonster.battledata.CurrentXPProgressInToThisLevel = 0;
            petmonster.battledata.NumberOfDiceLockedToCharacter = MonsterData.monstersdataobjects[MonsterID].LockedDice;
            petmonster.battledata.CaptureDice = 2;
            petmonster.battledata.NumberOfUnlockedDice = 0;
            petmonster.battledata.CurrentXPLevel = 0;
            petmonster.TemplateCharacterArrayIndexID = Monster_ID;
            petmonster.Dead = true;
            petmonster.battledata.characterhealthbar = new CharacterHealthBar(petmonster.battledata.Health);
            petmonster.battledata.ActiveDiceList = new DiceType[4];
            petmonster.TemplateCharacterArrayIndexID = Monster_ID;
            for (int i = 0; i < 4; i++)
            {
                petmonster.battledata.ActiveDiceList[i] = DiceType.Locked;
            }

            // Copies template dice into the first NumberOfDiceLockedToCharacter slots, limited by
            // the template list length. For example, a template list of 3 with LockedDice 2 leaves
            // slots 0–1 as template dice and slots 2–3 Locked. Both values must keep the index
            // below 4.
            for (int i = 0; i < MonsterData.monstersdataobjects[MonsterID].ActiveDiceList.Length; i++)
            {
                if (i<petmonster.battledata.NumberOfDiceLockedToCharacter)
                petmonster.battledata.ActiveDiceList[i] = MonsterData.monstersdataobjects[MonsterID].ActiveDiceList[i];
            }
           

            petmonster.battledata.MonsterGrowthScale = 1;

            SetDiceList();

            SetMonstersUpAfterDataLoad();
        }

        /// <summary>
        /// Replaces the back-up dice list with a new array holding every entry of the template's
        /// UnlockableDiceList, so later edits do not touch the template.
        /// </summary>
        private void SetDiceList()
        {
            petmonster.battledata.AvalableBackUpDiceTypesList = new DiceType[MonsterData.monstersdataobjects[MonsterID].UnlockableDiceList.Length];

            for (int i = 0; i < MonsterData.monstersdataobjects[MonsterID].UnlockableDiceList.Length; i++)
            {
                petmonster.battledata.AvalableBackUpDiceTypesList[i] = MonsterData.monstersdataobjects[MonsterID].UnlockableDiceList[i];
            }
            

        }

        /// <summary>
        /// Writes MonsterID, then MaxHealth, then the monster's own data. LoadServer reads in this
        /// exact order.
        /// </summary>
        public void SaveStreamForServer(BinaryWriter writer)
        {
            writer.Write(MonsterID);
            writer.Write(MaxHealth);
            petmonster.SaveStreamForServer(writer);
        }

        public void LoadServer(BinaryReader reader)
        {
            BasicFunctions.Read(reader, ref MonsterID);
            BasicFunctions.Read(reader, ref MaxHealth);
            petmonster.LoadServer(reader);
        }

        /// <summary>
        /// Writes Affinity before IsEvo, which is the reverse of SaveEvo. Data written by one
        /// method must be read back by its own counterpart, LoadHeroPetNew or LoadEvo.
        /// </summary>
        public void SaveHeroPetNew(BinaryWriter writer)
        {
            Affinity.SaveObfiscator(writer);
            IsEvo.SaveObfiscator(writer);
        }

       
        public void LoadHeroPetNew(BinaryReader reader)
        {
            Affinity.LoadObfiscatorValuesFromFile(reader);
            IsEvo.LoadObfiscatorValuesFromFile(reader);
        }
        

        /// <summary>
        /// Reapplies sprite, flight, name, element, weak point, attack origin and health from the
        /// template at MonsterID onto the current monster, then refills its health bar. The health
        /// bar must already exist.
        /// </summary>
        public void SetMonstersUpAfterDataLoad()
        {
            petmonster.battledata.AvalableBackUpDiceTypesList = new DiceType[petmonster.battledata.NumberOfDice];

            // Takes the first NumberOfDice entries, so NumberOfDice must not exceed the template's
            // UnlockableDiceList length.
            for (int i = 0; i < petmonster.battledata.NumberOfDice; i++)
            {
                petmonster.battledata.AvalableBackUpDiceTypesList[i] = MonsterData.monstersdataobjects[MonsterID].UnlockableDiceList[i];
            }
            petmonster.DrawRect = MonsterData.monstersdataobjects[MonsterID].DrawRectangle;
            petmonster.FlightHeight = MonsterData.monstersdataobjects[MonsterID].MonsterFlightHeight;
            petmonster.HeadHeight = MonsterData.monstersdataobjects[MonsterID].DrawRectangle.Height;
            petmonster.Flying = MonsterData.monstersdataobjects[MonsterID].Flying;
            petmonster.CharacterName = MonsterData.monstersdataobjects[MonsterID].Name;
            petmonster.battledata.NumberOfDiceLockedToCharacter = MonsterData.monstersdataobjects[MonsterID].LockedDice;
            petmonster.TemplateCharacterArrayIndexID = MonsterID;
            // A MaxHealth of 0 is treated as unset and replaced by the template's StartingHealth,
            // for example 0 becomes 30 if the template says 30. Any other value is kept and also
            // becomes current health.
            if (MaxHealth == 0)
            {
                petmonster.battledata.Health = MonsterData.monstersdataobjects[MonsterID].StartingHealth;
                MaxHealth = petmonster.battledata.Health;
            }
            else
            {
                petmonster.battledata.Health = MaxHealth;
            }
            petmonster.battledata.AttackOrigin = MonsterData.monstersdataobjects[MonsterID].AttackOrigin;
            petmonster.battledata.ElementType = MonsterData.monstersdataobjects[MonsterID].element;
            petmonster.battledata.WeakPoint = MonsterData.monstersdataobjects[MonsterID].WeakpointPrimary;

            petmonster.battledata.MaxHealth = MaxHealth;
            petmonster.battledata.characterhealthbar.FullHealthValue = MaxHealth;
            petmonster.battledata.characterhealthbar.SetHealthBarToFull();

            petmonster.UpdateBattleData();
            // Leaves the back-up list as a full copy of the template's unlockable dice.
            SetDiceList();
        }

        /// <summary>
        /// Spawning is decided by health alone, not by the Dead flag.
        /// </summary>
        public void SpawnPetMonster()
        {
  
            if (petmonster.battledata.Health > 0)
            {
                petmonster.PokeSpawn(true);

            }
        }


        public void UpdatePetMonster()
        {
        }

        public void DrawPetMonster()
        {
        }

        public void SetAlphaFormenuHealthBar(bool TurnOn)
        {
            if(TurnOn)
            {
                AlphaForHealthBar.SetAlpha(false, 0.2f, 0, 1);
            }
            else
            {
                AlphaForHealthBar.SetAlpha(true, 0.1f, 0, 0);
            }
        }

        /// <summary>
        /// Advances the menu health bar's alpha fade and the bar's own animation. It must run each
        /// frame for SetAlphaFormenuHealthBar to take effect.
        /// </summary>
        public void UpdatePetMonsterForMenu(float DeltaTime)
        {
            AlphaForHealthBar.UpdateColours(DeltaTime);    
            GenericUpdatestuff(DeltaTime);
        }

        /// <summary>
        /// During battle only the monster's object update and flight bobbing run. The menu fade and
        /// health bar are not advanced.
        /// </summary>
        public void UpdatePetMonsterDuriangGame(float DeltaTime)
        {


           petmonster.GenericSmartObjectUpdate(DeltaTime);
          
           petmonster.UpdateFlightSin(DeltaTime);

        }

        void GenericUpdatestuff(float DeltaTime)
        {
            petmonster.battledata.characterhealthbar.UpdateHealthBar(DeltaTime);
        }

        public void DrawForMonsterParty(Vector2 loc, GameObject MiniDiceFrame,SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 ScrollerOffsetForTransitions, float ScaleMultiplier, float MiniDiceFrame_ScaleModifierForMonsters, SpriteFont GameFont, Vector2 Offset, bool AddHealthScreen, bool DrawWithHealthBar, bool SlotHasNoMonster_ForceQuestionMark, Texture2D HUDSheet)
        {
            // A monster is drawn only when the slot has an index and the caller does not force the
            // empty look.
            if (MonsterID != -1 && SlotHasNoMonster_ForceQuestionMark==false)
            {
                petmonster.SetDrawOriginToCentre();
                // The scale fits the sprite to the frame height. For example, a frame 20 high, a
                // monster 10 high, modifier 0.5, frame scale 2, ScaleMultiplier 1 and screen ratio
                // 1 give 1·1·(20/10)·(0.5·2) = 2.
                petmonster.Draw(pointspritebatch, SpriteSheet, loc + ScrollerOffsetForTransitions, Game1.ScreenRationReductionMultiplier.Y * ScaleMultiplier * ((MiniDiceFrame.DrawRect.Height / (float)petmonster.DrawRect.Height) * (MiniDiceFrame_ScaleModifierForMonsters * MiniDiceFrame.scale)), 0f, true);
                if (DrawWithHealthBar)
                    DrawPetMonsterHealthBarOnMenu(Offset, pointspritebatch, SpriteSheet, GameFont, false, HUDSheet);
            }
            else
            {
                // Uses the same frame-fitting scale without the screen-ratio factor and draws at
                // alpha 0.6.
                QuestionMark.Draw(pointspritebatch, SpriteSheet, loc + ScrollerOffsetForTransitions, ScaleMultiplier * ((MiniDiceFrame.DrawRect.Height / (float)QuestionMark.DrawRect.Height) * (MiniDiceFrame_ScaleModifierForMonsters * MiniDiceFrame.scale)), 0f, true, QuestionMark.DrawRect, 0.6f, Microsoft.Xna.Framework.Color.White);
            }
        }

        public void DrawPetMonsterHealthBarOnMenu(Vector2 Offset,SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, bool AddHealthScreen, Texture2D HUDSheet)
        {
            float adder = 1;
            if (AddHealthScreen)
                adder = 2.5f;



            // Anchored left of the origin by 0.53 of the reference width at height 193, plus the
            // caller's offset. It is passed by ref, so DrawHealthBar may change this local.
            Vector2 DrawHealthBarLocation = new Vector2(Game1.ReferenceScreenRes.X * -0.53f, 193f) + Offset;
            petmonster.battledata.characterhealthbar.DrawHealthBar(ref DrawHealthBarLocation, pointspritebatch, SpriteSheet, GameFont, false, true, adder, AddHealthScreen, 120, 150, AlphaForHealthBar.fAlpha, petmonster.battledata.ElementType, HUDSheet, petmonster.battledata.capturemessage.bActive);




        }

        public void LoadEvo(BinaryReader reader)
        {
            IsEvo.LoadObfiscatorValuesFromFile(reader);
            Affinity.LoadObfiscatorValuesFromFile(reader);
        }


        public void SaveEvo(BinaryWriter writer)
        {
            IsEvo.SaveObfiscator(writer);
            Affinity.SaveObfiscator(writer);
        }
    }
}
