/*
 * Builds and caches the stat table for every playable hero: sprite rectangle, starting and
 * unlockable dice, localized name, cost tables, slot limits, size, health and anchor points.
 * Callers read HeroData.herodataarray, whose getter creates the table on first use and again
 * whenever the player's selected language differs from the one it was built with, because each
 * hero name comes from Localization.GetText at build time. HeroDataObject is the plain record each
 * entry is stored in.
 */
using Microsoft.Xna.Framework;
using SEngine.Localization;

namespace PixelDice
{
    static class HeroData
    {



        static int RectWidth = 16;
        static int RectHeight = 17;

        static int CharacterWidth = 11;
        /// <summary>
        /// Only CharacterWidth and HeadHeight feed the table. HeadHeight (16) is the height of the
        /// Adventurer and the Wizard, and the Wizard's weak point Y is HeadHeight-3 = 13.
        /// CharacterWidth (11) is the Hunter's width.
        /// </summary>
        static int HeadHeight =16;


        /// <summary>
        /// Language the cached table was built for. It starts as English, but the first read builds
        /// the table anyway because the cache is still null.
        /// </summary>
        static Language LastSelectedLanguge = Language.English;

        /// <summary>
        /// Lazily built, language-aware cache. A language switch discards the array, so the next
        /// read rebuilds it and hero names follow the new language. Callers should read through
        /// this property rather than keep the array, or they may hold names in the old language.
        /// </summary>
        static internal HeroDataObject[] herodataarray
        {
            get
            {
                if (LastSelectedLanguge != Player.SelectedLanguage)
                {
                    // The cache is cleared before the new language is recorded, so the null check
                    // below rebuilds it and later reads in the same language reuse it.
                    _herodataarray = null;
                    LastSelectedLanguge = Player.SelectedLanguage;
                }
                if (_herodataarray == null)
                {
                    SetUpHeroArray();
                }
                return _herodataarray;
            }
            // Replaces the cache directly. A later language change still throws the assigned array
            // away and rebuilds the default table.
            set
            {
                _herodataarray = value;
            }
        }

        static HeroDataObject[] _herodataarray = null;

