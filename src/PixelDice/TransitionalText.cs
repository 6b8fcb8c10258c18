/*
 * Holds the game's player-facing English text as static string fields: building hints and arrival
 * speeches, rotating character chatter, tutorial and quest prompts, costume and hunting text, and
 * the pieces of the trophy-dice freezing screens. Nothing here computes anything. Other code reads
 * a field by name and either shows it whole or joins it with numbers it supplies, which is why
 * many values start or end with a space or a colon. Every field is internal and static, and none
 * is const or readonly, so any code in the assembly can reassign one at run time and every later
 * reader sees the new text. All values come from field initializers that run when the type is
 * first used, and no initializer reads another field.
 */
using System;
using Microsoft.Xna.Framework;


namespace PixelDice
{
	/// <summary>
	/// Declared without an access modifier, so the type is internal to its assembly. It is not
	/// static, but an instance would carry no state because every member is a static field, so
	/// readers use TransitionalText.FieldName directly.
	/// </summary>
	class TransitionalText
	{

		/// <summary>
		/// The ten fields in this first block each hold a value that spells out the field's own
		/// name character for character. They are identifier-like text rather than a sentence,
		/// unlike the 'NULL' placeholders and the prose further down.
		/// </summary>
		internal static string BuildingHint_HomeVillageHallOfRecordsReveal = "BuildingHint_HomeVillageHallOfRecordsReveal";

		internal static string BuildingHint_HomeVillageJobCenterReveal = "BuildingHint_HomeVillageJobCenterReveal";

		internal static string BuildingHint_HomeVillageDyeSHopReveal = "BuildingHint_HomeVillageDyeSHopReveal";

		internal static string BuildingHint_HomeVillageMonsterPediaReveal = "BuildingHint_HomeVillageMonsterPediaReveal";

		internal static string BuildingHint_HomeVillagePunkRockReveal = "BuildingHint_HomeVillagePunkRockReveal";

		internal static string	BuildingHint_HomeVillageSaleCampReveal =				"BuildingHint_HomeVillageSaleCampReveal";

		internal static string BuildingHint_HomeVillageGrowthChamberReveal = "BuildingHint_HomeVillageGrowthChamberReveal";

		internal static string BuildingHint_HomeVillageStickerMuseeumReveal = "BuildingHint_HomeVillageStickerMuseeumReveal";

		internal static string BuildingHint_HomeVillageUardSaleReveal = "BuildingHint_HomeVillageUardSaleReveal";

		internal static string	BuildingHint_HomeVillagePiliceStationReveal =			"BuildingHint_HomeVillagePiliceStationReveal";

		//HallOfRecords
		internal static string BuildingHint_HallOfRecords = "NULL";

		/// <summary>
		/// 'NULL' here is an ordinary four-letter string, not a null reference. A null check or
		/// string.IsNullOrEmpty returns false for it, so code can only tell an unwritten entry
		/// apart by comparing against the literal text 'NULL'.
		/// </summary>
		internal static string BuildingReval_HallOfRecords = "NULL";

		/// <summary>
		/// Each building group repeats the pattern of a hint, a reveal and two numbered random
		/// lines. The numbers are only part of the names and nothing here gathers them into an
		/// array, so a new 03 line is not picked up by anything in this class.
		/// </summary>
		internal static string	HallOfRecordsRandomDialogue01 = "NULL";
		internal static string	HallOfRecordsRandomDialogue02 = "NULL";

		//JobCenter
		internal static string	BuildingHint_JobCenter = "NULL";

		/// <summary>
		/// This group and most later ones use the BuildingReveal_ prefix, while the Hall of Records
		/// and Punk Rock groups use BuildingReval_. Each field must be referred to by its name
		/// exactly as declared.
		/// </summary>
		internal static string	BuildingReveal_JobCenter = "NULL";

		internal static string	JobCenterRandomDialogue01 = "NULL";
		internal static string	JobCenterRandomDialogue02 = "NULL";


		//DYE SHOP
		internal static string	BuildingHint_DyeSHop =				string.Format("NULL");

		/// <summary>
		/// string.Format with a format string and no arguments returns that string with its brace
		/// escapes resolved. 'NULL' has no braces, so these four Dye SHop fields end up equal to
		/// the plain literal, like their neighbours. An unmatched brace added to this text would
		/// throw FormatException during type initialization. That would surface as a
		/// TypeInitializationException the first time any field of the class is read.
		/// </summary>
		internal static string	BuildingReveal_DyeSHop = 			string.Format("NULL");

		internal static string	DyeSHopRandomDialogue01 = 			string.Format("NULL");
		internal static string	DyeSHopRandomDialogue02 = 			string.Format("NULL");

		//MonsterPedia
		internal static string	BuildingHint_MonsterPedia				="NULL";

		internal static string	BuildingReveal_MonsterPedia				="NULL";

		internal static string	MonsterPediaRandomDialogue01 			="NULL";
		internal static string	MonsterPediaRandomDialogue02 			="NULL";

		//Punk Rock
		internal static string	BuildingHint_PunkRock =					"NULL";

		internal static string	BuildingReval_PunkRock = 				"NULL";

		internal static string	PunkRockRandomDialogue01 =				"NULL";
		internal static string	PunkRockRandomDialogue02 =				"NULL";


		//Sale Camp
		internal static string	BuildingHint_SaleCamp =					"NULL";

		internal static string	BuildingReveal_SaleCamp =				"NULL";

		/// <summary>
		/// In this run of ten building groups, the two Sale Camp lines are the only random-dialogue
		/// pair that holds real text; every other pair is still 'NULL'.
		/// </summary>
		internal static string	SaleCampRandomDialogue01 =				"Welcome to the summer sale! this camp wil only be here for 2 weeks, so take advantage of it while you can!";
		/// <summary>
		/// The two-week period and the 30% extra are fixed wording. Nothing in this class ties them
		/// to a timer or to what a purchase actually gives.
		/// </summary>
		internal static string	SaleCampRandomDialogue02 =				"It's the Summer sale! for two weeks only get an extra 30% uncut dice with any purchase!";



		//Growth Chamber
		internal static string	BuildingHint_GrowthChamber =					"NULL";

		internal static string	BuildingReveal_GrowthChamber = 					"NULL";

		internal static string	GrowthChamberRandomDialogue01 = 				"NULL";
		internal static string	GrowthChamberRandomDialogue02 = 				"NULL";



		//Sticker Museeum
		internal static string	BuildingHint_StickerMuseeum =			"NULL";

		internal static string	BuildingReveal_StickerMuseeum = 		"NULL";

		internal static string	StickerMuseeumRandomDialogue01 =		"NULL";
		internal static string	StickerMuseeumRandomDialogue02 =		"NULL";


		//Yard Sale

		internal static string	BuildingHint_YardSaleBuilding =			"NULL";

		internal static string	BuildingReveal_YardSale =				"NULL";

		internal static string	YardSaleRandomDialogue01 =				"NULL";
		internal static string	YardSaleRandomDialogue02 =				"NULL";

		/// <summary>
		/// BuildingHint_YardSaleBuilding and BuildingHint_YardSale are two distinct fields that
		/// both hold 'NULL'. Reassigning one at run time leaves the other unchanged.
		/// </summary>
		internal static string	BuildingHint_YardSale =					"NULL";

		//Police Station
		internal static string	BuildingHint_PoliceStation =			"NULL";

		internal static string	BuildingReveal_PoliceStation = 			"NULL";

		internal static string	PoliceStationRandomDialogue01 = 		"NULL";
		internal static string	PoliceStationRandomDialogue02 = 		"NULL";


		/// <summary>
		/// This text and QuestSCreen03 are written for opposite outcomes of the same sign-in check.
		/// One sends the player back to sign in, the other assumes sign-in is done, so they are
		/// alternatives rather than consecutive lines.
		/// </summary>
		internal static string	QuestSCreen03NOKONG = "Firstly, make sure you have signed into Sollenex, go back and do that by clicking on the K button on the map screen. Please come back once you have done so!";
		internal static string	QuestSCreen03 = "So, you are already signed into Sollenex, next I need you to go and download a game called Tyrant Unleashed, where you will see the robot-o-mech-o-thing that my costume is inspired by!";

		/// <summary>
		/// Opens with 'But not so fast!', continuing from QuestSCreen03, so it reads correctly only
		/// after that line.
		/// </summary>
		internal static string	QuestSCreen04 = "But not so fast! to get the costume you need to be logged in with the same Sollenex Account in that game too! then you will need to play the game far enough to unlock the Typhon's Legacy Badge!";

		/// <summary>
		/// Each CostumeReveal line is a single self-contained speech with no joining spaces at the
		/// ends and no '~' markers, so it can be shown whole with nothing appended.
		/// </summary>
		internal static string	CostumeRevealShopWizardConfirmPusrchase = "Wow! that is just amazing, Wizard!? what wizard, now you look ready to tackle any journey! just watch out for the feels, they can come up on you from anywhere, and the next thing you know your defences will be down due to a deep reflective haunting sorrow.";

		internal static string	CostumeRevealShopAdventurer = "Look out, this costume was based on Tobe from the tobe series of games, what? you never heard of tobe's vertical adventure? well shame on you! it's pronounced toby by the way, not Tobe, I have no idea why they spelled it that way.";

		internal static string	CostumeRevealShopAnt = "Ninjas like to be stealthy, and what better way than to dress as an ant, ant's are everywhere and no one ever notices them! I bet there is one laying eggs in your nose right now! Anyway this costume is for a sollenex ant.... so it wont be laying eggs, because it's a boy, unlike the Godzilla in the 1990's USA movie, that was a boy, but it laid eggs, and made people walk out of the movie theatre.";

		internal static string	CostumeRevealLink = "What do you think? it's an elf costume right? or maybe robin hood? it must be one of those, any relationships between this costume and the one worn by a small boy in one of the greatest videogame franchises of all time are purely coincidental.";

