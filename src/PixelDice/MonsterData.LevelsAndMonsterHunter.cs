/*
 * Turns monster template data into per-quest lists of monster indexes, and holds the records and
 * screen logic for the monster hunter feature. SetUpLevels scans monstersdataobjects twice, once
 * to count and once to fill, so each quest gets an exactly sized index array in
 * MonsterIndexesByLevel. MonsterDataObject is the per-species template,
 * MonsterHunterBoxContentsArray builds one of 13 fixed boxes of (monster index, rarity) entries,
 * and MonsterHunterMonster is a captured monster's record, seeded from a battle Monster and its
 * template. MonsterHunterManager owns the info panel, buttons, portraits and a ShopLerper, updates
 * them every frame, and reports when the back button's slide-off has finished so the caller can
 * close the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
    static partial class MonsterData
    {

        //==========================================================================
        //stuff for encounters etc

        static void SetUpLevels()
        {
            // Per-quest counts from the first pass; the second pass sizes each quest's index array
            // from these so no list or resizing is needed.
            int[] NumberOfMonstersInLevel = new int[Game1.NumberOfQuests];

            #region count how many monsters there are in each quest type

            // Counting pass. Each match of a quest number in a monster's LevelsFoundIn adds one,
            // so a monster with LevelsFoundIn {0, 2} adds one to quest 0 and one to quest 2. A
            // quest listed twice by the same monster is counted twice, and values outside 0 to
            // NumberOfQuests-1 never match and are dropped.
            for (int Q = 0; Q < Game1.NumberOfQuests; Q++)
            {
                for (int i = 0; i < monstersdataobjects.Length; i++)
                {
                    // Null template entries and null LevelsFoundIn are skipped, so gaps in
                    // monstersdataobjects do not stop the scan and such monsters belong to no
                    // quest.
                    if (monstersdataobjects[i] != null && monstersdataobjects[i].LevelsFoundIn != null)
                    {
                        for (int j = 0; j < monstersdataobjects[i].LevelsFoundIn.Length; j++)
                        {

                            if (monstersdataobjects[i].LevelsFoundIn[j] == Q)
                            {
                                NumberOfMonstersInLevel[Q] ++;
                            }

                        }
                    }
                   
                }
            }
            #endregion
            #region Create an array of ints of monsters Indexes for each level
            // Jagged array with one inner array per quest; a quest with no monsters gets a
            // zero-length array rather than null.
            MonsterIndexesByLevel = new int[Game1.NumberOfQuests][];

            for (int Q = 0; Q < Game1.NumberOfQuests; Q++)
            {
                MonsterIndexesByLevel[Q] = new int[NumberOfMonstersInLevel[Q]];
                // Write cursor into this quest's array. The fill pass uses the same null checks
                // and match test as the counting pass, so the cursor ends exactly at the allocated
                // length; changing one pass without the other would overrun the array or leave
                // unfilled zero slots.
                int ArrayCount = 0;
                for (int i = 0; i < monstersdataobjects.Length; i++)
                {
                    if (monstersdataobjects[i] != null && monstersdataobjects[i].LevelsFoundIn != null)
                    {
                        for (int j = 0; j < monstersdataobjects[i].LevelsFoundIn.Length; j++)
                        {

                            if (monstersdataobjects[i].LevelsFoundIn[j] == Q)
                            {
                                // Stores the template's index into monstersdataobjects, so each
                                // quest list is in ascending template order and can repeat an
                                // index if that monster lists the quest twice.
                                MonsterIndexesByLevel[Q][ArrayCount] = i;
                                ArrayCount++;
                            }

                        }
                    }
                    
                }
            }


            #endregion
        }
        //==========================================================================

    }

    /// <summary>
    /// Per-species template: stats, dice lists, sprite rectangle, spawn rules and optional sticker
    /// values, all taken from constructor arguments.
    /// </summary>
    class MonsterDataObject
    {
        public string Name;
        /// <summary>
        /// this is the rect that defines where the sprite for this monster is within the Monster texture
        /// </summary>
        public Rectangle DrawRectangle;
        public int StartingHealth;

        /// <summary>
        /// Holds the caller's array reference, not a copy, unlike UnlockableDiceList.
        /// </summary>
        public DiceType[] ActiveDiceList;


        public int MonsterFlightHeight;

        public int MinDiceRolls;
        public int MaxDiceRolls;
        public int TargetAttackPoints;
        public int Rarity;
        public int TurnRate;
        public int BaseAttackMultiplier;
        /// <summary>
        /// Quest indexes read by SetUpLevels to build MonsterIndexesByLevel; null leaves the
        /// monster out of every quest list.
        /// </summary>
        public int[] LevelsFoundIn;
        public bool Flying;
        public float HPBonusForLevelUp;
        public int LockedDice;
        public DiceType[] UnlockableDiceList;
        public Element_Or_AttackType element;
        public int XPLevelRequiredToAppear;
        public Vector2 AttackOrigin;
        public Vector2 WeakpointPrimary;
       

        /// <summary>
        /// Each component is -1 when the matching optional constructor argument is not given.
        /// </summary>
        public Vector3 SecondaryColour;

        public bool IsBoss;

        public int MaximumBackUpDiceSlots;

        public int MaximumActiveDiceSlots;

        public int Resistance_CaptureDiceCount;
        /// <summary>
        /// This determines how a monsters directionals etc function
        /// </summary>
        public attack.SequenceType sequencetype;

        //these are optional
        public int StickerRarity;
        public int StickerSetteir;
        public int StickerSet;

        public int EvolutionReq;
        


        /// <summary>
        /// Optional arguments after _Resistance_DefenceDiceCount default to a Neutral element, -1
        /// colour components, not a boss, the linear fireball sequence, -1 sticker values and an
        /// EvolutionReq of 50. UnlockableDiceArray must hold at least 15 entries.
        /// </summary>
        public MonsterDataObject(string name, Rectangle drawrectangle, int startinghealth, DiceType[] activediceList,
            int flightheight, int mindicerolls, int maxdicerolls, int targetpoints,
            int rarity, int turnrate, int basemultiplier, int[] levelsfoundin, bool flying,
            float _HPBonusForLevelUp,int lockeddice,DiceType[] UnlockableDiceArray, 
            Vector2 _AttackOrigin, Vector2 _WeakpointPrimary,int _XPLevelRequiredToAppear,int _MaxBackUpDiceSlots,int _MaxActiveDiceSlots,
            int _Resistance_DefenceDiceCount,
            Element_Or_AttackType elementtype = Element_Or_AttackType.Neutral,
            float SecondaryCLRRed = -1, float SecondaryCLR_Green = -1,
            float SecondaryCLR_Blue = -1, 
             bool _IsBoss = false,attack.SequenceType AttackSeqType=attack.SequenceType.LinearFireBallAttackSequence,
            int _StickerRarity=-1, int _StickerSetteir=-1, int _StickerSet=-1
            , int _EvolutionReq=50
            )
        {
            EvolutionReq = _EvolutionReq;

            IsBoss = _IsBoss;
            // With no colour arguments this becomes (-1, -1, -1).
            SecondaryColour = new Vector3(SecondaryCLRRed, SecondaryCLR_Green, SecondaryCLR_Blue);

            Name = name;
            DrawRectangle = drawrectangle;
            StartingHealth = startinghealth;
            ActiveDiceList = activediceList;
            MonsterFlightHeight = flightheight;
            MinDiceRolls = mindicerolls;
            MaxDiceRolls = maxdicerolls;
            TargetAttackPoints = targetpoints;
            Rarity = rarity;
            TurnRate = turnrate;
            BaseAttackMultiplier = basemultiplier;
            LevelsFoundIn = levelsfoundin;
            Flying = flying;
            HPBonusForLevelUp = _HPBonusForLevelUp;
            LockedDice = lockeddice;
            // Copies the first 15 entries into a new array, so later edits to the caller's array
            // do not reach this template. Extra entries are ignored, and fewer than 15 throws
            // IndexOutOfRangeException.
            UnlockableDiceList = new DiceType[15];

            for (int i = 0; i < 15; i++)
            {
                 UnlockableDiceList[i] =UnlockableDiceArray[i];
            }


            AttackOrigin = _AttackOrigin;
            WeakpointPrimary = _WeakpointPrimary;
            XPLevelRequiredToAppear = _XPLevelRequiredToAppear;
            MaximumBackUpDiceSlots = _MaxBackUpDiceSlots;
            MaximumActiveDiceSlots = _MaxActiveDiceSlots;

            // The Resistance_CaptureDiceCount field takes the value passed as
            // _Resistance_DefenceDiceCount.
            Resistance_CaptureDiceCount = _Resistance_DefenceDiceCount;
            element = elementtype;
            sequencetype = AttackSeqType;


            #region attach the rest of the optional var's for this monster

            // Sticker values stay at -1 unless the caller supplies them.
            StickerRarity = _StickerRarity;
            StickerSetteir = _StickerSetteir;
            StickerSet = _StickerSet;

            #endregion
        }
    }




    /// <summary>
    /// Builds one fixed box from its index: a cost tier, a localized name, and an array of template
    /// indexes each paired with a rarity.
    /// </summary>
    class MonsterHunterBoxContentsArray
    {
        /// <summary>
        /// Matches the switch cases 0 through 12; any other index falls into the default case.
        /// </summary>
        internal static int NumberOfBoxes=13;

        public MonstersInsideBox[] ArrayOfMonstersInsideBox;
        public string boxname;
        /// <summary>
        /// Each group of three boxes starting at 0, 3, 6 and 9 runs through tiers 0, 1 and 2; box
        /// 12 stands alone at tier 2.
        /// </summary>
        public int CostTeir;

        public MonsterHunterBoxContentsArray(int IndexForBox)
        {

            // Box contents follow a pattern per tier. Tier 0 boxes hold nine rarity-0 entries and
            // one rarity-1 entry. Tier 1 boxes hold five rarity-0, three rarity-1 and two rarity-2
            // entries. Tier 2 boxes hold two rarity-1, two rarity-2 and one rarity-3 entry.
            // Entries are listed in ascending rarity, and one index can appear in several boxes,
            // as 60 does in boxes 0 and 1.
            switch (IndexForBox)
            {
                #region fields
                case 0:
                    CostTeir = 0;
                    boxname = TransitionalText.BoxName01;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(37,0),
                        new MonstersInsideBox(57,0),
                        new MonstersInsideBox(60,0),
                        new MonstersInsideBox(63,0),
                        new MonstersInsideBox(79,0),
                        new MonstersInsideBox(96,0),
                        new MonstersInsideBox(104,0),
                        new MonstersInsideBox(117,0),
                        new MonstersInsideBox(158,0),
                        new MonstersInsideBox(135,1)
                    };
                    break;
                case 1:
                    CostTeir = 1;
                    boxname = TransitionalText.BoxName02;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(55,0),
                        new MonstersInsideBox(59,0),
                        new MonstersInsideBox(60,0),
                        new MonstersInsideBox(104,0),
                        new MonstersInsideBox(108,0),
                        new MonstersInsideBox(138,1),
                        new MonstersInsideBox(153,1),
                        new MonstersInsideBox(174,1),
                        new MonstersInsideBox(76,2),
                        new MonstersInsideBox(177,2),
                    };
                    break;
                case 2:
                    CostTeir = 2;
                    boxname =TransitionalText.BoxName03;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(153,1),
                        new MonstersInsideBox(157,1),
                        new MonstersInsideBox(4,2),
                        new MonstersInsideBox(76,2),
                        new MonstersInsideBox(245,3),
                    };
                    break;
                case 3:
                    CostTeir = 0;
                    boxname = TransitionalText.BoxName04;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(32,0),
                        new MonstersInsideBox(61,0),
                        new MonstersInsideBox(89,0),
                        new MonstersInsideBox(109,0),
                        new MonstersInsideBox(110,0),
                        new MonstersInsideBox(113,0),
                        new MonstersInsideBox(121,0),
                        new MonstersInsideBox(163,0),
                        new MonstersInsideBox(173,0),
                        new MonstersInsideBox(180,1),
                    };
                    break;
                case 4:
                    CostTeir = 1;
                    boxname = TransitionalText.BoxName05;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(75,0),
                        new MonstersInsideBox(87,0),
                        new MonstersInsideBox(121,0),
                        new MonstersInsideBox(122,0),
                        new MonstersInsideBox(162,0),
                        new MonstersInsideBox(116,1),
                        new MonstersInsideBox(145,1),
                        new MonstersInsideBox(241,1),
                        new MonstersInsideBox(118,2),
                        new MonstersInsideBox(120,2),
                    };
                    break;
                case 5:
                    CostTeir = 2;
                    boxname = TransitionalText.BoxName06;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(115,1),
                        new MonstersInsideBox(234,1),
                        new MonstersInsideBox(120,2),
                        new MonstersInsideBox(178,2),
                        new MonstersInsideBox(236,3),
                    };
                    break;
                #endregion

                #region cave levels
                case 6:
                    CostTeir = 0;
                    boxname = TransitionalText.BoxName07;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(27,0),
                        new MonstersInsideBox(56,0),
                        new MonstersInsideBox(82,0),
                        new MonstersInsideBox(90,0),
                        new MonstersInsideBox(95,0),
                        new MonstersInsideBox(102,0),
                        new MonstersInsideBox(105,0),
                        new MonstersInsideBox(108,0),
                        new MonstersInsideBox(111,0),
                        new MonstersInsideBox(83,1),
                    };
                    break;
                case 7:
                    CostTeir = 1;
                    boxname = TransitionalText.BoxName08;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(28,0),
                        new MonstersInsideBox(50,0),
                        new MonstersInsideBox(82,0),
                        new MonstersInsideBox(97,0),
                        new MonstersInsideBox(108,0),
                        new MonstersInsideBox(155,1),
                        new MonstersInsideBox(159,1),
                        new MonstersInsideBox(166,1),
                        new MonstersInsideBox(112,2),
                        new MonstersInsideBox(133,2),
                    };
                    break;
                case 8:
                    CostTeir = 2;
                    boxname = TransitionalText.BoxName09;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(155,1),
                        new MonstersInsideBox(165,1),
                        new MonstersInsideBox(133,2),
                        new MonstersInsideBox(139,2),
                        new MonstersInsideBox(244,3),
                    };
                    break;
                case 9:
                    CostTeir = 0;
                    boxname = TransitionalText.BoxName10;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(24,0),
                        new MonstersInsideBox(41,0),
                        new MonstersInsideBox(67,0),
                        new MonstersInsideBox(80,0),
                        new MonstersInsideBox(81,0),
                        new MonstersInsideBox(84,0),
                        new MonstersInsideBox(92,0),
                        new MonstersInsideBox(169,0),
                        new MonstersInsideBox(238,0),
                        new MonstersInsideBox(243,1),
                    };
                    break;
                case 10:
                    CostTeir = 1;
                    boxname = TransitionalText.BoxName11;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(62,0),
                        new MonstersInsideBox(78,0),
                        new MonstersInsideBox(86,0),
                        new MonstersInsideBox(93,0),
                        new MonstersInsideBox(154,0),
                        new MonstersInsideBox(137,1),
                        new MonstersInsideBox(140,1),
                        new MonstersInsideBox(237,1),
                        new MonstersInsideBox(128,2),
                        new MonstersInsideBox(240,2),
                    };
                    break;
                case 11:
                    CostTeir = 2;
                    boxname = TransitionalText.BoxName12;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(126,1),
                        new MonstersInsideBox(242,1),
                        new MonstersInsideBox(85,2),
                        new MonstersInsideBox(175,2),
                        new MonstersInsideBox(239,3),
                    };
                    break;
                #endregion
                #region snowbox
                case 12:
                    CostTeir = 2;
                    boxname = TransitionalText.BoxName13;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(126,1),
                        new MonstersInsideBox(148,1),
                        new MonstersInsideBox(123,2),
                        new MonstersInsideBox(232,2),
                        new MonstersInsideBox(176,3),
                    };
                    break;
                #endregion
                // An index outside 0 to 12 still builds a usable box: tier 0, the first box's
                // name, and ten entries that all point at template 0 with rarities spread from 0
                // to 3.
                default:
                    #region unused
                    CostTeir = 0;
                    boxname = TransitionalText.BoxName01;
                    ArrayOfMonstersInsideBox = new MonstersInsideBox[]
                    {
                        new MonstersInsideBox(0,0),
                        new MonstersInsideBox(0,0),
                        new MonstersInsideBox(0,0),
                        new MonstersInsideBox(0,0),
                        new MonstersInsideBox(0,0),
                        new MonstersInsideBox(0,0),
                        new MonstersInsideBox(0,0),
                        new MonstersInsideBox(0,1),
                        new MonstersInsideBox(0,2),
                        new MonstersInsideBox(0,3)
                    };
                    break;
                #endregion
            }

        }

        
    }

    /// <summary>
    /// One box entry: a template index paired with the rarity tier it is listed under. The same
    /// index may appear at different rarities in different boxes.
    /// </summary>
    class MonstersInsideBox
    {
        /// <summary>
        /// this is the typically the Array valuie thsis monster corrisponds to within this class - our monstersdata
        /// </summary>
        public int MonsterID;

        /// <summary>
        ///  this usually works with the monsterID - the exact monster ID could exists in multiple teirs 
        /// </summary>
        public int Rarity;

        /// <summary>
        /// Defaults to false, and no box built above sets it.
        /// </summary>
        public  bool Exclusive;

        /// <summary>
        /// Exclusive is optional and false unless passed.
        /// </summary>
        public MonstersInsideBox(int _MonsterID,int _Rarity,bool _Exclusive = false)
        {
            Rarity = _Rarity;
                    MonsterID = _MonsterID;
                    Exclusive = _Exclusive;
        }

    }

    /// <summary>
    /// Record for one captured monster: template index, colour, per-slot dice state and levels,
    /// capture dice, XP and rank, HP and growth scale.
    /// </summary>
    class MonsterHunterMonster
    {
      public  int MonsterID;
        public Vector3 SecondaryColour;
        /// <summary>
        /// we make this byte so we can reference bits inside our TinyOptionSaves
        /// </summary>
        public byte[] DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt;
        public int CaptureDiceStored;
        public byte HeroTypeThatCaptyredIt;

        public int XPLevel;
        public int XPProgressInToThisLevel;
        public int Rank;
        public int HP;
        public float GrowthScale;

        /// <summary>
        /// Fifteen entries, one per dice slot, alongside the byte array above.
        /// </summary>
        public int[] DiceLevel;

        public bool IsEvo;

        public int Affinity;

        /// <summary>
        /// Starts with both 15-slot arrays at zero; other fields keep their default values.
        /// </summary>
        public MonsterHunterMonster()
        {
            this.DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt = new byte[15];
            this.DiceLevel = new int[15];

            for (int i = 0; i < DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length; i++)
            {
                DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[i] = 0;
                DiceLevel[i] = 0;
            }
        }

        /// <summary>
        /// Resets this record to the state of a fresh capture of the given battle monster. New
        /// arrays replace the old ones, so any array previously taken from this record keeps its
        /// values. IsEvo and Affinity are not touched and keep whatever they held before.
        /// </summary>
        public void SetFromEnemyMonster(Monster monster)
        {
            this.MonsterID = monster.TemplateCharacterArrayIndexID;
            this.SecondaryColour = monster.battledata.SecondaryColour;
            this.DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt = new byte[15];
            this.DiceLevel = new int[15];

            for (int i = 0; i < DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length; i++)
            {
                DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[i] = 0;
                DiceLevel[i] = 0;
            }
            // A fresh capture starts with 2 stored capture dice and zero XP, level and rank.
            this.CaptureDiceStored = 2;
            this.HeroTypeThatCaptyredIt = 0;
            this.XPLevel = 0;
            this.XPProgressInToThisLevel = 0;
            this.Rank = 0;
            // HP comes from the template, so MonsterID must index a non-null entry of
            // monstersdataobjects or this line throws.
            this.HP = MonsterData.monstersdataobjects[MonsterID].StartingHealth;
            this.GrowthScale = 1f;

        }
    
    }


    /// <summary>
    /// Three buttons along the bottom of the hunter screen: back at index 0, boost at index 1 and
    /// confirm at index 2. Other methods rely on these positions.
    /// </summary>
    class MonsterHunterButtons
    {
        FramedButton[] buttons;

        public void setupHunterButtons(Player localplayer)
        {
            float ConstrictorScale = MonsterPedia.ButtonSacleForConstrictor;
            float BackToListScale = MonsterPedia.Buttonscale;
            // The scale given to every button is Buttonscales times 1.3; a Buttonscales of 1.0
            // gives 1.3. The constrictor scale passed to each constructor ends up as 1.
            BackToListScale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
            ConstrictorScale = 1f;

            buttons = new FramedButton[3];

            Vector2 ButtonLocation = new Vector2(0, 700);
            // The row sits at 90% of the reference screen height, replacing the 700 set just
            // above; a reference height of 1000 puts the row at y = 900.
            ButtonLocation.Y = Game1.ReferenceScreenRes.Y * 0.9f;


            int ButtonIndex = 0;

            #region back button
            // Back button at x = 100. Its index 0 is the slot the hardware back key maps to in
            // UpdateHunterButtons.
            buttons[ButtonIndex] = new FramedButton(ButtonResult.GoBack, new Vector2(100, ButtonLocation.Y),
                    false, 0, ConstrictorScale, true, 0,false, true, false, false,localplayer);

            ButtonIndex++;

            #endregion

            #region  Boost Button

            // Boost button centred horizontally at half the reference width.
            buttons[ButtonIndex] = new FramedButton(ButtonResult.Boost, new Vector2
                (Game1.ReferenceScreenRes.X* .5f, ButtonLocation.Y),
                    false, 0, ConstrictorScale, true, 0,false, true, false, false,localplayer);
            ButtonIndex++; 
            #endregion

            #region 'Done' button
            // Confirm button at x = 830, widened after the loop below.
            buttons[ButtonIndex] = new FramedButton(ButtonResult.ConfirmMonsterHunterMission, new Vector2(830, ButtonLocation.Y),
                    false, 0, ConstrictorScale, true, 0,false, true, false, false,localplayer);
            ButtonIndex++; 
            #endregion
            
            // Applied after construction to all three buttons. It must run before the width of
            // button 2 is set, or that 60 would be reset to 30.
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].scale = BackToListScale;
                buttons[i].DrawRect.Width = 30;
            }
            
            buttons[2].DrawRect.Width = 60;
            

                    // Boost and confirm get localized labels; the back button gets no text here.
                    buttons[1].SetButtonText
                        (
                        false,
                       Localization.GetText(1045),
                        ""
                        );

            buttons[2].SetButtonText
                       (
                       false,
                      Localization.GetText(330),
                       ""
                       );

            }


        

        /// <summary>
        /// Starts every button sliding off screen at double lerp speed. IsLerpComplete reports when
        /// they arrive.
        /// </summary>
        public void LerpOffScreen()
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].LerpOffScreen();
                buttons[i].LerpSpeedMultiplier = 2;
            }
        }

        /// <summary>
        /// True only when every button's vLocation exactly equals its ActiveTargetLocation; Vector2
        /// equality compares floats exactly, so a button that stops just short keeps this false.
        /// </summary>
        public bool IsLerpComplete()
        {
            bool LerpCompleted = true;
            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i].vLocation != buttons[i].ActiveTargetLocation)
                {
                    LerpCompleted = false;
                }
            }

            return LerpCompleted;
        }

        /// <summary>
        /// Returns true when a button was chosen this frame and puts that button's result in
        /// btnresult; otherwise btnresult stays None. The first selected button wins, and buttons
        /// after it are not updated in that frame.
        /// </summary>
        public bool UpdateHunterButtons(Vector2[] MultiTouchTapArray,float DeltaTime,
            out ButtonResult btnresult,Player localplayer)
        {
            btnresult = ButtonResult.None;

            bool IsAtLeastOneBtnSelected = false;

                for (int b = 0; b < buttons.Length; b++)
                {
                    if (IsAtLeastOneBtnSelected == false)
                    {
                        // Only called while nothing has been selected yet, so lower indexes are
                        // polled first.
                        IsAtLeastOneBtnSelected = buttons[b].UpdateButton(MultiTouchTapArray, DeltaTime);

                     


                        #region platform specific

                        // The platform back key counts as pressing button 0, but only while that
                        // button's X is above 0. It overrides whatever UpdateButton returned for
                        // index 0.
                        if (localplayer.playerinput.BackbuttonPressed &&
                           b == 0 && buttons[0] != null && buttons[0].vLocation.X > 0)
                        {
                            IsAtLeastOneBtnSelected = true;
                        } 

                        #endregion


                        if (IsAtLeastOneBtnSelected)
                        {
                            btnresult = buttons[b].buttonresult;
                        }
                    }


                }



            return IsAtLeastOneBtnSelected;
        }

        /// <summary>
        /// Draws all three buttons at zero offset, passing the same sheet and batch for both pairs
        /// of texture and batch parameters.
        /// </summary>
        public void DrawHunterButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {

            for (int i = 0; i < buttons.Length; i++)
            {
              buttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont,SpriteSheet,pointspritebatch,Vector2.Zero);
            }
        }
    }

    /// <summary>
    /// Info panel whose localized text depends on the hunt type and on how far the player has
    /// progressed with the chosen monster.
    /// </summary>
    class MonsterHunterInfo
    {
        ShopInfo shopinfo;

        public void  SetUpNewMonsterHunterInfo(SpriteFont GameFont, int MonsterID,Player localplayer,bool RandomHunt)
    {
            this.shopinfo = new ShopInfo();

            // A random hunt always uses text 322 and ignores the seen or captured state.
            if (RandomHunt)
            {
                this.shopinfo.SetUpShopIndfo(GameFont, Localization.GetText(322));
            }
            else
            {

                // MonstersSeenOrCaptured picks the text: -1 gives 327, 0 gives 328 and any value
                // above 0 gives 329. The three tests cannot overlap. A value below -1 matches
                // none, so SetUpShopIndfo is never called on the new ShopInfo.
                if (localplayer.MonstersSeenOrCaptured[MonsterID] == -1)
                {
                    this.shopinfo.SetUpShopIndfo(GameFont,Localization.GetText(327));
                }

                if (localplayer.MonstersSeenOrCaptured[MonsterID] == 0)
                {
                    this.shopinfo.SetUpShopIndfo(GameFont,Localization.GetText(328));
                }

                if (localplayer.MonstersSeenOrCaptured[MonsterID] > 0)
                {
                    this.shopinfo.SetUpShopIndfo(GameFont, Localization.GetText(329));
                }
            }
        }
    
    /// <summary>
    /// Needs SetUpNewMonsterHunterInfo first, since shopinfo is only created there.
    /// </summary>
    public void UpdateMonsterHunterInfoScreen(float DeltaTime)
    {
        this.shopinfo.UpdateInfo(DeltaTime);
    }

        /// <summary>
        /// Offset is applied by ShopInfo, which lets the panel slide with the manager's ShopLerper.
        /// </summary>
        public void DrawMonsterHunterScreen(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDShet, Vector2 Offset)
        {


            this.shopinfo.DrawInfo(GameFont, pointspritebatch, HUDShet,Offset);
        }

    }
    /// <summary>
    /// Runs the hunter screen. SetUpNewMonsterHunterManager must be called before Update or Draw,
    /// because it creates every component.
    /// </summary>
    class MonsterHunterManager
    {
        MonsterHunterInfo monsterhunterInfo;

        MonsterHunterButtons monsterHunterButtons;

        MonsterHunter_CharacterPortraitManager CharacterPortraits;

        /// <summary>
        /// Set when back is chosen. From then on, Update reports completion as soon as the buttons
        /// finish their slide.
        /// </summary>
        bool SCreenCancelling;

        ShopLerper shoplerper;
        /// <summary>
        /// Builds the info panel, lerper, buttons and portraits fresh on each call.
        /// SelectedLocalPlayerID indexes localplayer.heroes, and SelectedMonsterID indexes
        /// MonstersSeenOrCaptured unless RandomHunt is true.
        /// </summary>
        public void SetUpNewMonsterHunterManager(SpriteFont GameFont, int SelectedMonsterID,
            int SelectedLocalPlayerID,Player localplayer,bool RandomHunt)
        {
            this.SCreenCancelling = false;

            this.monsterhunterInfo = new MonsterHunterInfo();
            this.monsterhunterInfo.SetUpNewMonsterHunterInfo(GameFont, SelectedMonsterID,localplayer,RandomHunt);

            this.shoplerper = new ShopLerper();
            this.shoplerper.SetUp();


            this.monsterHunterButtons = new MonsterHunterButtons();
            this.monsterHunterButtons.setupHunterButtons(localplayer);

            this.CharacterPortraits = new MonsterHunter_CharacterPortraitManager();
            this.CharacterPortraits.SetUpMonsterHunterPortraits(localplayer.heroes[SelectedLocalPlayerID],true,620);
        }

        /// <summary>
        /// Returns true once the screen has finished closing. Only the GoBack result is acted on
        /// here; Boost and ConfirmMonsterHunterMission results are ignored by this method.
        /// </summary>
        public bool UpdateMonsterHunterManager(float DeltaTime,Vector2[] MultiTouchTapArray,Game1 Game1Instance)
        {
            bool LerpIsFinishedCloseMe = false;

            // The lerper, portraits and info keep updating while closing, so their slide-off
            // animations keep moving.
            this.shoplerper.Update(DeltaTime);

            this.CharacterPortraits.UpdateMonsterHunterPortraits(DeltaTime);

            this.monsterhunterInfo.UpdateMonsterHunterInfoScreen(DeltaTime);


            ButtonResult HunterButtonResult;

            if (this.monsterHunterButtons.UpdateHunterButtons(MultiTouchTapArray, DeltaTime, out HunterButtonResult,Game1Instance.localplayer))
            {
                // Back starts every slide-off together: buttons, info lerper, portraits returning
                // to the pedia and the status bar. The mode buttons are rebuilt at the same
                // moment.
                if (HunterButtonResult == ButtonResult.GoBack)
                {
                    this.monsterHunterButtons.LerpOffScreen();
                    this.shoplerper.LerpOffscreen();
                    this.SCreenCancelling = true;
                    this.CharacterPortraits.LerpBackToPedia();

                    Game1Instance.menustatusbar.LerpStatusBarOffScreen(false, true);
                    Game1Instance.SetUpModeButtons();
                }
            }

            // Only the buttons' slide is awaited. The info panel and portraits may still be moving
            // when this returns true.
            if (this.SCreenCancelling &&
                    this.monsterHunterButtons.IsLerpComplete()
                )
            {
                    LerpIsFinishedCloseMe = true;
                }

            return LerpIsFinishedCloseMe;
        }

        public void DrawMonsterHunterManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont,Texture2D HUDSheet)
        {
            


            // The info panel is drawn with the lerper's current offset so it slides with it.
            // Portraits and buttons pass zero because they move through their own lerps. Buttons
            // are drawn last, on top.
            this.monsterhunterInfo.DrawMonsterHunterScreen(GameFont, pointspritebatch,HUDSheet,new Vector2(
                this.shoplerper.lerpoffsetmanager.Offset.X,
                this.shoplerper.lerpoffsetmanager.Offset.Y));
            
            CharacterPortraits.DrawMonsterHunterPortrait(pointspritebatch, SpriteSheet, Vector2.Zero);
            
            this.monsterHunterButtons.DrawHunterButtons(pointspritebatch, SpriteSheet, GameFont);

        }

    }

}