        /// <summary>
        /// Every call allocates new dice lists, cost tables and hero objects, then stores them
        /// through the property setter. Arrays held from an earlier build are therefore not the
        /// ones in the new table.
        /// </summary>
        private static void SetUpHeroArray()
        {
            


            // Each hero list has 15 entries and may repeat a dice type (AttackDiceTimestwo appears
            // twice in the Hunter, Wizard and Ninja lists). The Adventurer list is also reused as
            // the unlockable list for the last five heroes.
            DiceType[] AdventurerDiceArray = new DiceType[] {DiceType.Attack, DiceType.Attack_Multiplier1_2, 
                DiceType.Health, DiceType.Attack_GreaterThanOne,
                DiceType.Attack_Multiplier1_3, DiceType.AttackDiceTimestwo,
                
                DiceType.PoisonDice, DiceType.Attack_Multiplier1_4,
                DiceType.HealthMult1_2, DiceType.Health_GreaterThanTwo,
                
                DiceType.Attack_Multiplier1_5, DiceType.AttackDiceTimesThree,
                DiceType.Health_GreaterThanThree, DiceType.AttackDiceTimesFour,
                DiceType.Attack_Multiplier_GreaterThanOne};


            DiceType[] HunterDiceArray = new DiceType[] {  DiceType.Attack, DiceType.PoisonDice,
                DiceType.PoisonDiceTimesTwo,DiceType.Health,
                DiceType.Attack_GreaterThanOne,DiceType.AttackDiceTimestwo,

                DiceType.AttackDiceTimestwo,DiceType.Attack_Multiplier1_4,
                DiceType.PoisonDiceTimesThree, DiceType.HealthMult1_2,

                DiceType.PoisonDiceTimesFour,DiceType.Health_GreaterThanTwo,
                DiceType.Attack_Multiplier1_5, DiceType.AttackDiceTimesThree,
                DiceType.Attack_Multiplier_GreaterThanTwo};

            DiceType[] WizardDiceArray = new DiceType[] {  DiceType.Attack, DiceType.AttackDiceTimestwo,
                DiceType.Health,DiceType.Attack_Multiplier1_3,
                DiceType.AttackDiceTimestwo, DiceType.Attack_GreaterThanOne,

                DiceType.PoisonDiceTimesTwo, DiceType.Attack_Multiplier1_4,
                DiceType.Health_GreaterThanTwo,DiceType.Attack_Multiplier1_5,

                DiceType.Attack_GreaterThanThree, DiceType.HealthMult1_4,
                DiceType.AttackDiceTimesFour, DiceType.PoisonDiceTimesThree, 
                DiceType.Attack_Multiplier_GreaterThanTwo};

            DiceType[] NinjaDiceArray = new DiceType[] {  DiceType.Attack, DiceType.AttackDiceTimestwo,
                DiceType.AttackDiceTimestwo,DiceType.Attack_Multiplier1_3,
                DiceType.Health_GreaterThanOne, DiceType.PoisonDiceTimesTwo,

                DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_5,
                DiceType.HealthMult1_3,DiceType.Attack_GreaterThanThree,

                DiceType.PoisonDiceTimesTwo, DiceType.AttackDiceTimesFive,
                DiceType.PoisonDiceTimesThree, DiceType.Attack_Multiplier1_6,
                DiceType.Attack_Multiplier_GreaterThanThree};


            // Four dice costs and fifteen slot costs. The fifteen matches the length of each
            // unlockable dice list above.
            int[] DiceCosts = new int[] { 0, 0, 100, 200 };


            int[] SlotCosts = new int[] { 0, 20, 20,40, 50,60,70,80,90,100,110,120,130,140,150 };

            // Arguments follow the HeroDataObject constructor order. For the Adventurer: 1 locked
            // die, then 3 maximum monster slots, 16 maximum back-up slots, width 15, height 16,
            // 100 starting health, 2 starting back-up slots, weak point (8,16), attack origin
            // (8,16), level-up HP bonus 1. Adventurer, Wizard and Knight start with a two-element
            // DiceType array holding the enum's default value.
            herodataarray = new HeroDataObject[]
            {
                new HeroDataObject(HeroType.Adventurer,new Rectangle(728, 977, 28,23),Element_Or_AttackType.Neutral, new DiceType[2], 1, AdventurerDiceArray, Localization.GetText(1242), SlotCosts,DiceCosts,3,16,15,HeadHeight,100,2,new Vector2(8,16),new Vector2(8, 16), 1f),
                new HeroDataObject(HeroType.Wizard,new Rectangle(122, 991, 15, 16),Element_Or_AttackType.Neutral,new DiceType[2], 1, WizardDiceArray, Localization.GetText(1241),SlotCosts,DiceCosts,3,16,15,HeadHeight,100,2,new Vector2(9, HeadHeight-3),new Vector2(9, 8), 1f),
                new HeroDataObject(HeroType.Ninja,new Rectangle(363, 996,11, 12),Element_Or_AttackType.Neutral,new DiceType[]{DiceType.Attack,DiceType.Attack_Multiplier1_2}, 1, NinjaDiceArray, Localization.GetText(1243),SlotCosts,DiceCosts,3,16, 11, 12,100,2,new Vector2(6, 9),new Vector2(6, 5), 1f),
                new HeroDataObject(HeroType.Hunter,new Rectangle(873,995, 28, 14),Element_Or_AttackType.Neutral, new DiceType[]{DiceType.Attack,DiceType.Attack_Multiplier1_2}, 1, HunterDiceArray, Localization.GetText(1252), SlotCosts, DiceCosts,3,16, CharacterWidth,15,100,2,new Vector2(12, 11),new Vector2(12, 11), 1f),

                new HeroDataObject(HeroType.Sorceress,new Rectangle(300, 996, 11, 12), Element_Or_AttackType.Neutral,new DiceType[]{DiceType.Attack,DiceType.PoisonDice},2, AdventurerDiceArray, Localization.GetText(1244),SlotCosts,DiceCosts,2,5, 11, 12,100,2,new Vector2(6, 9),new Vector2(6, 5), 1f),
                new HeroDataObject(HeroType.Preacher,new Rectangle(203, 986, 18, 18),Element_Or_AttackType.Neutral,new DiceType[]{DiceType.PoisonDice,DiceType.PoisonDiceTimesTwo}, 2,AdventurerDiceArray,Localization.GetText(1245), SlotCosts, DiceCosts,2,6, 18, 18,100,4,new Vector2(10, 15),new Vector2(10, 10), 1f),

                new HeroDataObject(HeroType.Knight,new Rectangle(61, 991, 11, 16), Element_Or_AttackType.Neutral,new DiceType[2], 2, AdventurerDiceArray, Localization.GetText(1246),SlotCosts,DiceCosts,3,6, 11, 16,100,4,new Vector2(6, 11),new Vector2(6, 7), 1f),

                new HeroDataObject(HeroType.KungFuMaster,new Rectangle(0, 996, 11, 12),Element_Or_AttackType.Neutral,new DiceType[]{DiceType.AttackDiceTimestwo,DiceType.Health_GreaterThanOne}, 2, AdventurerDiceArray, Localization.GetText(1247),SlotCosts,DiceCosts,3,7, 11, 12,100,4,new Vector2(6, 9),new Vector2(6, 4), 1f),

                new HeroDataObject(HeroType.Scientist,new Rectangle(487, 996, 11, 12), Element_Or_AttackType.Neutral,new DiceType[]{DiceType.AttackDiceTimestwo,DiceType.Health_GreaterThanOne}, 2, AdventurerDiceArray, Localization.GetText(1251),SlotCosts,DiceCosts,4,8, 11, 12,100,4,new Vector2(6, 9),new Vector2(6, 4), 1f)
 
            

            };


        }


    }