		/// <summary>
		/// Eight costume display names. The first four name the same four classes as the
		/// CosStore_BuyCostume01For fields (wizard, hunter, adventurer, ninja) and use 'Attire';
		/// the other four use 'Costume'.
		/// </summary>
		internal static string	costumenameWiz = 		"Wizard's Attire";
		internal static string	costumenameHun = 		"Hunter's Attire";
		internal static string	costumenameadv = 		"Adventurer's Attire";
		internal static string	costumenamenin = 		"Ninja's Attire";
		internal static string	costumenameJour = 		"Adventure Costume";
		internal static string	costumenameSollevia =		"Ant-Sollevia Costume";
		internal static string	costumenameTobe = 		"Tobe Costume";
		internal static string	costumenameElf = 		"Elf Costume";


		/// <summary>
		/// These four prompts stop after 'it costs ' with a trailing space, so the price is
		/// appended by whatever shows them. For a cost of 50 the joined text reads '...it costs
		/// 50'. No unit word is stored here, so any unit has to come from the joining code too.
		/// </summary>
		internal static string	CosStore_BuyCostume01ForAdventurer = "Would you like to by this costume for the adventurer? it costs ";
		internal static string	CosStore_BuyCostume01ForHunter = "Would you like to by this costume for the hunter? it costs ";
		internal static string	CosStore_BuyCostume01ForWizard = "Would you like to by this costume for the wizard? it costs ";
		internal static string	CosStore_BuyCostume01ForNinja = "Would you like to by this costume for the ninja? it costs ";

		internal static string	CostumeSelection_SelectCostume = "Select your appearance.";
		/// <summary>
		/// Ends in 'try to get a ' with a trailing space, so it is a prefix waiting for a noun.
		/// CostumeSelection_lockedJobCenter just below is the complete-sentence variant that needs
		/// nothing appended.
		/// </summary>
		internal static string	CostumeSelection_lockedCosplay = "This costume is locked, to unlock it try to get a ";
		internal static string	CostumeSelection_lockedJobCenter = "This costume is locked, to unlock it try to get a job at the Job Center.";

		internal static string CostumeSelectionHeader = "Costume Selection";


		/// <summary>
		/// Five interchangeable lines, 01 to 05, each ending with an offer of a quest for a
		/// matching costume.
		/// </summary>
		internal static string	CosDialogueTyrantCanibalize01= "Do you recognize my character? No!? well I'll tell you what, I have a quest for you if you are interested!";
		internal static string	CosDialogueTyrantCanibalize02= "I am a robot! well no I am a man in a robot suit but you get the idea. You want a costume like mine? I can give you one if you finish a quest!";
		internal static string	CosDialogueTyrantCanibalize03= "I might look terrifying, but this is just a costume! you want one like it? If so, I have a quest for you!";
		internal static string	CosDialogueTyrantCanibalize04= "Do you know what game I am from? No? well I have a quest for you!! it will not only teach you something. but it will snag you a costume just like mine!";
		internal static string	CosDialogueTyrantCanibalize05= "I made this costume myself, but I liked it so much I made another one! I can even give you costume, if you complete a very brave quest for me!";

		/// <summary>
		/// Unlike the Canibalize set above, these five lines make no quest offer. Both sets number
		/// 01 to 05, so code choosing by index gets the same range from either.
		/// </summary>
		internal static string	CosDialogueTyrant01 = "You don't recognise my costume? well you need to play more Sollenex games, that's what I say!";
		internal static string	CosDialogueTyrant02 = "I am dressed as a character from Tyrant, it's a mobile game! it's a card game, but there aren't any real cards... that's why it's so cool.";
		internal static string	CosDialogueTyrant03 = "I like sci-fi things, games comics, movies etc. You know thousands of years ago people actually went to space! Now with the world virtually destroyed, we can't imagine doing such things. But it fires my imagination just to think about it!";
		internal static string	CosDialogueTyrant04 = "The insurance dog doesn't like this costume, it makes him start barking...";
		internal static string	CosDialogueTyrant05 = "My mum is scared of me when I wear this, she should just play some tyrant.";


		/// <summary>
		/// A short reward label with no closing punctuation, unlike the dialogue around it. The '2'
		/// is part of the identifier, and no other rank's reward label is stored in this class.
		/// </summary>
		internal static string	QuestRankReward2 = "Full Stamina Reset";


		/// <summary>
		/// Fourteen convention lines, CosPlay_Hint01 to CosPlay_Hint14, the largest numbered set in
		/// this class. All are complete sentences with no joining spaces at either end, so any one
		/// can be shown alone and in any order.
		/// </summary>
		internal static string	CosPlay_Hint01 = 	"The convention center is running the Dollar Arcade Expo, DAX is where people come to show off their great cosplay and play the greatest games from across the land!";
		internal static string	CosPlay_Hint02 =	"We welcome you to the Cosplay convention of DAX, it's kind of special, maybe you met aldezo here in 2014 when they were showing Tiny Dice Dungeon?";
		internal static string	CosPlay_Hint03 =	"Cosplay means dressing up as characters from things you like, TV shows, video games and comics. I guess cosplay is short for costume play, but that doesn't really mean too much.";
		internal static string	CosPlay_Hint04 =	"The Expo brings people from all over the world, a lot of people dress as their favourite monsters! although why anyone would dress as something that wants to kill them is beyond me.";
		internal static string	CosPlay_Hint05 =	"Why haven't you come dressed as anything? this is a cosplay convention after all!";
		internal static string	CosPlay_Hint06 =	"This is the best event of the year for playing new games and meeting people with similar interests! My favourite band sludgefeast are playing later on tonight!";
		internal static string	CosPlay_Hint07 =	"Nerds, as some people call them, come here dressed as their favourite game characters, I call them heroes!";
		internal static string	CosPlay_Hint08 =	"You know whats great about this expo? a bottle of water costs 2 uncut dice! and a hot dog 400 coins... the prices are pretty much what I'd call extortion.";
		internal static string	CosPlay_Hint09 =	"I like it when the girls dress up as warriors, because in all that armour and shielding they look like guys. Cosplay events are all about inequality and respecting each other regardless of who or what you are!";
		internal static string	CosPlay_Hint10 =	"I hate that I have to work at the door, next year I am going to dress up as a Buzzo, and run around waving my fake rubber legs at everyone.";
		internal static string	CosPlay_Hint11 =	"There is a guy inside with a giant sword, he says he is from the last fantasy, he leaves water everywhere he goes and says he is raining, or is that reigning, I don't know! it just confuses me a bit.";
		internal static string	CosPlay_Hint12 =	"There was a girl who came last year, she was dressed as one of the aldezo game development team, she had to pretend to be a bit overweight, we all laughed so much!";
		internal static string	CosPlay_Hint13 =	"DAX is an amazing event! so much to do and see! I think next year it will be even bigger!!";
		internal static string	CosPlay_Hint14 =	"Dressing up like your favourite characters shows how much you like them and lets you live out a fantasy for a few moments. its fun, but a lot of people also think its a bit weird.";



		/// <summary>
		/// The BuildingHint_*Help fields describe in the third person what a building offers. The
		/// BuildingReveal_* fields further down are first-person arrival speeches, so one building
		/// can have text in both styles.
		/// </summary>
		internal static string	BuildingHint_CaptureDiceHelp1 = 	"This is where you can buy capture dice, buy as many as possible to increase your chances of catching well defended monsters.";
		internal static string	BuildingHint_DiceBuilderHelp = 		"The key to victory is having the strongest dice possible, Use this building to check if you have new dice that can be built from your collected dice shards.";
		internal static string	BuildingHint_CosPlayHelp = 			"This building allows you to meet some of Tiny Dice Dungeons biggest fans of other games! come on in and have fun!!";
		internal static string	BuildingHint_CosPlayBuildingReveal =	"Wow, I never thought our town would have its own convention center! the first event to be held is DAX, the dollar arcade expo, drop in when ever you are passing by!";

		/// <summary>
		/// This value and many later ones contain '~' or '~~' sequences. They are ordinary
		/// characters in the stored string and nothing in this class converts them, so anything
		/// that measures length or wraps the text counts them as characters.
		/// </summary>
		internal static string	BuildingHint_CostumeShop =	"This shop let's your heroes dress up as someone else!~~";
		internal static string	BuildingHint_HomeVillageCostumeStoreReveal =	"Yeah! At last a place to buy costumes! We made clothes to look like the things we found from the past! who knows what the world was really like back then!? but it's fun to try and guess.";
		internal static string	BuildingHint_DicePlansHelp = 		"Each character has specific dice that they can build, these must be discovered. The Diceologist will sell you the plans for each new dice once they are ready.";
		internal static string	BuildingHint_DiceSmasherHelp = 		"Uncut dice are more than just currency, this facility was built to blast the dice apart to release their shards. This process uses precision engineering, high temperature detonations and a lot of luck!";

