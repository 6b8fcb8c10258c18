/*
 * Chooses the speech line shown when the player taps a home-village building on the overworld, and
 * runs the box that displays it. The constructor picks text by piece type and building state. For
 * buildings whose minimum construction level exceeds 1, it may then replace or prefix that text
 * with a level or no-parts warning. While choosing, it can set OverWorldHintManager's static hint
 * fields and raise Player.NumberOfBuildingPiecesStored, so creating an instance has side effects.
 * SetUpReveal swaps the box and lerp for a fixed reveal line, and the update, draw and deactivate
 * methods work on whichever pair is current.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PixelDice.Overworld;
using PixelDice.Overworld.MapPieceTypes;
using PixelDice.Overworld.MapPieceTypes.Building;



namespace PixelDice.Overworld
{
    /// <summary>
    /// One instance owns a single box at a time. The constructor builds the first box and lerp, and
    /// SetUpReveal swaps in a new pair on the same instance. Because of this, the update and draw
    /// calls always act on whichever pair was set up last, not on a queue of boxes.
    /// </summary>
    class TextBoxManager
    {
        /// <summary>
        /// The box that lays out, reveals and draws the chosen text. The constructor assigns it, so
        /// UpdateTextBoxManager and DrawTextBoxManager can use it directly. SetUpReveal discards it
        /// and assigns a new one.
        /// </summary>
        TutorialBox tutbox;
        /// <summary>
        /// Supplies the box's vertical draw offset through its Value. The constructor and
        /// SetUpReveal start it from 0 toward -500, and DeactivateTextBox points it back from -500
        /// to 0.
        /// </summary>
        LerpHandler_Float lerper;
        /// <summary>
        /// Countdown that the constructor starts at 0.5 and UpdateTextBoxManager lowers by
        /// DeltaTime, with no lower bound. SetUpReveal leaves it alone, so it is reset only when a
        /// new manager is built.
        /// </summary>
        float tapDelay;

        /// <summary>
        /// Builds the speech text for the tapped building and sets up the box and its slide
        /// animation. The order of checks is: awaiting reveal, then not yet built, then random
        /// chatter or a fixed hint. After that, construction-level warnings can override the
        /// result.
        /// </summary>
        public TextBoxManager(BuildingManager buildingmanager, MapPiece mappiece, SpriteFont GameFont, bool IsRandomDialogue)
        {
            // This placeholder stays when no case or branch assigns text. That happens for a piece
            // type outside this switch, or for branches with no else.
            string texttodisplay = "Null STring";
            // Each building follows the same order of checks. Awaiting reveal is checked first, so
            // a building that is both unrevealed and unbuilt shows its reveal text.
            switch (mappiece.piecetype)
            {
                #region switch cases

                // Capture dice shop. Its reveal, chatter and help lines are TransitionalText
                // members, while the not-built hint is fetched through the localization lookup.
                // The dice building, plans, smasher and DNA cases below copy this layout and
                // change only the strings they name. A change to the selection rules here is not
                // shared with them and must be made in each case separately.
                case MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingReveal_CaptureDice;
                    }
                    else
                    {

                        // Reached only once no reveal is pending. An unbuilt shop gets its
                        // localized hint whatever IsRandomDialogue says. Random chatter therefore
                        // needs both a finished building and a true flag, and a caller passing
                        // true for an unbuilt shop still gets the hint.
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            // GetText receives the StringID cast to int, so the enum member's
                            // numeric value is the key passed to the lookup. Renumbering StringID
                            // members would change which text appears here and at every other
                            // GetText call in this constructor.
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_CaptureDice);
                        }
                        else if (IsRandomDialogue == true)
                        {

                            // Random.Next excludes its upper bound, so this picks a value from 0
                            // to 5.
                            int TextToChose = Game1.Rnd.Next(0, 6);
                            // Each roll value maps to exactly one line through its own case. For
                            // example, a roll of 2 leaves texttodisplay holding the third capture
                            // dice line.
                            switch (TextToChose)
                            {
                                case 0:
                                    texttodisplay =  TransitionalText.BuildingDialogue_CaptureDice01;
                                break;

                                case 1:
                                    texttodisplay = TransitionalText.BuildingDialogue_CaptureDice02;

                                    break;
                                case 2:
                                    texttodisplay = TransitionalText.BuildingDialogue_CaptureDice03;

                                    break;
                                case 3:
                                    texttodisplay = TransitionalText.BuildingDialogue_CaptureDice04;
                                    break;

                                case 4:
                                    texttodisplay = TransitionalText.BuildingDialogue_CaptureDice05;
                                    break;

                                case 5:
                                    texttodisplay = TransitionalText.BuildingDialogue_CaptureDice06;
                                    break;

                                case 6:
                                    texttodisplay = TransitionalText.BuildingDialogue_CaptureDice07;
                                    break;
                            



                            }
                
                        }

                        else
                        {
                            // With chatter switched off, a built shop answers with the same help
                            // line on every tap instead of a new random pick. The
                            // construction-level block after the switch can still replace or
                            // prefix this line.
                            texttodisplay = TransitionalText.BuildingHint_CaptureDiceHelp1;
                        }
                    }

                    break;

                // Dice building shop, laid out like the capture dice shop: a TransitionalText
                // reveal, a localized not-built hint, a roll between 0 and 5 for chatter, and a
                // fixed help line otherwise.
                case MapPieceType.Structure_HomeVillage_DiceBuildingShop:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingReveal_BuildDice;
                    }
                    else
                    {

                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_DiceBuilder);
                        }
                        else if (IsRandomDialogue == true)
                        {
                            // Next(0, 6) draws 0 to 5, and each of those six values has its own
                            // case. Each of those builder lines therefore comes up about one time
                            // in six.
                            int TextToChose = Game1.Rnd.Next(0, 6);

                            switch (TextToChose)
                            {
                                case 0:
                                    texttodisplay = TransitionalText.BuildingDialogue_Builder01;
                                break;

                                case 1:
                                    texttodisplay = TransitionalText.BuildingDialogue_Builder02;

                                    break;
                                case 2:
                                    texttodisplay = TransitionalText.BuildingDialogue_Builder03;
                                    break;

                                case 3:
                                    texttodisplay = TransitionalText.BuildingDialogue_Builder04;

                                    break;
                                case 4:
                                    texttodisplay = TransitionalText.BuildingDialogue_Builder05;

                                    break;
                                case 5:
                                    texttodisplay = TransitionalText.BuildingDialogue_Builder06;
                                    break;
                                case 6:
                                    texttodisplay = TransitionalText.BuildingDialogue_Builder07;
                                    break;
                                #endregion



                            }
                
                        }
                        else
                        {
                            // Help text for a built dice building when chatter is off. As with the
                            // other branches in the switch, the construction-level block further
                            // down keys only on the piece type. It can still replace or prefix
                            // this text.
                            texttodisplay = TransitionalText.BuildingHint_DiceBuilderHelp;
                        }
                    }

                    break;



                // Dice plans shop, another copy of the capture dice layout. Only the string names
                // differ: reveal, localized not-built hint, six rolled chatter values and a help
                // line.
                case MapPieceType.Structure_HomeVillage_DicePlansShop:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingReveal_DicePlans;
                    }
                    else
                    {

                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_DicePlans);
                        }
                        else if (IsRandomDialogue == true)
                        {
                            int TextToChose = Game1.Rnd.Next(0, 6);
                            switch (TextToChose)
                            {
                                case 0:
                                    texttodisplay = TransitionalText.BuildingDialogue_Plans01;
                                break;

                                case 1:
                                    texttodisplay = TransitionalText.BuildingDialogue_Plans02;

                                    break;
                                case 2:
                                    texttodisplay = TransitionalText.BuildingDialogue_Plans03;
                                    break;

                                case 3:
                                    texttodisplay = TransitionalText.BuildingDialogue_Plans04;

                                    break;
                                case 4:
                                    texttodisplay = TransitionalText.BuildingDialogue_Plans05;

                                    break;
                                case 5:
                                    texttodisplay = TransitionalText.BuildingDialogue_Plans06;
                                    break;
                                case 6:
                                    texttodisplay = TransitionalText.BuildingDialogue_Plans07;
                                    break;

                            }
                
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_DicePlansHelp;
                        }
                    }

                    break;


                // Dice smasher building, same structure as the shops above. Its #region markers
                // affect only editor folding and have no effect on which text is picked.
                case MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingReveal_DiceSmasher;
                    }
                    else
                    {

                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_DiceSmasher);
                        }
                        else if (IsRandomDialogue == true)
                        {
                            int TextToChose = Game1.Rnd.Next(0, 6);


                            switch (TextToChose)
                            {
                                #region switch cases

                                case 0:
                                    texttodisplay = TransitionalText.BuildingDialogue_Smasher01;
                                break;

                                case 1:
                                    texttodisplay = TransitionalText.BuildingDialogue_Smasher02;

                                    break;
                                case 2:
                                    texttodisplay = TransitionalText.BuildingDialogue_Smasher03;
                                    break;

                                case 3:
                                    texttodisplay = TransitionalText.BuildingDialogue_Smasher04;
                                    break;

                                case 4:
                                    texttodisplay = TransitionalText.BuildingDialogue_Smasher05;
                                    break;

                                case 5:
                                    texttodisplay = TransitionalText.BuildingDialogue_Smasher06;
                                    break;
                                case 6:
                                    texttodisplay = TransitionalText.BuildingDialogue_Smasher07;
                                    break;
                                #endregion

                            }
                
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_DiceSmasherHelp;
                        }
                    }

                    break;


                // DNA enhance shop, the last of the capture-dice-style cases. It has a
                // TransitionalText reveal and chatter, a localized not-built hint, and a roll from
                // 0 to 5 for chatter.
                case MapPieceType.Structure_HomeVillage_DNAEnhanceShop:


                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingReveal_DNA;
                    }
                    else
                    {

                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_DNAShop);
                        }
                        else if (IsRandomDialogue == true)
                        {
                            int TextToChose = Game1.Rnd.Next(0, 6);


                            switch (TextToChose)
                            {

                                #region switch cases

                                case 0:
                                    texttodisplay = TransitionalText.BuildingDialogue_DNA01;
                                break;

                                case 1:
                                    texttodisplay = TransitionalText.BuildingDialogue_DNA02;

                                    break;
                                case 2:
                                    texttodisplay = TransitionalText.BuildingDialogue_DNA03;
                                    break;

                                case 3:
                                    texttodisplay = TransitionalText.BuildingDialogue_DNA04;

                                    break;
                                case 4:
                                    texttodisplay = TransitionalText.BuildingDialogue_DNA05;

                                    break;
                                case 5:
                                    texttodisplay = TransitionalText.BuildingDialogue_DNA06;
                                    break;
                                case 6:
                                    texttodisplay = TransitionalText.BuildingDialogue_DNA07;
                                    break;
                                #endregion

                            }
                
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_DNAShopHelp;
                        }
                    }

                    break;


                // Eco house keeps the same four-way layout but has a larger chatter pool than the
                // shops above. Twelve explicit cases plus the default give thirteen lines, each
                // picked with a chance of one in thirteen.
                case MapPieceType.Structure_HomeVillage_EcoHouse:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingReveal_EcoHouse;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_EcoHouse);
                        }
                        else if (IsRandomDialogue == true)
                        {
                            // Next(0, 13) yields 0 to 12. Value 12 falls to the default, which
                            // supplies the thirteenth line.
                            int TextToChose = Game1.Rnd.Next(0, 13);


                            switch (TextToChose)
                            {
                                #region switch cases
                                case 0:
                                    texttodisplay = TransitionalText.BuildingDialogue_Eco01;
                                break;

                                case 1:
                                    texttodisplay = TransitionalText.BuildingDialogue_Eco02;

                                    break;
                                case 2:
                                    texttodisplay =  TransitionalText.BuildingDialogue_Eco03;
                                    break;

                                case 3:
                                    texttodisplay =  TransitionalText.BuildingDialogue_Eco04;

                                    break;
                                case 4:
                                    texttodisplay = TransitionalText.BuildingDialogue_Eco05;
                                    break;
                                case 5:
                                    texttodisplay = TransitionalText.BuildingDialogue_Eco06;
                                break;
                                case 6:
                                    texttodisplay = TransitionalText.BuildingDialogue_Eco07;
                                break;
                                case 7:
                                    texttodisplay =  TransitionalText.BuildingDialogue_Eco08;
                                break;
                                case 8:
                                    texttodisplay = TransitionalText.BuildingDialogue_Eco09;
                                break;
                                case 9:
                                    texttodisplay = TransitionalText.BuildingDialogue_Eco10;
                                break;
                                case 10:
                                    texttodisplay = TransitionalText.BuildingDialogue_Eco11;
                                break;
                                case 11:
                                    texttodisplay = TransitionalText.BuildingDialogue_Eco12;
                                break;
                                default:
                                    texttodisplay =  TransitionalText.BuildingDialogue_Eco13;

                                break;

                                    #endregion
                            }
                
                        }
                        else
                        {
                            // Fixed eco house help when chatter is off. Like the other shops, this
                            // is reached only for a built house with no pending reveal.
                            texttodisplay = TransitionalText.BuildingHint_EcoHouseHelp;
                        }
                    }

                    break;


                // The inn has no reveal or built check. When random dialogue is off, the text
                // stays at its initial value.
                case MapPieceType.Structure_HomeVillage_inn:


                    // The inn case never reads buildingmanager, so a pending reveal or an unbuilt
                    // state makes no difference to its text. Only the chatter flag matters, and
                    // when it is true a roll of 0 to 5 picks the line.
                    if (IsRandomDialogue == true)
                    {
                        int TextToChose = Game1.Rnd.Next(0, 6);


                        switch (TextToChose)
                        {

                            #region switch cases

                            case 0:
                                texttodisplay = TransitionalText.BuildingDialogue_Inn01;
                            break;

                            case 1:
                                texttodisplay = TransitionalText.BuildingDialogue_Inn02;

                                break;
                            case 2:
                                texttodisplay =  TransitionalText.BuildingDialogue_Inn03;
                                break;

                            case 3:
                                texttodisplay = TransitionalText.BuildingDialogue_Inn04;

                                break;
                            case 4:
                                texttodisplay =  TransitionalText.BuildingDialogue_Inn05;

                                break;
                            case 5:
                                texttodisplay = TransitionalText.BuildingDialogue_Inn06;
                            break;
                            case 6:
                                texttodisplay = TransitionalText.BuildingDialogue_Inn07;
                            break;

                                #endregion
                        }
                    }

                    break;


                // Items store. Besides choosing text, its not-built branch writes two static
                // fields on OverWorldHintManager. Those writes happen while the box is being built
                // and stay in place after the box closes. Nothing in this class clears them.
                case MapPieceType.Structure_HomeVillage_Itemsshop:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingReveal_ItemsShop;
                    }
                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_ItemsStore);
                            // Arms the overworld hint manager to link the player toward this
                            // unbuilt store. It is set only in the not-built branch.
                            OverWorldHintManager.BuildingHintThroughLinkReady = true;
                            // This case and the mine case write the same two statics. Whichever
                            // unbuilt building was tapped last therefore decides the recorded
                            // piece type. The construction-level warning further down may replace
                            // the displayed text, but it does not undo these writes.
                            OverWorldHintManager.BuildingHintThrough_PieceType = MapPieceType.Structure_HomeVillage_Itemsshop;
                        }
                        else if (IsRandomDialogue == true)
                        {

                            int TextToChose = Game1.Rnd.Next(0, 6);


                            switch (TextToChose)
                            {

                                #region switch cases

                                case 0:
                                    texttodisplay = TransitionalText.BuildingDialogue_Items01;
                                break;

                                case 1:
                                    texttodisplay = TransitionalText.BuildingDialogue_Items02;

                                    break;
                                case 2:
                                    texttodisplay = TransitionalText.BuildingDialogue_Items03;
                                    break;

                                case 3:
                                    texttodisplay = TransitionalText.BuildingDialogue_Items04;

                                    break;
                                case 4:
                                    texttodisplay = TransitionalText.BuildingDialogue_Items05;

                                    break;
                                case 5:
                                    texttodisplay = TransitionalText.BuildingDialogue_Items06;
                                    break;
                                case 6:
                                    texttodisplay = TransitionalText.BuildingDialogue_Items07;
                                break;
                                case 7:
                                    texttodisplay = TransitionalText.BuildingDialogue_Items08;
                                break;
                                case 8:
                                    texttodisplay = TransitionalText.BuildingDialogue_Items09;
                                break;
                                default:
                                    texttodisplay = TransitionalText.BuildingDialogue_Items10;
                                break;

                                    #endregion
                            }
                
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_ItemsStoreHelp;
                        }
                    }
                    break;


                // Hunter's house: reveal and chatter come from TransitionalText, and its chatter
                // roll of 0 to 9 spans ten lines. Its chatter-off branch reuses the localized
                // not-built hint instead of a separate help string. An unbuilt house and a built
                // one with chatter off therefore show identical text.
                case MapPieceType.Structure_HomeVillage_HuntersHouse:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingReveal_MonsterHunter;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_MonsterHunter);

                        }
                        else if (IsRandomDialogue == true)
                        {
                            // Next(0, 10) yields 0 to 9. Value 9 takes the default, which gives
                            // the tenth line.
                            int TextToChose = Game1.Rnd.Next(0, 10);


                            switch (TextToChose)
                            {

                                #region switch cases

                                case 0:
                                    texttodisplay = TransitionalText.BuildingDialogue_Hunter01;
                                break;

                                case 1:
                                    texttodisplay = TransitionalText.BuildingDialogue_Hunter02;

                                    break;
                                case 2:
                                    texttodisplay = TransitionalText.BuildingDialogue_Hunter03;
                                    break;

                                case 3:
                                    texttodisplay = TransitionalText.BuildingDialogue_Hunter04;

                                    break;
                                case 4:
                                    texttodisplay = TransitionalText.BuildingDialogue_Hunter05;

                                    break;

                                case 5:
                                    texttodisplay = TransitionalText.BuildingDialogue_Hunter06;
                                    break;
                                case 6:
                                    texttodisplay = TransitionalText.BuildingDialogue_Hunter07;
                                break;
                                case 7:
                                    texttodisplay = TransitionalText.BuildingDialogue_Hunter08;
                                break;
                                case 8:
                                    texttodisplay = TransitionalText.BuildingDialogue_Hunter09;
                                break;
                                default:
                                    texttodisplay = TransitionalText.BuildingDialogue_Hunter10;
                                break;

                                    #endregion
                            }
                
                        }
                        else
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_MonsterHunter);
                        }
                    }
                    break;


                case MapPieceType.Structure_HomeVillage_Mine:
                    // The mine is handled only when it is not waiting for reveal. There is no
                    // reveal text for it here.
                    if (buildingmanager.IsWaitingForReveal == false)
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_Mine);
                            // As with the store, an unbuilt mine arms the hint link and records
                            // the mine as its target.
                            OverWorldHintManager.BuildingHintThroughLinkReady = true;
                            OverWorldHintManager.BuildingHintThrough_PieceType = MapPieceType.Structure_HomeVillage_Mine;
                        }
                        else
                        {
                            // A built mine splits three ways. Chatter off gives the help line.
                            // Chatter on while the game flag is still true repeats the localized
                            // not-built hint. Chatter on with the flag false rolls one of thirteen
                            // miner lines. This is the one case in the switch that reads a Game1
                            // flag to choose its text.
                            if (IsRandomDialogue == true)
                            {
                                // While this game flag is set, the built mine repeats the
                                // not-built string instead of random chatter.
                                if(Game1.Fature_MinerForUncutDiceHasBeenNotBeenFoundYet == true)
                                {
                                   texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_Mine);
                                }
                                else
                                {
                                    
                                    // Next(0, 13) gives 0 to 12, so every case through 12 can be
                                    // reached.
                                    int TextToChose = Game1.Rnd.Next(0, 13);


                                    switch (TextToChose)
                                    {

                                        #region switch cases

                                        case 0:
                                            texttodisplay = TransitionalText.BuildingDialogue_Miner01;
                                        break;

                                        case 1:
                                            texttodisplay = TransitionalText.BuildingDialogue_Miner02;

                                            break;
                                        case 2:
                                            texttodisplay = TransitionalText.BuildingDialogue_Miner03;
                                            break;

                                        case 3:
                                            texttodisplay =  TransitionalText.BuildingDialogue_Miner04;

                                            break;
                                        case 4:
                                            texttodisplay = TransitionalText.BuildingDialogue_Miner05;

                                            break;

                                        case 5:
                                            texttodisplay = TransitionalText.BuildingDialogue_Miner06;
                                            break;
                                        case 6:
                                            texttodisplay = TransitionalText.BuildingDialogue_Miner07;
                                            break;
                                        case 7:
                                            texttodisplay =  TransitionalText.BuildingDialogue_Miner08;
                                            break;
                                        case 8:
                                            texttodisplay =  TransitionalText.BuildingDialogue_Miner09;
                                            break;
                                        case 9:
                                            texttodisplay =TransitionalText.BuildingDialogue_Miner10;
                                        break;
                                        case 10:
                                            texttodisplay = TransitionalText.BuildingDialogue_Miner11;
                                            break;
                                        case 11:
                                            texttodisplay = TransitionalText.BuildingDialogue_Miner12;
                                            break;
                                        case 12:
                                             texttodisplay = TransitionalText.BuildingDialogue_Miner13;
                                             break;

                                         #endregion
                                    }
                                }
                            }
                            else
                            {
                                texttodisplay = TransitionalText.BuildingHint_MineHelp;

                            }
                        }
                    }
                    break;

                // Monster select has no random chatter pool. Its texts are the TransitionalText
                // reveal, the localized not-built hint, and the help line reached when
                // IsRandomDialogue is false. The phoenix upgrade shop and spa cases that follow
                // are built the same way.
                case MapPieceType.Structure_HomeVillage_MonsterSelect:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingReveal_MonsterSelect;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_MonsterSelect);
                        }
                        else if (IsRandomDialogue == false)
                        {
                            texttodisplay = TransitionalText.BuildingHint_MonsterSelectHelp;
                        }
                    }
                    break;


                // Phoenix upgrade shop, the same three-branch shape as monster select, with its
                // own reveal, localized hint and help strings.
                case MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingReveal_UpgradeShop;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_PhoenixUpgradeShop);
                        }
                        else if (IsRandomDialogue == false)
                        {
                            texttodisplay = TransitionalText.BuildingHint_PhoenixUpgradeShopHelp;
                        }
                    }
                    break;



                // Spa building, the last of the three fixed-text cases, following the monster
                // select shape with its own strings.
                case MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingReveal_SpaGuy;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_SpaGuy);
                        }
                        else if (IsRandomDialogue == false)
                        {
                            texttodisplay = TransitionalText.BuildingHint_SpaGuyHelp;
                        }
                    }
                    break;




                // Architect's office. Its reveal branch also edits player state. Its not-built and
                // chatter-off branches show the same help string instead of the localized
                // not-built hint the capture dice shop uses.
                case MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        // Revealing the architect ensures the player holds at least 5 building
                        // pieces. A larger stock is left as it is, and a smaller one is raised to
                        // exactly 5.
                        if (Player.NumberOfBuildingPiecesStored < 5)
                        {
                            Player.NumberOfBuildingPiecesStored = 5;
                        }
                        // The top-up just above runs inside the switch, ahead of the no-parts
                        // check further down. A tap that reveals the architect while the player
                        // holds 0 pieces leaves the count at 5, so that check's first condition is
                        // false on this same tap. A stock of 2 also becomes 5, while 7 stays 7.
                        texttodisplay = TransitionalText.BuildingReveal_Architect;
                    }
                    else
                    {

                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay =  TransitionalText.BuildingHint_ArchitectGuyHelp;
                        }
                        else if (IsRandomDialogue == true)
                        {

                            // Next(0, 8) gives 0 to 7. Rolls 0 to 6 hit their own cases and 7
                            // reaches the default, so all eight architect lines have equal odds of
                            // one in eight.
                            int TextToChose = Game1.Rnd.Next(0, 8);


                            switch (TextToChose)
                            {
                                #region switch cases

                                case 0:
                                    texttodisplay = TransitionalText.BuildingDialogue_Architect01;
                                break;

                                case 1:
                                    texttodisplay = TransitionalText.BuildingDialogue_Architect02;

                                break;
                                case 2:
                                    texttodisplay = TransitionalText.BuildingDialogue_Architect03;
                                break;

                                case 3:
                                    texttodisplay = TransitionalText.BuildingDialogue_Architect04;

                                break;
                                case 4:
                                    texttodisplay = TransitionalText.BuildingDialogue_Architect05;

                                break;
                                case 5:
                                    texttodisplay = TransitionalText.BuildingDialogue_Architect06;
                                break;
                                case 6:
                                    texttodisplay = TransitionalText.BuildingDialogue_Architect07;
                                break;
                                default:
                                    texttodisplay = TransitionalText.BuildingDialogue_Architect08;

                                break;
                                #endregion

                            }
                
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_ArchitectGuyHelp;
                        }
                    }
                    break;




                // Quest house: its help string serves both the not-built and the chatter-off
                // branches. The level-warning block further down also puts that same string in
                // front of any warning. A quest house below its minimum level can therefore show
                // the help text followed directly by the warning.
                case MapPieceType.Structure_HomeVillage_QuestHouse:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingReveal_QuestHouse;

                    }
                    else
                    {

                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = TransitionalText.BuildingHint_QuestHouseHelp;
                        }
                        else if (IsRandomDialogue == true)
                        {
                            // Next(0, 11) yields 0 to 10. Value 10 goes to the default, the
                            // eleventh line.
                            int TextToChose = Game1.Rnd.Next(0, 11);
                            switch (TextToChose)
                            {

                                case 0:
                                    texttodisplay = TransitionalText.BuildingDialogue_QuestHouse1;
                                    break;

                                case 1:
                                    texttodisplay = TransitionalText.BuildingDialogue_QuestHouse2;
                                    break;
                                case 2:
                                    texttodisplay = TransitionalText.BuildingDialogue_QuestHouse3;
                                    break;

                                case 3:
                                    texttodisplay = TransitionalText.BuildingDialogue_QuestHouse4;
                                    break;
                                case 4:
                                    texttodisplay = TransitionalText.BuildingDialogue_QuestHouse5;
                                    break;
                                case 5:
                                    texttodisplay = TransitionalText.BuildingDialogue_QuestHouse6;
                                    break;
                                case 6:
                                    texttodisplay = TransitionalText.BuildingDialogue_QuestHouse7;
                                    break;
                                case 7:
                                    texttodisplay = TransitionalText.BuildingDialogue_QuestHouse8;
                                    break;
                                case 8:
                                    texttodisplay = TransitionalText.BuildingDialogue_QuestHouse9;
                                    break;
                                case 9:
                                    texttodisplay = TransitionalText.BuildingDialogue_QuestHouse10;
                                    break;

                                default:
                                    texttodisplay = TransitionalText.BuildingDialogue_QuestHouse11;
                                    break;
                            }
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_QuestHouseHelp;
                        }
                    }
                    break;




                // Bargain house: reveal and help come from TransitionalText, while all fourteen
                // chatter lines go through the localization lookup by StringID. Its not-built and
                // chatter-off branches share the help string. It is also one of the five types the
                // level-warning block prefixes.
                case MapPieceType.Structure_HomeVillage_BargainHouse:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingBargainsReveal;

                    }
                    else
                    {

                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = TransitionalText.BuildingHint_BargainsHouseHelp;
                        }
                        else if (IsRandomDialogue == true)
                        {
                            // Next(0, 14) yields 0 to 13. Value 13 is served by the default.
                            int TextToChose = Game1.Rnd.Next(0, 14);
                            switch (TextToChose)
                            {
                                #region switch cases

                                case 0:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint01);

                                break;

                                case 1:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint02);
                                break;
                                case 2:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint03);
                                break;

                                case 3:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint04);
                                    
                                break;
                                case 4:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint05);
                                
                                break;
                                case 5:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint06);
                                
                                break;
                                case 6:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint07);
                                
                                break;
                                case 7:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint08);
                                
                                break;
                                case 8:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint09);
                                
                                break;
                                case 9:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint10);
                                
                                break;
                                case 10:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint11);
                                
                                break;
                                case 11:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint12);
                                
                                break;
                                case 12:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint13);
                                
                                break;

                                default:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BargainGirl_Hint14);

                                break;
                                #endregion
                            }
                
                                
                                
                            
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_BargainsHouseHelp;
                        }
                    }
                    break;

                // Cinema: the reveal-pending branch and the chatter-off branch both use
                // BuildingHint_Cinema. The not-built branch uses BuildingCinemaReveal, the same
                // string SetUpReveal shows for this type. BuildingHint_Cinema is also the prefix
                // the level-warning block adds for the cinema.
                case MapPieceType.Structure_HomeVillage_Cinema:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingHint_Cinema;

                    }
                    else
                    {

                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = TransitionalText.BuildingCinemaReveal;
                        }
                        else if (IsRandomDialogue == true)
                        {
                            // Next(0, 14) yields 0 to 13. Thirteen explicit cases cover 0 to 12
                            // and 13 goes to the default, so each of the fourteen localized cinema
                            // lines has one chance in fourteen.
                            int TextToChose = Game1.Rnd.Next(0, 14);
                            switch (TextToChose)
                            {
                                #region switch cases

                                case 0:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint01);
                                    break;

                                case 1:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint02);
                                break;
                                case 2:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint03);
                                break;

                                case 3:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint04);
                                break;
                                case 4:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint05);
                                break;
                                case 5:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint06);
                                break;
                                case 6:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint07);
                                break;
                                case 7:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint08);
                                break;
                                case 8:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint09);
                                break;
                                case 9:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint10);
                                break;
                                case 10:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint11);
                                break;
                                case 11:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint12);
                                break;
                                case 12:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint13);
                                break;

                                default:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CinemaGuy_Hint14);
                                break;
                                #endregion
                            }
                
                                
                                
                            
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_Cinema;
                        }
                    }
                    break;

                // Convention center: reveal-pending and chatter-off share
                // BuildingHint_CosPlayConvention. The not-built branch uses
                // BuildingHint_CosPlayBuildingReveal, which SetUpReveal also shows for this type.
                case MapPieceType.Structure_HomeVillage_CosplayConventionCenter:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingHint_CosPlayConvention;

                    }
                    else
                    {

                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = TransitionalText.BuildingHint_CosPlayBuildingReveal;
                        }
                        else if (IsRandomDialogue == true)
                        {
                            // Same 0 to 13 roll as the cinema, with thirteen cases and a default.
                            // Here the fourteen lines come straight from TransitionalText instead
                            // of the localization lookup.
                            int TextToChose = Game1.Rnd.Next(0, 14);
                            switch (TextToChose)
                            {

                                #region switch cases

                                case 0:
                                    texttodisplay = TransitionalText.CosPlay_Hint01;
                                    break;

                                case 1:
                                    texttodisplay = TransitionalText.CosPlay_Hint02;
                                    break;
                                case 2:
                                    texttodisplay = TransitionalText.CosPlay_Hint03;
                                    break;

                                case 3:
                                    texttodisplay = TransitionalText.CosPlay_Hint04;
                                    break;
                                case 4:
                                    texttodisplay = TransitionalText.CosPlay_Hint05;
                                    break;

                                case 5:
                                    texttodisplay = TransitionalText.CosPlay_Hint06;
                                    break;
                                case 6:
                                    texttodisplay = TransitionalText.CosPlay_Hint07;
                                    break;
                                case 7:
                                    texttodisplay = TransitionalText.CosPlay_Hint08;
                                    break;
                                case 8:
                                    texttodisplay = TransitionalText.CosPlay_Hint09;
                                    break;
                                case 9:
                                    texttodisplay = TransitionalText.CosPlay_Hint10;
                                    break;
                                case 10:
                                    texttodisplay = TransitionalText.CosPlay_Hint11;
                                    break;
                                case 11:
                                    texttodisplay = TransitionalText.CosPlay_Hint12;
                                    break;
                                case 12:
                                    texttodisplay = TransitionalText.CosPlay_Hint13;
                                    break;

                                default:
                                    texttodisplay =  TransitionalText.CosPlay_Hint14;
                                    break;

                                    #endregion
                            }
                
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_CosPlayConvention;
                        }
                    }
                    break;

                // Costume store: its reveal-pending text is its own hint, which is also its prefix
                // in the level-warning block. Its not-built and chatter-off branches name the same
                // strings as the convention center case above, so those two buildings read alike
                // in those states.
                case MapPieceType.Structure_HomeVillage_CostumeStore:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingHint_CostumeShop;

                    }
                    else
                    {

                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = TransitionalText.BuildingHint_CosPlayBuildingReveal;
                        }
                        else if (IsRandomDialogue == true)
                        {
                            // Next(0, 15) yields 0 to 14. Value 14 takes the default, the
                            // fifteenth string.
                            int TextToChose = Game1.Rnd.Next(0, 15);
                            switch (TextToChose)
                            {

                                #region switch cases

                                case 0:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore01);
                                    break;

                                case 1:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore02);
                                    break;
                                case 2:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore03);
                                    break;

                                case 3:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore04);
                                    break;
                                case 4:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore05);
                                    break;
                                case 5:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore06);
                                    break;
                                case 6:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore07);
                                    break;
                                case 7:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore08);
                                    break;
                                case 8:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore09);
                                    break;
                                case 9:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore10);
                                    break;
                                case 10:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore11);
                                    break;
                                case 11:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore12);
                                    break;
                                case 12:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore13);
                                    break;
                                case 13:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore14);
                                    break;

                                default:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CosStore15);
                                    break;
                                    #endregion
                            }
                
                                
                                
                            
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_CosPlayConvention;
                        }
                    }
                    break;

                // Cryo building shows one localized hint in three states: reveal pending, not
                // built, and built with chatter off. Only the chatter branch varies. SetUpReveal
                // gives this type no reveal line at all.
                case MapPieceType.Structure_HomeVillage_CryoBuilding:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_CryoBuilding);
                    }


                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_CryoBuilding);
                        }
                        else if (IsRandomDialogue == true)
                        {

                            // The roll feeds the switch directly. It yields 0 to 12, and 12
                            // reaches the default.
                            switch (Game1.Rnd.Next(0, 13))
                            {
                                #region switch cases

                                case 0:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CryoIntro01);
                                break;

                                case 1:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CryoIntro02);
                                break;
                                case 2:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CryoIntro03);
                                break;

                                case 3:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CryoIntro04);
                                    break;
                                case 4:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CryoIntro05);
                                    break;

                                case 5:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CryoIntro06);
                                    break;
                                case 6:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CryoIntro07);
                                    break;
                                case 7:
                                    texttodisplay =  SEngine.Localization.Localization.GetText((int)StringID.CryoIntro08);
                                    break;
                                case 8:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CryoIntro09);
                                break;
                                case 9:
                                    texttodisplay =  SEngine.Localization.Localization.GetText((int)StringID.CryoIntro10);
                                break;
                                case 10:
                                    texttodisplay =  SEngine.Localization.Localization.GetText((int)StringID.CryoIntro11);
                                break;
                                case 11:
                                    texttodisplay =  SEngine.Localization.Localization.GetText((int)StringID.CryoIntro12);
                                break;

                                default:
                                    texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.CryoIntro13);
                                break;
                                #endregion
                            }


                        }
                        else
                        {
                            texttodisplay = SEngine.Localization.Localization.GetText((int)StringID.BuildingHint_CryoBuilding);
                        }
                    }
                    break;





                #region switch cases

                // From here to the end of the switch, each building uses the same shape. A
                // BuildingHint string shows while a reveal is pending and again when chatter is
                // off, a BuildingReveal or BuildingReval string shows while unbuilt, and chatter
                // is a coin flip between two lines. The yard sale differs in that its
                // reveal-pending and chatter-off strings are not the same member.
                case MapPieceType.Structure_HomeVillage_HallOfRecords:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingHint_HallOfRecords;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = TransitionalText.BuildingReval_HallOfRecords;
                        }
                        else if (IsRandomDialogue == true)
                        {
                            // Next(0, 2) yields only 0 or 1, a coin flip between the two lines.
                            int TextToChose = Game1.Rnd.Next(0, 2);
                            if(TextToChose == 0)
                            {
                                texttodisplay = TransitionalText.HallOfRecordsRandomDialogue01;
                            }
                            else
                            {
                                texttodisplay = TransitionalText.HallOfRecordsRandomDialogue02;
                            }
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_HallOfRecords;
                        }
                    }
                    break;

                // Job center, one of the coin-flip cases. It shows BuildingHint_JobCenter for
                // reveal-pending and chatter off, and BuildingReveal_JobCenter while unbuilt.
                case MapPieceType.Structure_HomeVillage_JobCenter:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingHint_JobCenter;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = TransitionalText.BuildingReveal_JobCenter;
                        }
                        else if (IsRandomDialogue == true)
                        {
                            int TextToChose = Game1.Rnd.Next(0, 2);
                            if (TextToChose == 0)
                            {
                                texttodisplay = TransitionalText.JobCenterRandomDialogue01;
                            }
                            else
                            {
                                texttodisplay = TransitionalText.JobCenterRandomDialogue02;
                            }
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_JobCenter;
                        }
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_DyeShop:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingHint_DyeSHop;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = TransitionalText.BuildingReveal_DyeSHop;
                        }
                        else if (IsRandomDialogue == true)
                        {
                            int TextToChose = Game1.Rnd.Next(0, 2);
                            if (TextToChose == 0)
                            {
                                texttodisplay = TransitionalText.DyeSHopRandomDialogue01;
                            }
                            else
                            {
                                texttodisplay = TransitionalText.DyeSHopRandomDialogue02;
                            }
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_DyeSHop;
                        }
                    }
                    break;
                #region switch cases

                case MapPieceType.Structure_HomeVillage_MonsterPedia:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingHint_MonsterPedia;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = TransitionalText.BuildingReveal_MonsterPedia;
                        }

                        else if (IsRandomDialogue == true)
                        {
                            int TextToChose = Game1.Rnd.Next(0, 2);
                            if (TextToChose == 0)
                            {
                                texttodisplay = TransitionalText.MonsterPediaRandomDialogue01;
                            }
                            else
                            {
                                texttodisplay = TransitionalText.MonsterPediaRandomDialogue02;
                            }
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_MonsterPedia;
                        }
                    }
                    break;
                #endregion

                case MapPieceType.Structure_HomeVillage_PunkRockClub:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingHint_PunkRock;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = TransitionalText.BuildingReval_PunkRock;
                        }

                        else if (IsRandomDialogue == true)
                        {
                            int TextToChose = Game1.Rnd.Next(0, 2);
                            if (TextToChose == 0)
                            {
                                texttodisplay = TransitionalText.PunkRockRandomDialogue01;
                            }
                            else
                            {
                                texttodisplay =TransitionalText.PunkRockRandomDialogue02;
                            }
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_PunkRock;
                        }
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_SaleCamp:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingHint_SaleCamp;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay =TransitionalText.BuildingReveal_SaleCamp;
                        }

                        else if (IsRandomDialogue == true)
                        {
                            int TextToChose = Game1.Rnd.Next(0, 2);
                            if (TextToChose == 0)
                            {
                                texttodisplay =  TransitionalText.SaleCampRandomDialogue01;
                            }
                            else
                            {
                                texttodisplay =  TransitionalText.SaleCampRandomDialogue02;
                            }
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_SaleCamp;
                        }
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_GrowthChamber:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingHint_GrowthChamber;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay =  TransitionalText.BuildingReveal_GrowthChamber;
                        }
                        else if (IsRandomDialogue == true)
                        {
                            int TextToChose = Game1.Rnd.Next(0, 2);
                            if (TextToChose == 0)
                            {
                                texttodisplay =   TransitionalText.GrowthChamberRandomDialogue01;
                            }
                            else
                            {
                                texttodisplay =  TransitionalText.GrowthChamberRandomDialogue02;
                            }
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_GrowthChamber;
                        }
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_StickerMuseeum:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingHint_StickerMuseeum;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay =  TransitionalText.BuildingReveal_StickerMuseeum;
                        }
                        else if (IsRandomDialogue == true)
                        {
                            int TextToChose = Game1.Rnd.Next(0, 2);
                            if (TextToChose == 0)
                            {
                                texttodisplay =  TransitionalText.StickerMuseeumRandomDialogue01;
                            }
                            else
                            {
                                texttodisplay = TransitionalText.StickerMuseeumRandomDialogue02;
                            }
                        }
                        else
                        {
                            texttodisplay =  TransitionalText.BuildingHint_StickerMuseeum;
                        }
                    }
                    break;
                #region switch cases

                // Yard sale follows the coin-flip layout, but its reveal-pending text is
                // BuildingHint_YardSaleBuilding while its chatter-off text is
                // BuildingHint_YardSale. A pending reveal and a built yard sale with chatter off
                // therefore show different lines.
                case MapPieceType.Structure_HomeVillage_YardSale:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay = TransitionalText.BuildingHint_YardSaleBuilding;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay  = TransitionalText.BuildingReveal_YardSale;
                        }

                        else if (IsRandomDialogue == true)
                        {
                            int TextToChose = Game1.Rnd.Next(0, 2);
                            if (TextToChose == 0)
                            {
                                texttodisplay =  TransitionalText.YardSaleRandomDialogue01;
                            }
                            else
                            {
                                texttodisplay =  TransitionalText.YardSaleRandomDialogue02;
                            }
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_YardSale;
                        }
                    }
                    break;
                #endregion

                // Last case in the switch. Like the other coin-flip cases, its text can still be
                // overridden by the construction-level block that follows, because that block keys
                // on the piece type alone.
                case MapPieceType.Structure_HomeVillage_PoliceStation:
                    if (buildingmanager.IsWaitingForReveal == true)
                    {
                        texttodisplay =  TransitionalText.BuildingHint_PoliceStation;
                    }

                    else
                    {
                        if (buildingmanager.BuildingIsBuilt == false)
                        {
                            texttodisplay = TransitionalText.BuildingReveal_PoliceStation;
                        }

                        else if (IsRandomDialogue == true)
                        {
                            int TextToChose = Game1.Rnd.Next(0, 2);
                            if (TextToChose == 0)
                            {
                                texttodisplay =  TransitionalText.PoliceStationRandomDialogue01;
                            }
                            else
                            {
                                texttodisplay =  TransitionalText.PoliceStationRandomDialogue02;
                            }
                        }
                        else
                        {
                            texttodisplay = TransitionalText.BuildingHint_PoliceStation;
                        }
                    }
                break;
                #endregion
            }

            // The construction-level warnings below apply only to buildings whose minimum
            // construction level is above 1. Buildings with a minimum of 0 or 1 keep the text
            // chosen by the switch.
            if (BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(mappiece.piecetype) > 1)
            {
                // The player's construction level is stored per building. It is indexed through
                // the piece type's integer mapping rather than the enum value directly.
                int PlayerConstructionLevel = Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(mappiece.piecetype)];
                // Same lookup as the guard just above, kept in a local so the comparisons below
                // all read one value. Example: with a minimum of 3 and a player level of 3 or
                // higher, every shortfall test below fails. Neither a warning nor a prefix is
                // applied, and the switch text stands.
                int PiceConstructionLevel = BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(mappiece.piecetype);

                // With a minimum of 4 and a player level of 2, the level is neither 0, 1 nor 3.
                // None of the three assignments below runs, and the switch text is still in place
                // when the prefix step is reached.
                if (PlayerConstructionLevel < PiceConstructionLevel)
                {

                    // Levels 0 and 1 get their own wording first. The check below may then replace
                    // it. For example, with a minimum of 2 and a player level of 1, the level-1
                    // text is set and then replaced by the level-2 text, because 1 equals 2 - 1.
                    if(PlayerConstructionLevel == 0)
                    {
                        // This block runs only for minimums of 2 or more, so the one-short test
                        // below can never match a level of 0. A player at level 0 keeps this text
                        // unless the no-parts check replaces it.
                        texttodisplay = TransitionalText.BuildingConstructionLevel0;
                    }
                    else if (PlayerConstructionLevel == 1)
                    {
                        // This text survives only for minimums of 3 and above. Example: with a
                        // minimum of 5, a player level of 1 and parts in stock, this text is the
                        // warning shown. For the five prefixed types, it appears after the
                        // building's hint.
                        texttodisplay =TransitionalText.BuildingConstructionLevel1;
                    }


                    // This runs after the level-0 and level-1 texts on purpose, so being one level
                    // short always wins. For example, with a minimum of 3 and a player level of 2,
                    // the level-2 text shows. With a minimum of 3 and a player level of 0, the
                    // level-0 text stays.
                    if (PlayerConstructionLevel == PiceConstructionLevel-1)
                    {
                        texttodisplay = TransitionalText.BuildingConstructionLevel2;

                    }


                    
                }

                // Having no stored parts outranks every level message. It only applies while the
                // player is still below the building's minimum level.
                if (Player.NumberOfBuildingPiecesStored <= 0 && PlayerConstructionLevel < PiceConstructionLevel)
                {
                    // Example: with a minimum of 3, a player level of 2 and 0 parts stored, the
                    // one-short text is set first and then replaced here. With a single part
                    // stored, the one-short text stays. A negative stored count also passes the <=
                    // 0 test.
                    texttodisplay = TransitionalText.BuildingConstructionNoParts;
                }







                // For the five buildings listed here, the building's own hint is put in front of
                // the warning, so the player still sees what the building is. For any other piece
                // type this stays empty, and the warning is shown alone.
                string QuestHouseType = "";
                // The prefix is chosen from the piece type alone, not from the branch that
                // produced the text. A bargain house below its level gets the help prefix whether
                // its warning came from the level checks or the no-parts check.
                switch (mappiece.piecetype)
                {
                    case MapPieceType.Structure_HomeVillage_BargainHouse:
                        QuestHouseType = TransitionalText.BuildingHint_BargainsHouseHelp;
                        break;

                    case MapPieceType.Structure_HomeVillage_QuestHouse:
                        QuestHouseType = TransitionalText.BuildingHint_QuestHouseHelp;
                        break;

                    case MapPieceType.Structure_HomeVillage_Cinema:
                        QuestHouseType = TransitionalText.BuildingHint_Cinema;
                        break;

                    case MapPieceType.Structure_HomeVillage_CosplayConventionCenter:
                        QuestHouseType = TransitionalText.BuildingHint_CosPlayConvention;
                        break;

                    case MapPieceType.Structure_HomeVillage_CostumeStore:
                        QuestHouseType = TransitionalText.BuildingHint_CostumeShop;
                        break;

                }


                // The prefix is added only when a level warning is active. Otherwise the text from
                // the first switch is left untouched.
                if (PlayerConstructionLevel < PiceConstructionLevel)
                {

                    // The two strings are joined with no separator. For a quest house with a
                    // minimum of 2, a player level of 0 and parts in stock, the result is the
                    // quest house help string directly followed by the level-0 warning. For
                    // unlisted types the empty prefix leaves the text unchanged.
                    texttodisplay =  QuestHouseType + texttodisplay;

                }

            }

            // A new box is created on every construction, so text from an earlier interaction is
            // never reused.
            tutbox = new TutorialBox();
            // The text handed over here is final for this box. It may be a switch result, a
            // warning, a prefixed warning or the placeholder, and nothing after this call changes
            // it. The remaining arguments are the same literals SetUpReveal passes.
            tutbox.SetUpTutorial(texttodisplay, GameFont, ActiveTutorialMode.None, true, new Vector2(420, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3, false);
            // Puts the frame into speech-bubble style after setup. It must follow SetUpTutorial,
            // which creates the paragraph it styles.
            tutbox.paragraph.ff_frame.SetForSpeech();

            lerper = new LerpHandler_Float();
            // Starts the slide-in animation, running between 0 and -500 over the given duration.
            // DrawTextBoxManager uses the current value as the vertical offset.
            lerper.SetLerp(true, 0, -500, 3);

            // This starts a half-second countdown that UpdateTextBoxManager reduces every frame.
            tapDelay = 0.5f;
        }

        /// <summary>
        /// Advances the tap countdown, tap-to-skip, text reveal and slide animation in this order,
        /// once per frame.
        /// </summary>
        public void UpdateTextBoxManager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            // The countdown is lowered first each frame and keeps falling past zero, since nothing
            // here clamps or resets it.
            tapDelay -= DeltaTime;
            
            // Tap handling runs before the box update, so whatever the tap check changes in the
            // box is already in place when UpdateTutorialBox runs in the same frame.
            tutbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);

            // The box receives the same DeltaTime as the countdown and the lerp, so text reveal
            // and slide advance on one shared clock.
            tutbox.UpdateTutorialBox(DeltaTime);

            // The lerp is stepped last. A DrawTextBoxManager call made after this update reads the
            // offset for this frame.
            lerper.UpdateLerpHandler(DeltaTime);
        }

        /// <summary>
        /// Replaces the box with a fixed reveal line for the given building. Unlike the
        /// constructor, it has no random choice and no construction-level logic.
        /// </summary>
        public void SetUpReveal(MapPieceType mappiece, SpriteFont GameFont)
        {
            // For the cryo building and any unlisted type, the box is set up with this empty text.
            string texttodisplay = "";
            // Takes a piece type directly instead of a MapPiece and never consults a
            // BuildingManager or the construction levels. The caller alone decides when a reveal
            // line is due, and no hint statics or piece counts are touched.
            switch(mappiece)
            {
                #region switch

                // The bargain and quest house lines here are the same strings the constructor
                // shows while a reveal is pending for those buildings.
                case MapPieceType.Structure_HomeVillage_BargainHouse:
                    texttodisplay = TransitionalText.BuildingBargainsReveal;
                    break;

                case MapPieceType.Structure_HomeVillage_QuestHouse:
                    texttodisplay = TransitionalText.BuildingReveal_QuestHouse;
                    break;

                // For the cinema and the convention center, the line here is the one the
                // constructor shows while the building is not yet built.
                case MapPieceType.Structure_HomeVillage_Cinema:
                    texttodisplay = TransitionalText.BuildingCinemaReveal;
                    break;

                case MapPieceType.Structure_HomeVillage_CosplayConventionCenter:
                    texttodisplay = TransitionalText.BuildingHint_CosPlayBuildingReveal;
                    break;

                // From the costume store down to the police station, each type gets a
                // BuildingHint_HomeVillage string ending in Reveal, which the constructor's switch
                // does not use.
                case MapPieceType.Structure_HomeVillage_CostumeStore:
                    texttodisplay = TransitionalText.BuildingHint_HomeVillageCostumeStoreReveal;
                    break;

                case MapPieceType.Structure_HomeVillage_HallOfRecords:
                    texttodisplay = TransitionalText.BuildingHint_HomeVillageHallOfRecordsReveal;
                    break;

                case MapPieceType.Structure_HomeVillage_JobCenter:
                    texttodisplay = TransitionalText.BuildingHint_HomeVillageJobCenterReveal;
                    break;

                case MapPieceType.Structure_HomeVillage_DyeShop:
                    texttodisplay = TransitionalText.BuildingHint_HomeVillageDyeSHopReveal;
                    break;

                case MapPieceType.Structure_HomeVillage_MonsterPedia:
                    texttodisplay = TransitionalText.BuildingHint_HomeVillageMonsterPediaReveal;
                    break;

                case MapPieceType.Structure_HomeVillage_PunkRockClub:
                    texttodisplay = TransitionalText.BuildingHint_HomeVillagePunkRockReveal;
                    break;

                case MapPieceType.Structure_HomeVillage_SaleCamp:
                    texttodisplay = TransitionalText.BuildingHint_HomeVillageSaleCampReveal;
                    break;

                case MapPieceType.Structure_HomeVillage_GrowthChamber:
                    texttodisplay = TransitionalText.BuildingHint_HomeVillageGrowthChamberReveal;
                    break;

                case MapPieceType.Structure_HomeVillage_StickerMuseeum:
                    texttodisplay = TransitionalText.BuildingHint_HomeVillageStickerMuseeumReveal;
                    break;

                case MapPieceType.Structure_HomeVillage_YardSale:
                    texttodisplay = TransitionalText.BuildingHint_HomeVillageUardSaleReveal;
                    break;

                case MapPieceType.Structure_HomeVillage_PoliceStation:
                    texttodisplay = TransitionalText.BuildingHint_HomeVillagePiliceStationReveal;
                    break;

                case MapPieceType.Structure_HomeVillage_CryoBuilding:
                    break;



                #endregion

            }
            
            // Uses the same box layout and slide-in as the constructor, so both entry points look
            // the same on screen.
            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(texttodisplay, GameFont, ActiveTutorialMode.None, true, new Vector2(420, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3, false);
            tutbox.paragraph.ff_frame.SetForSpeech();
            // A new lerp discards any slide-out DeactivateTextBox had started on the old one. A
            // reveal shown after the box was closed slides in again from 0.
            lerper = new LerpHandler_Float();
            // tapDelay is not touched here. A reveal set up on a manager that has been updating
            // keeps the countdown's current value, which may be negative.
            lerper.SetLerp(true, 0, -500, 3);
        }

        /// <summary>
        /// Runs the slide in reverse, from -500 back to 0. The box objects are kept, so drawing can
        /// continue during the exit.
        /// </summary>
        public void DeactivateTextBox()
        {
            // Passes the slide-in's endpoints in reverse, with the first flag false where the
            // slide-in passes true. The box stays set up, and a later SetUpReveal replaces this
            // lerp with a fresh slide-in.
            lerper.SetLerp(false, -500, 0, 3);
        }

        /// <summary>
        /// Draws the box shifted vertically by the current animation value. The horizontal offset
        /// is always 0.
        /// </summary>
        public void DrawTextBoxManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D HUDSheet)
        {
            // Reads tutbox and lerper directly, which the constructor always sets. The lerp's
            // Value goes in as the y component with x fixed at 0, so the box can only move
            // vertically. At the slide's -500 end, the offset passed is (0, -500).
            tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, new Vector2(0,lerper.Value)); 
        }

    }
}
