/*
 * Picks which cosplay character stands in the convention hall and supplies that character's next
 * line of dialogue. SetCosplayGuy draws a character from a shared chooser and stores it in the
 * static cosplaycharacterchoice. GetRandomStringForCosPlayInetrior reads that choice and draws a
 * line index from a randomizer kept for that character. All state is static, so a choice lasts
 * until SetCosplayGuy runs again. The Tyrant replaces the random pick while the Tyrant costume is
 * unowned and the costume quest debug flag is on.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors.CosPlayConventionHall
{
    class CosplayInfo
    {
        /// <summary>
        /// Set by SetCosplayGuy and read by GetRandomStringForCosPlayInetrior to choose which
        /// dialogue table to use.
        /// </summary>
        static internal CosplayCharacter cosplaycharacterchoice;


        /// <summary>
        /// One randomizer per character, all created together in CreateRandomizers and kept in
        /// static fields, so each character's draws keep their state between calls.
        /// </summary>
        static UniqueRandomizer JouRandomizer;
        static UniqueRandomizer TyrantRandomizer;
        static UniqueRandomizer ElfRandomizer;
        static UniqueRandomizer ChefRandomizer;


        static UniqueRandomizer CharacterChooser;

        /// <summary>
        /// True when the costume quest rule forced the Tyrant; it switches the Tyrant to the
        /// Canibalize set of lines.
        /// </summary>
        static internal bool SHowingTyrantIncentivisor = false;


        static int TyrantConter = 0;

        static internal void SetCosplayGuy()
        {
            // Created on the first call and reused on every later one.
            if (CharacterChooser == null)
            {
                CharacterChooser = new UniqueRandomizer(0, 3);
            }

            cosplaycharacterchoice = (CosplayCharacter)CharacterChooser.GetValue();
            // The chooser can yield the value cast to CosplayCharacter.None, which has no dialogue
            // table below, so MasterChef stands in for it.
            if (cosplaycharacterchoice == CosplayCharacter.None)
            {
                cosplaycharacterchoice = CosplayCharacter.MasterChef;
            }

            // Reset on every call so a Tyrant forced earlier does not carry over into a pick made
            // after the costume has been bought.
            SHowingTyrantIncentivisor = false;

            // Overrides the random pick: while the Tyrant costume is not owned and the debug flag
            // allows the quest, the Tyrant is shown with incentive lines. The chooser has still
            // used up a value above.
            if (Player.CostumesPurchased[PixelDice.Costumes.CostmeData.GetCostumesAvalableIntFromCostumeType(PixelDice.Costumes.CostumeType.Tyrant)] == false)
            {
                if (DebugFlags.AllowCostumeQuest == true)
                {
                    SHowingTyrantIncentivisor = true;
                    cosplaycharacterchoice = CosplayCharacter.Tyrant;
                }
            }


        }




        static void CreateRandomizers()
        {
            // All four are created together, so checking JouRandomizer alone guards the whole set.
            if (JouRandomizer == null)
            {
                JouRandomizer = new UniqueRandomizer(0, 5);
                TyrantRandomizer = new UniqueRandomizer(0, 4);
                ElfRandomizer = new UniqueRandomizer(0, 7);
                ChefRandomizer = new UniqueRandomizer(0, 7);
            }
        }

        static internal string GetRandomStringForCosPlayInetrior()
        {
            // Returned unchanged when cosplaycharacterchoice matches none of the four cases below.
            string ReturnTxt = "Hi!";

            CreateRandomizers();

            int Counter;

            switch (cosplaycharacterchoice)
            {
                case CosplayCharacter.Tyrant:
                    Counter = TyrantRandomizer.GetValue();

                    if (SHowingTyrantIncentivisor == true)
                    {
                        switch (Counter)
                        {
                            case 0: ReturnTxt = TransitionalText.CosDialogueTyrantCanibalize01; break;
                            case 1: ReturnTxt = TransitionalText.CosDialogueTyrantCanibalize02; break;
                            case 2: ReturnTxt = TransitionalText.CosDialogueTyrantCanibalize03; break;
                            case 3: ReturnTxt = TransitionalText.CosDialogueTyrantCanibalize04; break;
                            default: ReturnTxt = TransitionalText.CosDialogueTyrantCanibalize05; break;
                        }
                    }
                    else
                    {
                        switch (Counter)
                        {
                            case 0: ReturnTxt = TransitionalText.CosDialogueTyrant01; break;
                            case 1: ReturnTxt = TransitionalText.CosDialogueTyrant02; break;
                            case 2: ReturnTxt = TransitionalText.CosDialogueTyrant03; break;
                            case 3: ReturnTxt = TransitionalText.CosDialogueTyrant04; break;
                            default: ReturnTxt = TransitionalText.CosDialogueTyrant05; break;
                        }
                    }
                    break;

                case CosplayCharacter.MasterChef:
                    // Eight entries here against a randomizer built with (0, 7). The Adventure
                    // table has six entries against (0, 5), and each Tyrant table has five against
                    // (0, 4).
                    Counter = ChefRandomizer.GetValue();

                    switch (Counter)
                    {
                        case 0: ReturnTxt = SEngine.Localization.Localization.GetText(2367); break;
                        case 1: ReturnTxt = SEngine.Localization.Localization.GetText(2368); break;
                        case 2: ReturnTxt = SEngine.Localization.Localization.GetText(2369); break;
                        case 3: ReturnTxt = SEngine.Localization.Localization.GetText(2370); break;
                        case 4: ReturnTxt = SEngine.Localization.Localization.GetText(2371); break;
                        case 5: ReturnTxt = SEngine.Localization.Localization.GetText(2372); break;
                        case 6: ReturnTxt = SEngine.Localization.Localization.GetText(2373); break;
                        default: ReturnTxt = SEngine.Localization.Localization.GetText(2374); break;
                    }
                    break;

                case CosplayCharacter.Adventure:
                    Counter = JouRandomizer.GetValue();

                    switch (Counter)
                    {
                        case 0: ReturnTxt = SEngine.Localization.Localization.GetText(2375); break;
                        case 1: ReturnTxt = SEngine.Localization.Localization.GetText(2376); break;
                        case 2: ReturnTxt = SEngine.Localization.Localization.GetText(2377); break;
                        case 3: ReturnTxt = SEngine.Localization.Localization.GetText(2378); break;
                        case 4: ReturnTxt = SEngine.Localization.Localization.GetText(2379); break;
                        default: ReturnTxt = SEngine.Localization.Localization.GetText(2380); break;
                    }
                    break;

                case CosplayCharacter.Link:
                    Counter = ElfRandomizer.GetValue();

                    switch (Counter)
                    {
                        case 0: ReturnTxt = SEngine.Localization.Localization.GetText(2381); break;
                        case 1: ReturnTxt = SEngine.Localization.Localization.GetText(2382); break;
                        case 2: ReturnTxt = SEngine.Localization.Localization.GetText(2383); break;
                        case 3: ReturnTxt = SEngine.Localization.Localization.GetText(2384); break;
                        case 4: ReturnTxt = SEngine.Localization.Localization.GetText(2385); break;
                        case 5: ReturnTxt = SEngine.Localization.Localization.GetText(2386); break;
                        case 6: ReturnTxt = SEngine.Localization.Localization.GetText(2387); break;
                        default: ReturnTxt = SEngine.Localization.Localization.GetText(2388); break;
                    }
                    break;

            }

            return ReturnTxt;
        }
    }
}