		/// <summary>
		/// The same-type DNA rule for raising rank and the XP rule for other types exist here only
		/// as wording, not as values read from game logic. A change to how the clinic behaves needs
		/// a matching edit to this text and to the DNA dialogue and Biologist lines that repeat it.
		/// </summary>
		internal static string	BuildingHint_DNAShopHelp =	"The DNA Clinic allows you to use the DNA you have collected to enhance your monsters. Match DNA with the monster of the same type and their rank will go up, allowing them to become stronger than before. Different type of monsters will add experience (XP) to the monster. The DNA clinic is the only place a monster's rank can be increased.";
		internal static string	BuildingHint_EcoHouseHelp =	"If you are running out of back-up monster storage, this is where you can get help reintroducing some of your monsters back in to the wild, freeing up new space for more monsters. Setting monsters free gives you rewards, and a DNA sample from that monster.";
		internal static string	BuildingHint_ItemsStoreHelp =	"The items hut allows you to view and manage the items collected in battle.";
		internal static string	BuildingHint_MineHelp =	"The mine gives you quick access to uncut dice, remember you don't have to use the mine to get uncut dice, they sometimes appear during quests or while setting monsters free.";
		internal static string	BuildingHint_MonsterSelectHelp =	"The monster pen allows you to quickly view the monsters your currently selected hero has captured. You can also use this building to select the monsters that will fight by your side.";
		internal static string	BuildingHint_PhoenixUpgradeShopHelp =	"The upgrade shop allows you to buy the permanent upgrades without having to go to the store on the train. The prices are exactly the same, because otherwise it wouldn't be a monopoly.";
		internal static string	BuildingHint_SpaGuyHelp =	"This is the home of the town's masseuse, his foot rubs and shoulder stretches revive even the most tired of people. He tends to work on the train when people need him.";
		internal static string	BuildingHint_ArchitectGuyHelp =	"The architect used to stay here, I hear he had big plans for expanding this town! I hope you can bring him back.";
		/// <summary>
		/// Ends with '~~' after its last sentence, as does BuildingHint_Cinema. Trimming whitespace
		/// does not remove these trailing markers, because '~' is not whitespace.
		/// </summary>
		internal static string	BuildingHint_QuestHouseHelp = "the Anti Corporate-Defence Club need people like you to help them complete missions.~~Complete missions and earn rewards!~~";


		internal static string	BuildingHint_BargainsHouseHelp = "The Monster bargain girl's home.~~build her house to unlock a new Monster Bargain!~~";

		internal static string	BuildingHint_Cinema = "The Cinema lets you earn Uncut dice and other rewards by watching short movies.~~";
		internal static string	BuildingHint_CosPlayConvention = "The Convention hall is currently holding a cosplay competition!~~";

		/// <summary>
		/// The reveal speeches in this block put '~~' after the opening line and a single '~'
		/// between later parts. Matching that pattern when editing keeps a new speech consistent
		/// with its neighbours.
		/// </summary>
		internal static string	BuildingReveal_CaptureDice =	"We are now ready for business.~~I am Capture Master Fu Lu Shu, I can take your shards and convert them into capture dice using ancient ways.~My shop is now ready for you. My two brothers are already working tirelessly inside to harness the essences of the solar system and seal them inside the capture dice for you.";
		internal static string	BuildingReveal_BuildDice =	"My workshop is up and running again!~~It's very precise work, but I can painstakingly construct new battle dice from shards, I will let you know whenever there is anything I can build for you.~~Please drop by regularly!";
		internal static string	BuildingReveal_DicePlans =	"Thanks to you I can reopen for business.~~Every person or monster has their own set of dice that only they can use, I help to discover what those dice are.~Each time something becomes strong enough to wield a new dice, you can get the plans from me. You must always get the plans from me before you can build any new dice.";
		internal static string	BuildingReveal_DiceSmasher =	"Thanks for helping me get back to town, now I can fix up the smasher and make it good as new.~~I smash your uncut dice into shards that can be used to build new battle dice that will make you and your monsters stronger. You'll never know what will come out from smashing uncut dice, which is why I love my job so much.~I love surprises.";
		internal static string	BuildingReveal_DNA =	"It's good to be back!~~First thing I will do is fix up my clinic, then I can get back to improving monsters and helping them evolve.~You should drop by whenever you have DNA to spare, it's the only way you can increase the Rank of your monster.";
		internal static string	BuildingReveal_EcoHouse =	"I was worried we'd never make it back home!~~This place is a mess, but we can fix it up pretty fast. If you ever want to set any of your monsters free, come and see us. we believe in reintroducing monsters into the wild without hurting them.~even though we might fight each other, it doesn't mean we can't do our best to minimise the impact on the ecosystem.";
		internal static string	BuildingReveal_ItemsShop =	"Home at last!~~Thanks for everything! I need to check everything is OK, I hope my comics haven't got wet, and that my mint first run Buzzo action figure is still safe inside it's packaging.~Remember I can help you get more out of your collectables, so drop in whenever you can.";
		internal static string	BuildingReveal_MonsterSelect =	"I can help repair this building to begin rebuilding our town!~~most buildings are useful for you, this one can store captured monsters!";
		internal static string	BuildingReveal_UpgradeShop =	"Thanks for finding my husband, now we can rebuild this place and start selling things again.~~I hope you will drop by and improve the effectiveness of some of your items!";
		internal static string	BuildingReveal_SpaGuy =	"My goodness, you helped me rebuild my house! I would love to repay you in free massages, but unfortunately my massage business is a franchise, which means the license holders watch my every move. Though I can give you something infinitely more valuable instead, my gratitude and friendship.";
		internal static string	BuildingReveal_MonsterHunter =	"Now I am back home, you can ask me to go out hunting for you! I can find you some pretty amazing monsters, I can even train them a bit for you!";
		/// <summary>
		/// Mentions Building Materials, the same resource named by the BuildingMaterials and
		/// StoredBuildingMaterials labels just below and spent in the BuildingConstructionLevel
		/// prompts.
		/// </summary>
		internal static string	BuildingReveal_Architect =	"It's good to be home! now let's get to building this town to it's full potential! I'll handle the designs, you just need to collect Building Materials to do the construction!";

		internal static string Repair	=			"Repair";
		internal static string Build 	=			"Build";

		internal static string	BuildingMaterials = "Building Materials";
		internal static string	StoredBuildingMaterials = "Stored Building Materials";

		/// <summary>
		/// Of these three reveal texts, only this one keeps the BuildingReveal_ prefix. The other
		/// two put 'Reveal' after the building word, so a search for 'BuildingReveal_' finds just
		/// one of the three.
		/// </summary>
		internal static string BuildingReveal_QuestHouse =	"At last, the Anti Corporate-Defence Club has a new outpost! you can help us by completing missions! please drop by regularly!!!";
		internal static string BuildingBargainsReveal = "You built this for me!! that is amazing! it's such a nice building! and to celbrate I will be able to reveal a brand new m-m-m-m-Monster bargain!!!";
		internal static string BuildingCinemaReveal = "We now have a Cinema! unexpectedly, the people who make the movies we show will actually pay you to watch them!~~drop by regularly and bring popcorn!";

		/// <summary>
		/// The objective labels end in ': ' or a trailing space so that a value can follow
		/// directly. QuestObjective also puts a space before its colon, so a value of '3/5' gives
		/// 'Progress : 3/5'.
		/// </summary>
		internal static string QuestObjectiveTitle =	"Objective: ";
		internal static string QuestObjectiveCompleteinLevel =	"Complete in ";

		internal static string QuestObjective =	"Progress : ";