    /// <summary>
    /// Record for one hero's fixed data. Arrays are stored by reference, so heroes built in the
    /// same call share one SlotCosts, one DiceCosts and, for five heroes, one AdventurerDiceArray
    /// instance. Changing an element through one hero changes it for all of them.
    /// </summary>
    class HeroDataObject
    {
        public Rectangle DrawRectangle;
        public Element_Or_AttackType element;
        public DiceType[] StartingDice;
        public int LockedDice;
        public DiceType[] Unlockabledice;
        public string Heroname;
        public int[] DiceCosts, DiceSlotCosts;
        public int maximimumMonsterSlots;
        public int MaximumNumberOfBackUpMonsterSlots;
        public int StartingNumberOfBackUpMonsterSLots;
        public int width, height;
        public int startinghealth;
        public HeroType Herotype;
        public Vector2 PrimaryWeakPoint;
        public Vector2 AttackOrigin;
        public float HPBonusForLevelUp;


        /// <summary>
        /// Copies each argument into its field with no checks. Null arrays or names are stored as
        /// given.
        /// </summary>
        public HeroDataObject(HeroType hero_type,Rectangle drawRectangle,Element_Or_AttackType elementtype, DiceType[] startingdice, int NumberOflockedDice, DiceType[] unlockabledice, string heroName, int[] diceCosts, int[] diceSlotCosts, int MaximimumMonsterSlots, int maximumNumberOfBackUpMonsterSlots, int characterWidth, int characterHeight, int health,int startingNumberOfBackUpSlots, Vector2 _PrimaryWeakPoint, Vector2 _AttackOrigin, float _HPBonusForLevelUp)
        {
            Herotype = hero_type;
            DrawRectangle = drawRectangle;
            element = elementtype;
            StartingDice = startingdice;
            LockedDice = NumberOflockedDice;
            Unlockabledice = unlockabledice;
            Heroname = heroName;
            DiceCosts = diceCosts;
            DiceSlotCosts = diceSlotCosts;
            maximimumMonsterSlots = MaximimumMonsterSlots; ;
            MaximumNumberOfBackUpMonsterSlots = maximumNumberOfBackUpMonsterSlots;
            width = characterWidth;
            height = characterHeight;
            startinghealth = health;
            StartingNumberOfBackUpMonsterSLots = startingNumberOfBackUpSlots;
            PrimaryWeakPoint = _PrimaryWeakPoint;
            AttackOrigin = _AttackOrigin;
            HPBonusForLevelUp = _HPBonusForLevelUp;

        }
    }

}
