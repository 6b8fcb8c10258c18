/*
 * Serves localized UI strings for the message screens. getText reads the process-wide
 * TRC_Main.language, builds that language's table on first use, and indexes the table with the
 * numeric value of a StringID. Each table is a static string array filled by its own Set method,
 * so a language is built at most once and then kept. Callers such as the message controllers
 * either use the returned text as is or pass it to string.Format, so the slot layout and
 * placeholders must match across all nine tables.
 */
using System;
using SEngine.Localization;
using TRC_Helper;

namespace TRC_Helper
{
    namespace TextDB
    {
        class GetText
        {
            /// <summary>
            /// Each table stays null until getText first needs it; once built, every caller shares
            /// it and nothing clears or rebuilds it.
            /// </summary>
            static string[] English;
            static string[] French;
            static string[] Japanese;
            static string[] Spanish;
            static string[] Russian;
            static string[] German;
            static string[] Italian;
            static string[] Chinese_Simplified;
            static string[] Chinese_Traditional;


            /// <summary>
            /// Works in two passes: the if-chain makes sure the needed table exists, then the
            /// switch reads slot (int)stringID from the table for the same language.
            /// </summary>
            internal static string getText(StringID stringID)
            {
                // Only one branch runs per call. When the selected non-English table already
                // exists, its condition is false, so control falls to the final else and English
                // is built too if it is still null; for example, a second Japanese lookup loads
                // the English table as a side effect.
                if ((TRC_Main.language == Language.Japanese) && (Japanese == null)) { SetJapanese(); }
                else if ((TRC_Main.language == Language.Spanish) && (Spanish == null)) { SetSpanish(); }
                else if ((TRC_Main.language == Language.French) && (French == null)) { SetFrench(); }
                else if ((TRC_Main.language == Language.Russian) && (Russian == null)) { SetRussian(); }
                else if ((TRC_Main.language == Language.German) && (German == null)) { SetGerman(); }
                else if ((TRC_Main.language == Language.Italian) && (Italian == null)) { SetItalian(); }
                else if ((TRC_Main.language == Language.Chinese_Simplified) && (Chinese_Simplified == null)) { SetChinese_Simplified(); }
                else if ((TRC_Main.language == Language.Chinese_Traditional) && (Chinese_Traditional == null)) { SetChinese_Traditional(); }
                else
                {
                    // Reached for English, for any language whose table is already built, and for
                    // a Language value not listed above.
                    if (English == null)
                        SetEnglish();
                }

                // The switch reads the same static language field again, so the table read here is
                // the one the chain above made sure of.
                switch (TRC_Main.language)
                {
                    case Language.English:
                        {
                            // The enum value is the array index, so a StringID value outside 0 to
                            // 6 throws IndexOutOfRangeException rather than reaching the default
                            // branch, and an unassigned slot would come back as null.
                            return English[(int)stringID];
                        }
                    case Language.Japanese:
                        {
                            return Japanese[(int)stringID];
                        }
                    case Language.Russian:
                        {
                            return Russian[(int)stringID];
                        }
                    case Language.French:
                        {
                            return French[(int)stringID];
                        }
                    case Language.Spanish:
                        {
                            return Spanish[(int)stringID];
                        }
                    case Language.German:
                        {
                            return German[(int)stringID];
                        }
                    case Language.Italian:
                        {
                            return Italian[(int)stringID];
                        }
                    case Language.Chinese_Simplified:
                        {
                            return Chinese_Simplified[(int)stringID];
                        }
                    case Language.Chinese_Traditional:
                        {
                            return Chinese_Traditional[(int)stringID];
                        }
                    default:
                        // Only a Language value with no case above lands here; a StringID whose
                        // value is 3 then gives "String 3 NOT FOUND".
                        return "String " + (int)stringID + " NOT FOUND";
                }
            }

            /// <summary>
            /// Every table has exactly seven slots with the same StringID layout. Adding a StringID
            /// means enlarging all nine arrays and filling the new slot in each Set method, or
            /// lookups for it will throw or return null.
            /// </summary>
            static void SetEnglish()
            {
                English = new string[7];
                English[(int)StringID.ControllerDisconnectHeading] = "Controller Disconnected";
                // The caller fills {0} with the zero-based player index plus one, so player index
                // 0 reads as controller 1.
                English[(int)StringID.ControllerDisconnectBody] = "Controller {0} has been disconnected, reconnect controller to continue, or select quit game on any connected controller";
                // QuitGame labels the only button of the controller-disconnect message, so
                // pressing it ends that message with ExitResult.Quit.
                English[(int)StringID.QuitGame] = "Quit Game";
                English[(int)StringID.Yes] = "Yes";
                English[(int)StringID.No] = "No";
                English[(int)StringID.AccountConflictMessage] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
                English[(int)StringID.OK] = "OK";
            }