		//Base Town
		//----------Inn!!!
		internal static string	BuildingDialogue_Inn01 =	"The Inn is where you stay, there is room for 6 adventurers here, I have a feeling this place will eventually get pretty full.";
		/// <summary>
		/// Seven Inn lines numbered 01 to 07. The group headings above each set are only comments,
		/// so moving a field between groups changes nothing at run time.
		/// </summary>
		internal static string	BuildingDialogue_Inn02 =	"The Innkeeper's identity is a mystery, you'll never see him outside of the Inn, he just hides inside.. perhaps he doesn't exist.";
		internal static string	BuildingDialogue_Inn03 =	"The monsters ransacked nearly everything in the town, people think the inn survived because it was defended by the smell of boiled eggs and toast.";
		internal static string	BuildingDialogue_Inn04 =	"Innumerable innocuous words innately start with the word inn, how many innovative words can you find from your innermost powers of thought?";
		internal static string	BuildingDialogue_Inn05 =	"The Inn is where you currently stay, you never get charged though, which is weird, I don't understand how they stay open.";
		internal static string	BuildingDialogue_Inn06 =	"When you arent fighting, you are here trying to recover your Stamina.";
		internal static string	BuildingDialogue_Inn07 =	"I heard that this place used to be a boutique-gastro-pub before it became an inn, we don't know what one of those was, but history records them to be places of much pretension.";
		//-----
		//----------CaptureDice
		internal static string	BuildingDialogue_CaptureDice01 =	"Capture dice... you must be captured in order to understand what it means to be free.";
		internal static string	BuildingDialogue_CaptureDice02 =	"Jade dragons coalesced to create the souls of a million dice, then the elephants separated them and spread them across the land for only the wisest to find... this is the story of the capture dice.";
		internal static string	BuildingDialogue_CaptureDice03 =	"Risk is something you take, but you only give to yourself by doing so, and nothing is taken.";
		internal static string	BuildingDialogue_CaptureDice04 =	"I have to say these proverbs as part of my job. I don't agree with any of them, they all come on a script. The owners of the store think it will help sell more dice if we build up a mystery surrounding them.";
		internal static string	BuildingDialogue_CaptureDice05 =	"Ancient proverbs say that despite you capturing and taming your enemy, it is in fact possible that it is you that has been tamed.";
		internal static string	BuildingDialogue_CaptureDice06 =	"I have great insight... the more dice you have the stronger you will be, heed my words and you shall be victorious!";
		internal static string	BuildingDialogue_CaptureDice07 =	"Capture dice utilize an ancient power drawn from the deepest wells of the planet's sorrows, the power is harnessed inside the dice to quell the spirit within your enemy.";
		//-----
		//----------Dice Smasher
		internal static string	BuildingDialogue_Smasher01 =	"For me, watching the dice smash makes me feel like I am witnessing the birth of our universe... it's such an astonishing and awe-inspiring thing. It reminds me of how little we know about things, from the stars above us, to how we really feel inside ourselves.";
		internal static string	BuildingDialogue_Smasher02 =	"Sometimes my job makes me emotional, I think about the gravitas of the power of the dice... however a lot of the time I just focus on how much fun it is blowing stuff up... kaboooooom! That's a good word don't you think?";
		internal static string	BuildingDialogue_Smasher03 =	"Shattering these uncut dice reminds me of how I am helping to drive us slowly towards the heat death of the universe. We perceive time because of change, one day there will be no change, and everything will have been destroyed, like these uncut dice.";
		internal static string	BuildingDialogue_Smasher04 =	"Kaboom, it's the best word ever created, I like to count how many times I can slip it in to normal conversation during a normal day, you should try it too... my record is 28, but a lot of those were during a fireworks display.";
		internal static string	BuildingDialogue_Smasher05 =	"The padding I wear protects me from the detonations in case something goes wrong. I have to wear it for insurance reasons, but I think it takes a bit of the fun out of my job.";
		internal static string	BuildingDialogue_Smasher06 =	"I spend my teenage years destroying things, like cardboard boxes, balloons and pretty girls' hearts. It only seemed natural that my natural skills would escalate me to doing something like this with my life. Uncut dice smashing is my vocation.";
		internal static string	BuildingDialogue_Smasher07 =	"Destroying uncut dice is fun to me... you know, fun-cut-dice is a pun I'd love to use, but it just isn't very funny.";
		//-----
		//----------Monster Hunter
		internal static string	BuildingDialogue_Hunter01 =	"I built this place when it was just fields all around, then that nerdy kid built his comics store next door. It's bad enough that I have him to put up with, but his customers are even worse, cosplaying as Darth something or other, or some giant robot, I just close my door and ignore it all.";
		internal static string	BuildingDialogue_Hunter02 =	"I Think monster hunting is one of the best professions left, it's a personal challenge, and the monsters I catch are so useful for people, my services helped the Dr figure out how to use DNA to evolve monsters.";
		internal static string	BuildingDialogue_Hunter03 =	"When I head out to find monsters, I have to think like them to catch the rarest ones, it's not easy, once I got so lost in what it was like to be a buzzo, I started walking on my hands and painted myself bright green.";
		internal static string	BuildingDialogue_Hunter04 =	"You know that my hat looks like a viking hat? that's because I think vikings are pretty cool, the hat has no practical use that helps me in catching monsters at all.";
		internal static string	BuildingDialogue_Hunter05 =	"I once waited in a tree for 3 days without moving so I could catch a eykemonster, hardest thing I ever did, then the thing escaped anyway.";
		internal static string	BuildingDialogue_Hunter06 =	"There is one monster I have never ever seen, no one has, that is because the developers haven't even drawn it yet, I hear it will be in a future update.";
		internal static string	BuildingDialogue_Hunter07 =	"My house has a whip on the roof, but I don't use a whip, I didn't know what else to put on there. If I had a whip and a different type of hat I could infringe on some copyright. that would be fun.";
		internal static string	BuildingDialogue_Hunter08 =	"I'd catch monster for you for free if I didn't need the money, and this wasn't actually supposed to be my job.";
		internal static string	BuildingDialogue_Hunter09 =	"Catching monsters is kind of addictive, I said addictive and not addicting because addicting isn't actually a word... go on, look it up on the internet! it's amazing what has happened to our language since the monsters destroyed society.";
		internal static string	BuildingDialogue_Hunter10 =	"I have so many hunting stories to tell, one time I was hunting and I got lost in an old shopping mall. I was trapped by these things called clickers and spore cadavers, it was tough but my friend ellie helped me.";
		//-----
		//----------Dice Builder
		internal static string	BuildingDialogue_Builder01 =	"It's all in the details, everything has to be perfect. When I build a dice I have to bond the shards at a sub atomic level using super glue and sticky tape.";
		internal static string	BuildingDialogue_Builder02 =	"For building dice I need a special eyepiece. It has 32 levels of zoom, talking to you, I can see every detail of your face through this device's camera, the pores of your skin are like vast black holes reaching in to distant galaxies.";
		internal static string	BuildingDialogue_Builder03 =	"I used to make model aeroplanes, but now I build dice. Dice are a lot more challenging to make, but I don't get to paint them and apply stickers at the end.";
		internal static string	BuildingDialogue_Builder04 =	"Dice offer many possibilities, with 4 of them there are 20 possible outcomes, the lowest if 4, the highest 24. But once you start thinking with doubles that number goes crazy, it's over 70 I think. A bit like my age.";
		internal static string	BuildingDialogue_Builder05 =	"I looked at the choices in my life, I could forge passports, make models for big budget Hollywood movies or build dice. Sometimes I wonder what my life would have been like if I had chosen one of the other careers.";
		internal static string	BuildingDialogue_Builder06 =	"It's amazing how dice building is so time consuming. You click a button and it's done. You have no idea how much work goes in to each and every dice.";
		internal static string	BuildingDialogue_Builder07 =	"Dice building is difficult, think you can do it!? Last unqualified person I saw made a dice that only rolled ones. Another somehow made it only zeroes despite it previously being thought impossible.";
		//-----
		//----------Dice Plans
		internal static string	BuildingDialogue_Plans01 =	"Dice plans are specific to each person or thing, that's why you can't simply have any dice type you want. You are born with a certain set of dice within you, others simply won't work.";
		internal static string	BuildingDialogue_Plans02 =	"As you grow stronger so does your ability to hold more dice, your experience brings the dice you hold inside you to the surface. here you can see them using my discovery glove.";
		internal static string	BuildingDialogue_Plans03 =	"I was born with the skill to discover people's inner dice and draft up the plans accordingly. I wish we could go digital though, I hate having to use so much paper when doing my designs, dice-cad-3D is only a few thousand coins, I am saving up for it, because pirating software is bad.";
		internal static string	BuildingDialogue_Plans04 =	"Dice plans are made specifically for the person who holds them, I discover them so you can build them.";
		internal static string	BuildingDialogue_Plans05 =	"There is no glamour in this job, it's just hard work every day. That isn't to say it isn't rewarding, my goal is to make the world a better place.";
		internal static string	BuildingDialogue_Plans06 =	"I am so happy you saved me out there, I don't think I will ever leave the town again.";
		internal static string	BuildingDialogue_Plans07 =	"I talk about dice plans a lot. I really don't have time for much else, but I do have a hobby, I collect interactive fiction otherwise known as text adventures. I love the immersion, would you like to play one? Well I am afraid you can't, this game's developers would love to code an easter egg here where you can play a whole other game, but there is simply not enough time to do so.";
		//-----
		//----------Eco House
		internal static string	BuildingDialogue_Eco01 =	"We only eat what we can grow on the roof of our house or in the basement. I have personally worked out how to make mushrooms into a patty that will challenge any meat based product for tastiness. This is how we are, my dad calls me a useless hippy.";
		internal static string	BuildingDialogue_Eco02 =	"How can people take things that are not theirs, destroying things for personal gain. We need to work with the planet as it is the thing that keeps us alive.";
		internal static string	BuildingDialogue_Eco03 =	"Let's set free some monsters! I find it unbelievably rewarding.";
		internal static string	BuildingDialogue_Eco04 =	"A moment on the lips, a lifetime on the hips is what they say about food. well I have a similar saying, a moment on the lips, a lifetime destroyed. That's if you eat meat anyway.";
		internal static string	BuildingDialogue_Eco05 =	"People hate coming to see me because I always preach to them about my ideals, I can see that this is really boring. I am sorry, here take this tofu as an apology, I promise you it tastes great, while it may not actually have any flavour at all, and a texture many find unpleasant. It has the flavour of freedom and idealistic values.";
		internal static string	BuildingDialogue_Eco06 =	"You can make anything out of Soy, Our house is 74% soy, my clothes are soy with hemp thread and I even wash my hair with soy shampoo. While you can do anything with soy, it's effectiveness isn't guaranteed, take our soy car for example... not the wisest investment I have ever made.";
		/// <summary>
		/// The literal ends with a space after the full stop. The space is part of the value, so it
		/// is shown or measured with the rest, even though the sentence is complete.
		/// </summary>
		internal static string	BuildingDialogue_Eco07 =	"If I die, I don't want to be cremated, I want to be put out into the forest so some animal or monster can gain life from the nutrients inside my body. ";
		internal static string	BuildingDialogue_Eco08 =	"I think we should all do our bit, the developers of this game believe that making a game digitally is good for the planet as there is no packaging, however they still eat meat from time to time. at least they are trying I guess, but I think they could probably try harder.";
		internal static string	BuildingDialogue_Eco09 =	"When I was out exploring, I saw the ocean. it was so beautiful. I wish I could fly like a resident eye, then I would be able to see everything. the world is so wonderful, and the monsters are part of that.";
		internal static string	BuildingDialogue_Eco10 =	"Setting the animals free rather than keeping them captured is a good thing, I know they are out to destroy us, but who says we have any more right to be here than them?";
		internal static string	BuildingDialogue_Eco11 =	"The Monsters are not the enemy in this war, it's the corporations that got us here. Why couldn't we realise earlier that we needed to live within our means? Mass consumption of things no one needed is what got us here, garbage mountains and an endless throw away mentality.";
		internal static string	BuildingDialogue_Eco12 =	"The monsters may not like me, but that doesn't matter, they are only reacting to their fear instincts, I still love them with all of my heart.";
		internal static string	BuildingDialogue_Eco13 =	"I heard that this whole area used to be concrete, if you dig under the ground you can find it only a few inches down. I am so pleased that the forest came in and retook this space, it looks so much nicer.";
		//-----
		//----------Miner
		internal static string	BuildingDialogue_Miner01 =	"Mining for uncut dice is pretty much the greatest job I could hope for. The pay is great and I feel like an archaeologist, but a non-copyright infringing one without a hat and or a whip.";
		internal static string	BuildingDialogue_Miner02 =	"There used to be a lot more miners, but most have given up because they can't handle the risks, cave ins, monster attacks and a large number of hours spent on your own.";
		internal static string	BuildingDialogue_Miner03 =	"I have to say that this is the best job I have ever had. I like my own company quite a lot.";
		internal static string	BuildingDialogue_Miner04 =	"I have a secret! When I am in the mines I sometimes sing. the echoes of my voice in the caves make it sound like there is a small group of me singing together. It's amazing, I think before the world was destroyed in the monster war I could have had a career in a boy band.";
		internal static string	BuildingDialogue_Miner05 =	"Look at my hands, calluses and blisters, all from working as hard as I can... you know these days I barely sleep, all I can think about is mining. One day I will fulfil my dreams and find that rich vein of super rare uncut dice, then I will be able to take a little time off and play games, maybe even live on a beach. When I am awake I dream of sleeping.";
		internal static string	BuildingDialogue_Miner06 =	"I often think that I must work harder and harder, but I worry that a monster will attack me, and that my life will have passed by in a whirlwind of blur, without me ever achieving anything. When I am alone in the mines, I sometimes cry because of this, but I cannot give up now! This is all I know, and despite everything I find it very rewarding.";
		internal static string	BuildingDialogue_Miner07 =	"I am so happy to be doing what I love, mining for many might not be their dream job, but being in the heart of our planet, makes me feel connected to millions of people because I can close my eyes and focus on what it feels like to be part of the world, not life or death, just a piece of this existence.";
		internal static string	BuildingDialogue_Miner08 =	"Mining for uncut dice is a noble pursuit. I know I am helping the war in some way! We need to fight to survive.";
		internal static string	BuildingDialogue_Miner09 =	"Uncut dice are costly, it's a dangerous job mining down here, you might not want to pay for my work, and I don't really mind so long as enough people pay for me to keep on doing my job it's fine.";
		internal static string	BuildingDialogue_Miner10 =	"Mining for dice is one of the greatest things a person can do. When its totally dark, the dice sometimes emit a faint glow that only very few people are lucky enough to see.";
		internal static string	BuildingDialogue_Miner11 =	"If you want to get be as strong as you can be, then I'd advise buying some uncut dice, you can find them out in the wild, but they are pretty rare, that's why I risk everything to dig them up for people just like you.";
		internal static string	BuildingDialogue_Miner12 =	"Uncut dice are very useful, possibly the most useful thing on this planet, it's no wonder they evolved into our currency.";
		internal static string	BuildingDialogue_Miner13 =	"If you want to get uncut dice quickly, then I can sell them to you. The money you give me goes towards mining equipment and paying for more mines to be built.";
		//-----
		//----------DNA Shop
		internal static string	BuildingDialogue_DNA01 =	"learning about monster DNA was pretty hard, I had to go to the only university left and study for 6 years, then I found some old books and crammed everything I could in to my mind on the subject. Even though I am regarded as one of the leading experts on Monster DNA, I discover something new every day.";
		internal static string	BuildingDialogue_DNA02 =	"I discovered that merging monster DNA of the same type increases their potential. When this happens in the wild there is another factor that can turn monsters in to bosses, or even change their colour. I haven't discovered what that is yet, I am still searching.";
		internal static string	BuildingDialogue_DNA03 =	"Merging monster DNA makes monsters stronger, this is because they learn from the experiences of the other monster. Unlike us, a monster's experience become part of their DNA.";
		internal static string	BuildingDialogue_DNA04 =	"I got involved in biology because I wanted to learn about life, I thought if I could understand it better, I might be able to find a way to calm the monsters so we can live together in peace. Some people want me to build a weapon to kill them all, that would be a last resort.";
		internal static string	BuildingDialogue_DNA05 =	"I don't just like biology, character design in games tends to be very one dimensional, the shop keeper just lives to work in his shop, or the monster trainer just talks about training monsters. I'd like to take this opportunity to break with tradition and tell you that I play the cello, and I really enjoy watching horror movies. I also think that sunsets are not as good as watching the sunrise, because sunrises signify a beginning and not an end.";
		internal static string	BuildingDialogue_DNA06 =	"DNA samples have been collected from so many monsters, I hope one day we can get samples from every monster that exists.";
		internal static string	BuildingDialogue_DNA07 =	"Collecting DNA is pretty simple, we take a syringe and take a small sample of the monster's blood. The monster has to be alive for it to work, otherwise their DNA is inert.";
		//-----
		//Architect House
		internal static string	BuildingDialogue_Architect01 =	"I love to use CAD. cad stands for Computer Aided Design you know... I used to use paper, but paper has no undo... I wish real life had an undo button, then I wouldn't have burned my tea cakes this morning.";
		internal static string	BuildingDialogue_Architect02 =	"I wish I could have been an architect before the monsters came, some of the things they used to build make my heart flutter! 1000 foot tall buildings, bridges as far as the eye can see! those things are just dust now.";
		internal static string	BuildingDialogue_Architect03 =	"You know whats great about architecture, it shapes everyone's life. most of your memories are in a place that was designed by an architect, we create the stages in which you play out your lives.";
		internal static string	BuildingDialogue_Architect04 =	"Architect doesn't rhyme with anything, just like the word Orange... if the developers of this game made a monster called Borange, or Starkitect, they could fix that.";
		internal static string	BuildingDialogue_Architect05 =	"Before becoming an architect I used to play Minecraft, that's how I knew I wanted to build things, games are great at teaching us about ourselves.";
		internal static string	BuildingDialogue_Architect06 =	"I wanted to tell you something about me, my name is Harold, Harold is a good solid name, you know where you are with a Harold, that's what my dad said anyway. I guess true to form, I became a pretty boring and predictable guy... that's me, Harold.";
		internal static string	BuildingDialogue_Architect07 =	"Load bearing structures require complex math to make sure they work, I am not so good at math which is why all my designs are for single floor buildings, apart from the inn, which if I am honest, will probably fall down any moment!";
		internal static string	BuildingDialogue_Architect08 =	"I'd hate to design a prison, being a prison architect seems like a difficult job don't you think? too much can go wrong, I designed the Monster enclosure, I am not too confident the monsters can't escape if they put their mind to it.";
		//-----
		//Quest Tent
		internal static string	BuildingDialogue_QuestHouse1 =	"My name is Malcom, I know its a pretty standard name, but I am the backbone of the AC-DC.";
		internal static string	BuildingDialogue_QuestHouse2 =	"Even though the last remaining corporations are not as powerful as they once were, they still threaten our club. I saw 'if you want blood? you got it!'";
		internal static string	BuildingDialogue_QuestHouse3 =	"we don't let any old riff raff work for our club, in fact only the most elite agents are selected, that is why we selected you!";
		internal static string	BuildingDialogue_QuestHouse4 =	"It's a dog eat dog world out there, and I'll be damned if those corporations will be allowed to do any more damage!";
		internal static string	BuildingDialogue_QuestHouse6 =	"Come on, Shake a leg! get out there and complete some more missions";
		internal static string	BuildingDialogue_QuestHouse7 =	"Corporations used to just walk all over you, we at the AC-DC just wont stand for it anymore! I wont sleep until they are all shot down in flames.";
		internal static string	BuildingDialogue_QuestHouse8 =	"let's not beat around the bush, the corporations brought the world to an end, and we must eradicate everything that remains of their old regime!";
		internal static string	BuildingDialogue_QuestHouse9 =	"Some of those old directors managed to use the old technology to keep themselves alive for centuries, I hear some of them are still trying to reclaim the world for themselves. We can't let that happen!";
		internal static string	BuildingDialogue_QuestHouse10 =	"Perhaps the missions you undertake seem very odd, but our leaders Brian and Bonn tell me that it all fits together as a part of a master plan, if we knew too much it could compromise security!";
		internal static string	BuildingDialogue_QuestHouse11 =	"I got sick recently, it was maybe down to the stess of our battle with the corporations. A lot of people really care about my well being, which helped me get better!";
		/// <summary>
		/// QuestHouse5 is declared last, after QuestHouse11. Lookups are by name and no initializer
		/// here reads another field, so declaration order has no effect at run time.
		/// </summary>
		internal static string	BuildingDialogue_QuestHouse5 =	"Malcom the Young anarchist is what they used to call me, I played guitar and beleived in fighting for freedom! actually I still play guitar and fight for freedom, so nothing's changed!";

