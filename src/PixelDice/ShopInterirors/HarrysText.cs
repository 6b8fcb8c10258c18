/*
 * Steps through a fixed script of localized lines indexed by TextCounter. Every button press
 * replaces the text box with the next line. Next or Yes advances the script, and No on a question
 * line shows a reply instead; for some questions the reply steps TextCounter back so the question
 * comes again. It also sets the flags that GoogolHistory and the quiz buttons read: IsQuestion,
 * ButtonActiveCountDown, ForceReset and IsComplete. At step 12 it writes player progress: the
 * costume store's construction level and a purchased costume.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice.ShopInterirors
{
	namespace SaleCamp
	{
		namespace HarrysCorner
		{
			class HarrysText
			{
				public ShopTextBox shopinfobox;
				public int TextCounter;
				/// <summary>
				/// Counts No answers to the first question only. It selects which reply is shown.
				/// </summary>
				int WrongChoiceCounter;
				public bool IsQuestion;
				/// <summary>
				/// Once set, every later press takes the advancing branch, whatever was pressed.
				/// </summary>
				bool OverrideIsWrong;
				public float ButtonActiveCountDown;
				public bool ForceReset;
				public bool IsComplete;
				/// <summary>
				/// This flag is static, so it is shared by all instances. The constructor clears
				/// it, and step 12 sets it when it raises the building level.
				/// </summary>
				internal static bool ForceBackToRecreateMap;

				public HarrysText(SpriteFont GameFont)
				{
					TextCounter = 0;


					// Shows step 0 and leaves TextCounter at 1.
					SetNewTextBox (GameFont, false);

					OverrideIsWrong = false;
					ForceReset = false;
					ForceBackToRecreateMap = false;
				}

				void SetNewTextBox(SpriteFont GameFont, bool ISWRONG)
				{
					// IsQuestion is cleared on every call, so only the cases that set it give the
					// next line two buttons.
					IsQuestion = false;
					Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_Navigate);
					string TextForScreen = " " ;
					if (ISWRONG == false && OverrideIsWrong == false)
					{
						switch (TextCounter)
						{
							case 0: TextForScreen =       SEngine.Localization.Localization.GetText(2205);
								break;
							case 1: 
							TextForScreen = SEngine.Localization.Localization.GetText(2206);
							IsQuestion = true;
								break;
							case 2: 
							TextForScreen = SEngine.Localization.Localization.GetText(2218);
								break;
							case 3: 
							TextForScreen = SEngine.Localization.Localization.GetText(2219);
							IsQuestion = true;
								break;
							case 4: 
							TextForScreen = SEngine.Localization.Localization.GetText(2220);
								break;
							case 5: 
							TextForScreen = SEngine.Localization.Localization.GetText(2221);
							IsQuestion = true;
								break;
							case 6: 
							TextForScreen = SEngine.Localization.Localization.GetText(2223);
								break;
							case 7: 
							TextForScreen = SEngine.Localization.Localization.GetText(2224);
								break;
							case 8: 
							TextForScreen = SEngine.Localization.Localization.GetText(2225);
							IsQuestion = true;
								break;
							case 9: 
							TextForScreen = SEngine.Localization.Localization.GetText(2226);
								break;
							case 10: 
							TextForScreen = SEngine.Localization.Localization.GetText(2227);
								break;
							case 11: 
								// If the costume is already owned, the extra increment skips step
								// 12. For example, 11 becomes 12 here and 13 at the common
								// increment below, so the next press shows the closing line.
								if (Player.CostumesPurchased [Costumes.CostmeData.GetCostumesAvalableIntFromCostumeType (Costumes.CostumeType.AndroidOrApple)] == true)
								{
								TextForScreen = SEngine.Localization.Localization.GetText(2228);
									TextCounter++;
								}
								else
								{
								TextForScreen = SEngine.Localization.Localization.GetText(2229);
								}
								break;
							case 12: 
							TextForScreen = SEngine.Localization.Localization.GetText(2230);
							// Raises the costume store to at least level 3, flags the map for
							// rebuilding, and appends a note to the text.
							if (Player.BuildingConstructionLevel[Overworld.BuildingRevealManager.GetPieceTypeToInt (Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CostumeStore)] < 3)
							{
								Player.BuildingConstructionLevel [Overworld.BuildingRevealManager.GetPieceTypeToInt (Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CostumeStore)] = 3;
							ForceBackToRecreateMap = true;
							TextForScreen = TextForScreen + SEngine.Localization.Localization.GetText(2231);

							}
							else
							{
								ForceBackToRecreateMap = false;
							}
							// The costume is granted on every path through step 12.
							Player.CostumesPurchased [Costumes.CostmeData.GetCostumesAvalableIntFromCostumeType (Costumes.CostumeType.AndroidOrApple)] = true;

								break;
							case 13: 
							TextForScreen = SEngine.Localization.Localization.GetText(2232);
							// The last line sets IsComplete, which stops the quiz buttons from
							// being polled.
							IsComplete = true;
								break;
						}

						TextCounter++;
					}
					else if (TextCounter == 2)
					{
						// The first three No answers step back to 1, so the next press re-asks the
						// question. The fourth sets OverrideIsWrong and a countdown of 5 and keeps
						// the counter at 2, so the script then moves on to step 2.
						switch (WrongChoiceCounter)
						{
							case 0: TextForScreen = SEngine.Localization.Localization.GetText(2207);
							TextCounter--;
								break;
							case 1:
							TextForScreen = SEngine.Localization.Localization.GetText(2208);
							TextCounter--;
								break;
							case 2:
							TextForScreen = SEngine.Localization.Localization.GetText(2209);
							TextCounter--;
								break;
							case 3:
							TextForScreen = SEngine.Localization.Localization.GetText(2210);
							// While this is above 0, the quiz buttons are pushed away and back is
							// blocked. UpdateHarrysText counts it down.
							ButtonActiveCountDown = 5;
							OverrideIsWrong = true;
								break;
							case 4:
							TextForScreen = SEngine.Localization.Localization.GetText(2211);
							ButtonActiveCountDown = 5;
								break;
							case 5:
							TextForScreen = SEngine.Localization.Localization.GetText(2212);
							ButtonActiveCountDown = 3;
								break;
							case 6:
							TextForScreen = SEngine.Localization.Localization.GetText(2213);
							ButtonActiveCountDown = 3;
								break;
							case 7:
							TextForScreen = SEngine.Localization.Localization.GetText(2214);
							ForceReset = true;
							// 1000 is above the cap of 100 in UpdateHarrysText, so this countdown
							// never runs out. ForceReset reopens the buttons instead.
							ButtonActiveCountDown = 1000;
								break;
						}
						WrongChoiceCounter++;
					}
					else if (TextCounter == 4)
					{
					// TextCounter steps back here, so the same question repeats.
					TextForScreen = SEngine.Localization.Localization.GetText(2215);
					TextCounter--;
					}
					else if (TextCounter == 9)
					{
					// The same repeat for the question at step 8.
					TextForScreen = SEngine.Localization.Localization.GetText(2216);
					TextCounter--;
					}
					else
					{
					// This covers a No to the question at step 5, where TextCounter is 6. The
					// counter is not stepped back, so the next press goes on to step 6.
					TextForScreen = SEngine.Localization.Localization.GetText(2222);
					}
					// Each line gets a new text box, which replaces the old one.
					shopinfobox = new ShopTextBox (GameFont, TextForScreen, false);
				}

				public void UpdateNewButtonPress(bool YesWasPressed, bool NoWasPressed, SpriteFont GameFont)
				{
					// Only No changes the path. Yes and Next both advance.
					SetNewTextBox (GameFont, NoWasPressed);
				}

				public void UpdateHarrysText(float DeltaTime, Vector2[] MultiToucTapArray, Player localplayer)
				{
					// Only values between 0 and 100 tick down. A countdown of 5 ends once
					// DeltaTime has added up to 5.
					if (ButtonActiveCountDown > 0 && ButtonActiveCountDown < 100)
					{
						ButtonActiveCountDown -= DeltaTime;
					}
						shopinfobox.UpdateShopTextBox (DeltaTime, MultiToucTapArray, localplayer);
				}

				public void DrawHarrysText(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
				{
					shopinfobox.DrawShopTextBox (pointspritebatch, GameFont, Offset, HUDSheet);
				}


			}


		}
	}

}