            static void SetJapanese()
            {
                Japanese = new string[7];
                Japanese[(int)StringID.ControllerDisconnectHeading] = "コントローラーが接続されていません";
                // Every translation of this body must keep {0} and use no higher placeholder
                // index; string.Format gets a single argument, so a {1} would throw
                // FormatException.
                Japanese[(int)StringID.ControllerDisconnectBody] = "コントローラー {0} が接続されていません。接続しなおすか、一度ゲームを終了してください。";
                Japanese[(int)StringID.QuitGame] = "ゲームを終了";
                Japanese[(int)StringID.Yes] = "はい";
                Japanese[(int)StringID.No] = "いいえ";
                // This slot holds the same English sentence as SetEnglish in every table except
                // the two Chinese ones.
                Japanese[(int)StringID.AccountConflictMessage] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
                Japanese[(int)StringID.OK] = "OK";
            }
            /// <summary>
            /// Built the first time getText runs with Language.Russian; it uses the same seven-slot
            /// layout as SetEnglish.
            /// </summary>
            static void SetRussian()
            {
                Russian = new string[7];
                Russian[(int)StringID.ControllerDisconnectHeading] = "Контроллер отключен";
                Russian[(int)StringID.ControllerDisconnectBody] = "Контроллер {0} был отключен. Присоедените контроллер для продолжения, или выберите игру на любом другом подключенном контроллере";
                Russian[(int)StringID.QuitGame] = "Выйти из Игры";
                Russian[(int)StringID.Yes] = "Да";
                Russian[(int)StringID.No] = "Нет";
                Russian[(int)StringID.AccountConflictMessage] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
                Russian[(int)StringID.OK] = "OK";
            }
            static void SetFrench()
            {
                French = new string[7];
                French[(int)StringID.ControllerDisconnectHeading] = "Manette Déconnectée";
                French[(int)StringID.ControllerDisconnectBody] = "La manette {0} a été déconnectée, reconnectez la manette pour continuer, ou sélectionnez quitter le jeu sur n'importe quelle manette connectée.";
                French[(int)StringID.QuitGame] = "Quitter le Jeu";
                French[(int)StringID.Yes] = "Oui";
                French[(int)StringID.No] = "Non";
                French[(int)StringID.AccountConflictMessage] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
                French[(int)StringID.OK] = "OK";
            }
            /// <summary>
            /// The Spanish body ends with a trailing space, which string.Format passes through
            /// unchanged.
            /// </summary>
            static void SetSpanish()
            {
                Spanish = new string[7];
                Spanish[(int)StringID.ControllerDisconnectHeading] = "Control de Juego Desconectado";
                Spanish[(int)StringID.ControllerDisconnectBody] = "El control de juego {0} ha sido desconectado, vuelve a conectarlo para continuar, o selecciona salir del juego en cualquier control de juego que esté conectado. ";
                Spanish[(int)StringID.QuitGame] = "Salir del Juego";
                Spanish[(int)StringID.Yes] = "Sí";
                Spanish[(int)StringID.No] = "No";
                Spanish[(int)StringID.AccountConflictMessage] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
                Spanish[(int)StringID.OK] = "OK";
            }
            static void SetGerman()
            {
                German = new string[7];
                German[(int)StringID.ControllerDisconnectHeading] = "Controller nicht mehr angeschlossen";
                German[(int)StringID.ControllerDisconnectBody] = "Controller {0} ist nicht mehr angeschlossen. Schließe den Controller wieder an, um weiterzumachen, oder wähle Spiel verlassen mit einem beliebigen angeschlossen Controller aus.";
                German[(int)StringID.QuitGame] = "Spiel verlassen";
                German[(int)StringID.Yes] = "Ja";
                German[(int)StringID.No] = "Nein";
                German[(int)StringID.AccountConflictMessage] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
                German[(int)StringID.OK] = "OK";
            }
            static void SetItalian()
            {
                Italian = new string[7];
                Italian[(int)StringID.ControllerDisconnectHeading] = "Controller disconnesso";
                Italian[(int)StringID.ControllerDisconnectBody] = "Il controller {0} è stato disconnesso. Riconnettilo per continuare o seleziona “Esci dal gioco” da un controller qualsiasi connesso.";
                Italian[(int)StringID.QuitGame] = "Esci dal gioco";
                Italian[(int)StringID.Yes] = "Sì";
                Italian[(int)StringID.No] = "No";
                Italian[(int)StringID.AccountConflictMessage] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
                Italian[(int)StringID.OK] = "OK";
            }
            /// <summary>
            /// Simplified and Traditional Chinese are separate Language values with separate
            /// tables, so each must be kept in step with the other seven.
            /// </summary>
            static void SetChinese_Simplified()
            {
                Chinese_Simplified = new string[7];
                Chinese_Simplified[(int)StringID.ControllerDisconnectHeading] = "手柄中断连线";
                Chinese_Simplified[(int)StringID.ControllerDisconnectBody] = "手柄 {0} 中断连线，若要继续，请重新连接手柄，或在任何连接的手柄按退出游戏";
                Chinese_Simplified[(int)StringID.QuitGame] = "退出游戏";
                Chinese_Simplified[(int)StringID.Yes] = "是";
                Chinese_Simplified[(int)StringID.No] = "否";
                Chinese_Simplified[(int)StringID.AccountConflictMessage] = "你的账户出现问题，请退出游戏再试。如果继续出现问题，请尝试在打开游戏前登出所有次级账户";
                // Both Chinese tables also localize the OK label, which MessageBlock_ContinueBtn
                // uses as its only button text.
                Chinese_Simplified[(int)StringID.OK] = "确定";
            }
            static void SetChinese_Traditional()
            {
                Chinese_Traditional = new string[7];
                Chinese_Traditional[(int)StringID.ControllerDisconnectHeading] = "手柄中斷連線";
                Chinese_Traditional[(int)StringID.ControllerDisconnectBody] = "手柄 {0} 中斷連線，若要繼續，請重新連接手柄，或在任何連接的手柄按退出遊戲";
                Chinese_Traditional[(int)StringID.QuitGame] = "退出遊戲";
                Chinese_Traditional[(int)StringID.Yes] = "是";
                Chinese_Traditional[(int)StringID.No] = "否";
                Chinese_Traditional[(int)StringID.AccountConflictMessage] = "你的賬戶出現問題，請退出遊戲再試。如果繼續出現問題，請嘗試在打開遊戲前登出所有次級賬戶";
                Chinese_Traditional[(int)StringID.OK] = "確定";
            }
        }
    }
}