		/// <summary>
		/// The three construction prompts cover stages 0, 1 and 2, each quoting one set of Building
		/// Materials, so the wording adds up to three sets for a finished building.
		/// BuildingConstructionNoParts is worded for when none are held.
		/// </summary>
		internal static string	BuildingConstructionLevel0 =	"To begin construction of this building, you will have to use 1 set of Building Materials.";
		internal static string	BuildingConstructionLevel1 =	"To continue construction of this building will Cost you 1 set of Building Materials.";
		internal static string	BuildingConstructionLevel2 =	"To Complete construction of this building will Cost you 1 set of Building Materials.";
		internal static string	BuildingConstructionNoParts =	"You must find More Building materials to further develop this structure.";


		/// <summary>
		/// Nine tutorial steps, numbered 01 to 09, with a suffix naming the screen or action. The
		/// numbers show the intended sequence, but nothing in this class enforces it.
		/// </summary>
		internal static string	TutorialTownReveal01 =	"Swipe To the Right to go to the town.";
		internal static string	TutorialTownReveal02_GoToMap =	"Tap to view the town.";
		/// <summary>
		/// Uses '~~' to separate the heading sentence from the explanation, unlike the one-line
		/// steps around it.
		/// </summary>
		internal static string	TutorialTownReveal03_Map =	"This is our home town.~~the monsters attacked us recently, most people fled as the buildings were destroyed.";
		internal static string	TutorialTownReveal04_Map2 =	"This is why it falls on you to search for everyone, and help restore our town!";
		internal static string	TutorialTownReveal05_MapRepair =	"Tap On The building to Select it.";
		internal static string	TutorialTownReveal06_MapJustCompletedRepair =	"Remember, complete quests to find people.~~people can repair buildings.~~buildings let you do more things!";
		internal static string	TutorialTownReveal07_GoBackToMap =	"Swipe to return to Quest selection, so we can start catching monsters!";
		internal static string	TutorialTownReveal08_SelectArea =	"select The unlocked area.";
		internal static string	TutorialTownReveal09_StartLevel =	"Pick The next Level.";



		internal static string	TutorialSelectMonsterHome = 			"Select the monster Enclosure to Manage your captured Monsters.";
		
		/// <summary>
		/// Town, Monster and Island are single words. MonsterIslandName01 and 02 split one area
		/// name in two, and AreaName08 and AreaName08B hold the same two words again as separate
		/// fields, so editing one pair leaves the other unchanged.
		/// </summary>
		internal static string	Town = 									"Town";
		internal static string	MonsterIslandName01 = 					"Monster";
		internal static string	MonsterIslandName02 = 					"Island";


		/// <summary>
		/// The message contains no count, so it reads the same however many dice the player holds.
		/// </summary>
		internal static string	IndurenceDogNoDice = 					"insurance dog retrieved no dice, as you have too many!";
		

		//====IceDungeon Text=======
		internal static string	CaptureDiceUnlcoked3 =					"If a monster holds capture dice, you must enter a capture battle, The best way to show you is to fight you! are you ready?";
		internal static string	CaptureDiceUnlcoked4 =					"First up, each of my dice give me 4 defence points.";
		/// <summary>
		/// The 200 is the 50 dice in this line times the 4 points per die in CaptureDiceUnlcoked4.
		/// Nothing computes it, so changing either figure means editing both strings by hand.
		/// </summary>
		internal static string	CaptureDiceUnlcoked5 =					"I have 50 Capture dice, which means I get 200 defence points.";
		internal static string	CaptureDiceUnlcoked6 =					"You only have a few Capture dice, but your goal is to roll more than my defences.";
		/// <summary>
		/// The re-roll-on-6 rule is fixed text here; no value in this class is read from the dice
		/// rules themselves.
		/// </summary>
		internal static string	CaptureDiceUnlcoked7 =					"Any dice you roll a 6 with, you get to roll again.";
		internal static string	CaptureDiceUnlcoked8 =					"So, I won, but then that isn't a surprise! I have been at this for a long time.";
		internal static string	CaptureDiceUnlcoked9 =					"You can collect hundreds of capture dice, so start building them for your monsters and heroes.";
		internal static string	CaptureDiceUnlcoked10 =					"the more capture dice you have, the easier it is to win a capture battle.";
		internal static string	CaptureDiceUnlcoked11 =					"See You Soon.";
		//====

		internal static string	BiologistReveal01 =						"Thank goodness you came, I was out here collecting DNA samples when that thing trapped me!";
		internal static string	BiologistReveal02 =						"I heard that the town was destroyed by monsters, I'll need to get back there and fix up my lab.";
		internal static string	BiologistReveal03 =						"I can help you improve your monster's rank, which means they can reach a higher XP Level.";
		internal static string	BiologistReveal04 =						"Just drop by my lab with your monster, and some DNA from a monster of the same type and I can apply some science.";
		internal static string	BiologistReveal05 =						"once the science has been applied, your monster will be able to level up higher! easy hey!!";

		internal static string	AreaName08 =							"Monster";
		internal static string	AreaName08B = 							"Island";

		internal static string	ArchitectReveal01 =						"I am the town's architect and I have been missing work so much! thanks for clearing me a path back home!";
		internal static string	ArchitectReveal02 =						"Take these building materials as a token of my thanks!";
		internal static string	ArchitectReveal03 =						"Now I can get back to what I love... architecting, yes I know that isn't a word, but it should be, architects do architecting. That's what I say.";
		internal static string	ArchitectReveal04 =						"I have big plans for our town, come and see me, and we will be able to work together!";

		internal static string	MultiPlayerReval01 =					"I have been waiting here for 39.2 years, in this place where only the bravest warriors can find me.";
		internal static string	MultiPlayerReval02 =					"your reward is the location of a secret realm, known as the Kingdom of courage.";
		internal static string	MultiPlayerReval03 =					"You can go to the kingdom of courage and meet brave adventurers just like you, you can even fight them.";
		internal static string	MultiPlayerReval04 =					"I guess the fact you can fight people is obvious...";
		internal static string	MultiPlayerReval05 =					"otherwise it would be called the kingdom of friendship, which doesn't sound very exciting does it?";

		/// <summary>
		/// The Phoenix Up text comes in three kinds: this introduction, four interchangeable
		/// encouragement lines, and a final 'last free' line with a variant.
		/// </summary>
		internal static string	PhoenixUpIntroTutorial =				"When your hero or monster runs out of health points (HP), they become unconscious, Phoenix Up items can bring you straight back to the battle.~~for now I have some to give you, but my supplies wont last forever!";
		
		internal static string	PhoenixUpIntroTutorialComment01 =		"Keep on fighting! I know you can do this, take another phoenix up free of charge!";
		internal static string	PhoenixUpIntroTutorialComment02 =		"I have been keeping these phoenix up items for you for times just like this. They won't last forever, here take this one and put it to good use!";
		internal static string	PhoenixUpIntroTutorialComment03 =		"Keep at it, take this phoenix up. This rare feather will instantly revive you, take it now while I still have some to spare.";
		internal static string	PhoenixUpIntroTutorialComment04 =		"These monsters are really powerful, but I know you won't give up! take another phoenix up and revive your party to keep on fighting!";

		internal static string	PhoenixUpLastFreePhoenix =				"Now you are on your own, this is my last phoenix up, you'll have to buy your own from the shop keeper in future.~~You can upgrade their strength so they give you more Health Points (HP). good luck!";
		/// <summary>
		/// Repeats the introduction's first sentence word for word, including its '~~', so a player
		/// who never saw PhoenixUpIntroTutorial still gets the explanation along with the closing
		/// notice.
		/// </summary>
		internal static string	PhoenixUpLastFreePhoenix_NoFirstFreePhoenix =		"When your hero or monster runs out of health points (HP), they become unconscious, Phoenix Up items can bring you straight back to the battle.~~I can give you one to use now, but in future you will need to find your own.";


		internal static string	MonsteCatcherRental01 =		"The company that makes the monster catcher just lent me a slightly upgraded one, I have to give it back later, but do you want to give it a try? I'd like to see whether or not it's worth it.";
		internal static string	MonsteCatcherRental02 =		"When I say would you like to give it a try, I am not really giving you a choice, because the game's developers didnt put a cancel button here... I am sure you will like it.";
		internal static string	MonsteCatcherRental03 =		"Anyway it makes it easier to subdue monsters, the level you upgrade it to let's you overroll by that amount and still subdue the monster. This one is upgraded to level 6, so it's really powerful, give it a try.";

		internal static string	HomeTownBtton =					"Home";

		
		/// <summary>
		/// EcoTutorial numbering begins at 02. 04_Summary and 04_Summary2 share step 4, and the
		/// first uses a single '~' between its two parts.
		/// </summary>
		internal static string	EcoTutorial02_VerticalDrag = 	"Drag the map vertically to reveal our home.";
		internal static string	EcoTutorial03_repairHome = 		"Now select the house so we can repair it.";
		internal static string	EcoTutorial04_Summary = 		"Now our building is repaired you can drop by any time.~We will be able to help you manage your captured monsters, if you want to to set one free to free up space to capture more, we can do that for you.";
		internal static string	EcoTutorial04_Summary2 = "Setting monsters free gives you back rewards, the higher level the monster you set free the better the rewards.";

		/// <summary>
		/// Uses '~~' between the roll instruction and the explanation of what the chosen hero
		/// defends.
		/// </summary>
		internal static string	PVPRandomHeroSelect01 = "Roll to select the hero you will send into battle.~~the hero you get will be responsible for defending your capture dice from other players until your next battle.";

		/// <summary>
		/// Ten Items lines, 01 to 10, each complete on its own, so they can be picked in any order.
		/// </summary>
		internal static string	BuildingDialogue_Items01 =	"Even though I am a bit scared of monsters, I collect action figures based on them, they look so cool! I hope I see a giant one day, 100 feet tall! I hear there used to be Japanese movies about big monsters, but now they really exist, so cool.";
		internal static string	BuildingDialogue_Items02 =	"I love comics, videogames and collectables, I wish there were more people around like me, I get things given to me that are found in the old cities. I got a Duke Skywalken figure the other day, and a Jhibli book about robots.";
		internal static string	BuildingDialogue_Items03 =	"The monster hunter lives next door, he doesn't seem to like me so much, but I think he is really amazing, like a real life super hero!";
		internal static string	BuildingDialogue_Items04 =	"There are some amazing items out there, that's why I am happy to store your collection for you, when you find something new I love to look at it.";
		internal static string	BuildingDialogue_Items05 =	"I first found out that items had special powers when I was trapped by a Hayter, I held up my wooden gear solid toy, and it ran off, I think maybe the monsters also like comic books.";
		internal static string	BuildingDialogue_Items06 =	"I heard that there are some games machines in the big cities that can play games in 3D, I can't imagine what we'd look like if we were in 3D, can you?";
		internal static string	BuildingDialogue_Items07 =	"I found an ancient game development office in Washington, it had a big valve in the lobby, there were people living inside who said they were still waiting for number 3, I didn't understand what it meant, but they said they had been waiting for hundreds of years.";
		internal static string	BuildingDialogue_Items08 =	"What is the best item you have ever seen? I found a card game once, it has two dice and some cards based on monsters, it was called tiny dice dungeon... I played it, it was great.";
		internal static string	BuildingDialogue_Items09 =	"It must have been amazing to be alive all those years ago, when new collectables came out all the time, now I think there are only a few people like me left who still care about them, my friend builds monster action figures to order.";
		internal static string	BuildingDialogue_Items10 =	"Science fiction really fires my imagination and space is so vast with infinite possibilities. you know somewhere someone could be playing our lives inside a videogame... my words could be in a text box above my head! actually there are some things even I can't imagine.";

		/// <summary>
		/// Three no-slot lines and three ready-to-hunt lines. Each no-slot line ends by naming the
		/// CryoEngine as an option, so all three need editing if that option changes.
		/// </summary>
		internal static string	MonsterCatcherDialogue_NoSlots1 =	"I can catch monsters for you, but first you need to have an empty storage slot. I am sorry but I can't help you right now! maybe you can go and see those hippy folks who live in that excuse for a house, I hear they can help you set monsters free. Or you can use the CryoEngine";
		internal static string	MonsterCatcherDialogue_NoSlots2 =	"My job is to catch additional monsters for you. you don't have any empty storage slots right now, There are those two ecologically conscious people that live in the grass covered house. I think they can help you clear space for more monsters,  Or you can use the CryoEngine. Come back when you have a slot free.";
		internal static string	MonsterCatcherDialogue_NoSlots3 =	"I catch monsters for people just like you, but you need some storage space to keep them or I can't do anything. You might be able to buy more storage with uncut dice, otherwise go and see the ecologist people  Or you can use the CryoEngine, that wll give you more space.";
		/// <summary>
		/// The training to level 5 mentioned here is wording only; no level value is stored in this
		/// class.
		/// </summary>
		internal static string	MonsterCatcherDialogue_ReadyToHunt1 =	"I am ready to hunt a monster for you. As a bonus, any monster I find for you, I will train for a while. usually I train them up to level 5, sometimes higher. I might even be able to increase its rank for you, but that usually only happens when I get paid the big bucks.";
		internal static string	MonsterCatcherDialogue_ReadyToHunt2 =	"I have some time on my hands, do you want me to hunt a monster for you? I will train it up a little for you at no extra cost.";
		internal static string	MonsterCatcherDialogue_ReadyToHunt3 =	"I am ready to go hunting, I can bring you back some monsters you wont even be able to get anywhere else, but for those you might be best waiting until I have a hunting permit list, keep an eye out for that.";

		/// <summary>
		/// FreedomeButton1 and FreedomeButton2 hold 'Set Free' and 'Monsters' as separate values,
		/// like the split island name above.
		/// </summary>
		internal static string	FreedomeButton1 = "Set Free";
		internal static string	FreedomeButton2 = "Monsters";

		internal static string	GoHunt = "Go Hunt!";

		/// <summary>
		/// All five LetsGoHuntScreen lines repeat the rule that more fuel means a longer search and
		/// better monsters, so they are interchangeable.
		/// </summary>
		internal static string	LetsGoHuntScreen01 = "I am ready to go on a hunting expedition! you have to buy the gas for my jeep. the more I have, the further I can go, and the better the monsters that I can catch!";
		internal static string	LetsGoHuntScreen02 = "Hunting sounds like I will kill things, I won't, I will capture them! anyway, the more gas you buy for my jeep, the further I can search which means I will catch rarer monsters!";
		internal static string	LetsGoHuntScreen03 = "No one even refines gasoline anymore, so it costs a fortune! the more you buy for me, the further I will be able to look for a monster, which means it will be rarer and stronger!";
		internal static string	LetsGoHuntScreen04 = "I also train up the monsters I find for you a little, it's a free service! The more fuel you buy me, the further I can search, which means I will find you better or rarer monsters!";
		internal static string	LetsGoHuntScreen05 = "The world is a big place, I have to search a long long way to find monsters, the more fuel you buy me, the longer I can spend out there hunting, which means better monsters for you!";


		internal static string Gasoline = 					"Gasoline";

		/// <summary>
		/// Thirteen area names, BoxName01 to BoxName13. Their order comes only from the number in
		/// each name, and nothing here pairs a name with a monster list or a price.
		/// </summary>
		internal static string	BoxName01 = "Open plains";
		internal static string	BoxName02 = "Earthy Forest";
		internal static string	BoxName03 = "Savannah";
		internal static string	BoxName04 = "Murky Canal";
		internal static string	BoxName05 = "Dusky Reef";
		internal static string	BoxName06 = "Lost Bayou";
		internal static string	BoxName07 = "Sizzling Drylands";
		internal static string	BoxName08 = "Flaming Mountains";
		internal static string	BoxName09 = "Death Valley";
		internal static string	BoxName10 = "Abandoned City";
		internal static string	BoxName11 = "Derelict Powerstation";
		internal static string	BoxName12 = "Distant Wasteland";
		internal static string	BoxName13 = "Frozen Tundra";


		/// <summary>
		/// CanGoPOnHuntButton and CanGoPOnHuntButtonNoMoney are worded for having and lacking the
		/// dice a hunt needs.
		/// </summary>
		internal static string	CanGoPOnHuntButton = 		"Start Hunt";
		internal static string	CanGoPOnHuntButtonNoMoney = "Get More Dice";
		

		/// <summary>
		/// Ends in ': ' so a cost follows directly. A cost of 40 gives 'Hunt a monster from this
		/// area for: 40'.
		/// </summary>
		internal static string	HuntAMonster = "Hunt a monster from this area for: ";
		/// <summary>
		/// This part ends 'you need ' and HuntMonsterMoneyNoEnough2 starts 'Uncut Dice' with no
		/// leading space. The amount goes between them, and the space after it has to be supplied
		/// when joining: for 25 the parts are '...you need ' + '25' + ' ' + 'Uncut Dice to pay for
		/// this Hunt.'
		/// </summary>
		internal static string	HuntMonsterMoneyNoEnough = "I have to buy a lot of fuel to go on expeditions, you need ";
		internal static string	HuntMonsterMoneyNoEnough2 = "Uncut Dice to pay for this Hunt.";


		/// <summary>
		/// The two CannotConnectToInternet parts read as one sentence split over two fields. The
		/// first has no trailing space, so joining them directly would run the words together.
		/// </summary>
		internal static string	CannotConnectToInternet = "Connect to the internet";
		internal static string	CannotConnectToInternet2 = "To Access the leaderboards.";

		//Dice Reveal Screen
		internal static string	DiceReveal_FrozenLastBattleHeading = "Trophy Dice level at last battle";

		/// <summary>
		/// Ends in ': ' so the count follows directly, for example 'Total Trophy DIce: 12' for 12.
		/// </summary>
		internal static string	DiceReveal_TotalTrophyDice = "Total Trophy DIce: ";

		/// <summary>
		/// Has spaces on both sides so it can sit between a number and more text. For 5 placed in
		/// front it gives '5 Frozen Dice '.
		/// </summary>
		internal static string	DiceReveal_FrozenDice = " Frozen Dice ";

		/// <summary>
		/// The three DefrostRate parts make one line around two values: 'Dice Defrost rate ' + 1 +
		/// ' every ' + 6 + ' hours.' yields 'Dice Defrost rate 1 every 6 hours.'
		/// </summary>
		internal static string DiceReveal_HoursSinceBattle = "Hours Since Last battle: ";
		internal static string DiceReveal_DefrostRate1 = "Dice Defrost rate ";
		internal static string DiceReveal_DefrostRate2 = " every ";
		internal static string DiceReveal_DefrostRate3 = " hours.";

		/// <summary>
		/// The Won and Lost outcomes start with a space because a count goes before them, for
		/// example 3 + ' new Trophy Dice earned '. AfterBattleNothing has no leading space and
		/// takes no count.
		/// </summary>
		internal static string DiceReveal_AfterBattleWon =" new Trophy Dice earned ";
		internal static string DiceReveal_AfterBattleLost = " Trophy Dice lost ";
		internal static string DiceReveal_AfterBattleNothing = "No Trophy Dice gained in last battle ";
		/// <summary>
		/// Starts with a space for a preceding total and ends with one, so text appended after it
		/// is already separated.
		/// </summary>
		internal static string DiceReveal_AfterBattleTotalCount= " Total trophy dice held ";

		/// <summary>
		/// FrozenRevealHeader, 2 and 3 each begin with a space and hold no numbers, so each piece
		/// expects a count in front of it.
		/// </summary>
		internal static string	DiceReveal_FrozenRevealHeader = " Frozen, ";
		internal static string	DiceReveal_FrozenRevealHeader2 = " unprotected";
		internal static string	DiceReveal_FrozenRevealHeader3 = " Trophy Dice were defrosted, play more often to keep dice frozen";

		/// <summary>
		/// OpenDice and DiceEarnedFromRemotePlayers begin with a space for a preceding count. The
		/// _2 and _3 lines are full sentences that explain that count and need nothing added.
		/// </summary>
		internal static string	DiceReveal_FrozenDice_OpenDice = " Dice Lost in battle";
		internal static string	DiceReveal_FrozenDice_DiceEarnedFromRemotePlayers = " Dice gained";
		internal static string	DiceReveal_FrozenDice_DiceEarnedFromRemotePlayers2 = "Other players fight against your hero, even when you aren't around.";
		internal static string	DiceReveal_FrozenDice_DiceEarnedFromRemotePlayers3 = "If they lose, you can actually earn dice.";


		internal static string	DiceRevaealTimeOut =  "This is taking longer than expected";

		internal static string	Stakes = "Trophy Dice at stake";

		/// <summary>
		/// OpponentStakes and PlayerStakes1 end in a space and their partner fields begin with one,
		/// so the number sits between them: 'win ' + 4 + ' trophy dice for breaking the enemy
		/// locks'.
		/// </summary>
		internal static string	OpponentStakes =  "win ";
		internal static string	OpponentStakes2 = " trophy dice for breaking the enemy locks";

		internal static string	PlayerStakes1 =  "lose ";
		internal static string	PlayerStakes2 = " trophy dice for losing the battle";

		/// <summary>
		/// NewFreezes ends in a space for an appended value. NewFreezes2 states 70% as fixed text,
		/// the same figure FreezeInformation gives.
		/// </summary>
		internal static string	NewFreezes =  "Dice Frozen At ";
		internal static string	NewFreezes2 = "70% of total dice count frozen";

		internal static string FreezeMoreButton = "Freeze More";

		/// <summary>
		/// The freeze explanation quotes 70% automatic and a 90% maximum.
		/// FreezeButtonFreezeButtonMax2 repeats the 90 and NewFreezes2 the 70, so all of them have
		/// to be kept in step by hand if the limits change.
		/// </summary>
		internal static string FreezeInformation = "Normally 70% of your dice are automatically frozen after each battle. Frozen dice cannot be stolen by opponents in battles. You can use uncut dice to freeze up to 90% of your trophy dice!~~Remember to play regularly, or they will defrost like all frozen dice.";
		/// <summary>
		/// This text and FreezeInformation3 both state a six-hour interval. The maximum of 3 dice
		/// per defrost is also wording only.
		/// </summary>
		internal static string FreezeInformation2 = "Frozen Dice Defrost every 6 hours after your last battle. the number that defrost depends on how many trophy dice you have.~~The most that will ever defrost will be 3, but you have to have a lot of trophy dice for that to happen.";
		/// <summary>
		/// The worked case in the text: with 100 trophy dice and 70 frozen, losing the 30 unfrozen
		/// ones leaves 70, all frozen, which is the 100% it describes.
		/// </summary>
		internal static string FreezeInformation3 = "Trophy Dice remain frozen so long as you complete a multiplayer battle every 6 hours.~~So if you lose trophy dice, your frozen dice will not go down. if you have 70% of your trophy dice frozen and you lose 30% in battle, you will actually have 100% of your trophy dice frozen!";

		internal static string	FreezeButtons2 = 	"Number Of Trophy Dice To Freeze";
		/// <summary>
		/// FreezeButtonBuyDice and FreezeButtonsNotEnough hold identical text but are separate
		/// fields, so reassigning one at run time does not change the other.
		/// </summary>
		internal static string	FreezeButtonBuyDice = "More Uncut Dice Required";
		internal static string	FreezeButtonsNotEnough = "More Uncut Dice Required";
		internal static string	FreezeButtonsNotEnough2 = "Maximum Limit Hit";
		/// <summary>
		/// Ends in ': ' so the per-die cost follows directly.
		/// </summary>
		internal static string	FreezeButtonCost = "Cost to freeze per Dice: ";

		/// <summary>
		/// Joined as Current + value + '%, Max 90.': for 75 it gives 'Current 75%, Max 90.'. The
		/// percent sign comes from the second part, so the value goes in as a bare number.
		/// </summary>
		internal static string	FreezeButtonFreezeButtonMax1 = "Current ";
		internal static string	FreezeButtonFreezeButtonMax2 = "%, Max 90.";

		/// <summary>
		/// Lowercase with a trailing space, so it begins a phrase with a count after it, such as
		/// 'steal 2'.
		/// </summary>
		internal static string	steal = "steal ";

		/// <summary>
		/// The leading space lets it follow a count: 3 + ' Bonus Dice Will also be awarded'.
		/// </summary>
		internal static string	BonusFreeze = " Bonus Dice Will also be awarded";

		/// <summary>
		/// NewFreezesBlocked takes a count in front of it. NewFreezesAllBlocked is a standalone
		/// sentence with no count.
		/// </summary>
		internal static string	NewFreezesBlocked = " Dice steals blocked due to Opponents frozen dice";
		internal static string	NewFreezesAllBlocked = "Opponent Frozen dice threshold blocking stealing";

		internal static string BuyFrozenDice = "Freeze Extra Dice";

		/// <summary>
		/// Four parts around two numbers: 'Confirm Freezing ' + 5 + ' Additional Trophy dice', and
		/// 'For ' + 20 + ' Uncut Dice'. Part 2 has no trailing space, so anything joined straight
		/// after it must bring its own separator.
		/// </summary>
		internal static string	ConfirmPurchaseForFreezingDice1 = "Confirm Freezing ";
		internal static string	ConfirmPurchaseForFreezingDice2 = " Additional Trophy dice";
		internal static string	ConfirmPurchaseForFreezingDice3 = "For ";
		internal static string	ConfirmPurchaseForFreezingDice4 = " Uncut Dice";


		/// <summary>
		/// MonsterHunter_RND2 ends in a run of spaces inside the quotes. They are part of the
		/// value, so its Length and any measured width include them.
		/// </summary>
		internal static string MonsterHunter_RND1 = "equal chance of catching all monsters.";
		internal static string MonsterHunter_RND2 = "Only the Monster Hunter can find Ex monsters.     ";
		internal static string MonsterHunter_RND3 = "The Hunter can find multiples of the same monster.";


		/// <summary>
		/// Eight QuestHeading lines, each a complete first-person statement from the club, so any
		/// one can be shown alone.
		/// </summary>
		internal static string QuestHeading1 = "Here at the Anti Corporate-defence club, we ask you to help us achieve things, our club is secret... so we can't tell you why we need these things, we just do.";
		internal static string QuestHeading2 = "The Anti Corporate-defence club sets objectives for you, we are a secret organization who set out to destabilize the world's remaining corporations.";
		internal static string QuestHeading3 = "I am the leader of the AC-DC Our objectives are your objectives, help us to help the planet!";
		internal static string QuestHeading4 = "Help us to help you today! complete an objective, and your children's children will thank you one day. The Anti Corporate-Defence Club activities are anonymous.";
		internal static string QuestHeading5 = "The reasons why we ask you to do these things are secret, only our genius club leader knows how your actions tie together with the actions of all the other operatives in the field.";
		internal static string QuestHeading6 = "One day people will remember our actions, they will fill stadiums shouting AC-DC, AC-DC, over and over, the work you do for us will save the future!";
		internal static string QuestHeading7 = "We at the Anti Corporate-Defence Club would like to thank you for your hard work in completing our missions. if they're a touch too much like hard work, please accept our apologies.";
		internal static string QuestHeading8 = "By completing the missions we set for you, you contribute to bringing down the remnants of the ancient corporations that destroyed our world!";




		/// <summary>
		/// Lists the offer's contents with '~' before each item and ends with '~Cost ' and a
		/// trailing space, so the price is appended after it. The quantities listed are wording
		/// only and do not set what a purchase gives.
		/// </summary>
		internal static string	MonsterBargain02 = "are you ready for another monster bargain! an even better than before m-m-m-monster bargain!!? This is a new one time only offer for you!~-30 Uncut dice,~-1000 gold coins,~-10 sets of building materials,~-2 ultra shards, ~-10 Phoenix ups~-and a full reset on your energy!~this deal is even better than my first one, and if you buy it, I might use the commission to wash my monster costumes! ~Cost ";
		/// <summary>
		/// The unavailable lines are numbered 2 to 6, five interchangeable texts for when there is
		/// no offer.
		/// </summary>
		internal static string	MonsterBargain_Unavailable2 = "I have no new deals to offer right now, but having you drop by just to say hello always brings a smile to my face!... not that you can see my face because if this suit, so please imagine me smiling.";
		internal static string	MonsterBargain_Unavailable3 = "I don't have any deals right now, you think I would get the day off when I have nothing to sell, but sadly, the uncut dice miing corp. are not that considerate!";
		internal static string	MonsterBargain_Unavailable4 = "There are no more m-m-m-m-m-monster bargains available right now, but we can just stay here and listen to the in-game music for a while if you want to?";
		internal static string	MonsterBargain_Unavailable5 = "I have no new deals to offer right now, maybe I will have some more at some point in the future, you never know!?";
		internal static string	MonsterBargain_Unavailable6 = "I don't have any deals for sale right now, the uncut dice mining corp. can be generous despite being a corporation.";

		/// <summary>
		/// The four Architect_ status lines cover every building state: neither building built,
		/// only the quest tent built, only the bargain house built, and both built. Each name says
		/// which building is still unbuilt.
		/// </summary>
		internal static string	BuildingDialogue_Architect_BargainQuestUnbuilt =			"Collect Building Materials to help me bring my designs to life!~~Currently I am waiting for a house to be built for Sonja, the girl who deals with the monster deals, and a quest tent for the anti-corporate-defence club.";

		internal static string	BuildingDialogue_Architect_BargainUnbuilt = "With the quest tent fully constructed, I now only have the Sonja's house left to build! she said she would open up another deal once it's ready.";
		internal static string	BuildingDialogue_Architect_QuestUnbuilt =	"Sonja's house is complete, she seems very happy! now we just need to construct the Quest Tent.";
		internal static string	BuildingDialogue_Architect_AllBuilt =		"I have been struggling to think of any new buildings to design, I guess it's a bit of a creative block.~~I feel that as soon as the game is updated to a new version, I will suddenly have some great ideas for additional buildings to design!";

		//Player Migration Text
		internal static string	MigrationText_Stage0 =		"Hi! I am here to deliver a very important message from the Tiny Dice Dungeon game developers!";
		/// <summary>
		/// MigrationText_Stage0 to Stage2 are three steps of one message. Stage2 lists the rewards
		/// with '~' before each, and the 3 uncut dice and 1000 gold there are wording only.
		/// </summary>
		internal static string	MigrationText_Stage1 =		"The developers of the game are very thankful for all the time you have put into playing the game, but they have realised that perhaps the online battle system could do with rebalancing.";
		internal static string	MigrationText_Stage2 =		"From now on, all the games trophy dice will be reset. As a token of thanks, the develoeprs have allowed me to give you some rewards. You now have: ~~A new costume ~3 uncut dice ~and 1000 gold. ~~We hope you enjoy the new challenge, and continue to play Tiny Dice Dungeon for a very long time to come!";

	}

}
