/*
 * Static string table for the game's text, looked up by numeric id. Setup reads a per-language CSV
 * and fills three parallel arrays: the chosen language's column, the first language's column as a
 * fallback, and the "Enum" column of id names as a last resort. GetText tries them in that order.
 * The setup settings are stored so that ReloadLocalization and SetUserLanguage can rebuild the
 * tables for another language. AndroidLanguageParser maps the device locale to a Language value.
 */
using System;
using System.Collections.Generic;
using SEngine.FileInOut;
using System.Linq;

namespace SEngine.Localization
{
    public static class Localization
    {
        #region Statics
        static string setupError = "SETUP NOT COMPLETE";
        static readonly string stringIDColumnName = "Enum";
        /// <summary>
        /// Sized 1 until RegisterWords replaces it with an array of maxStringIDs entries.
        /// </summary>
        static string[] stringConversionTable = new string[1];
        static string[] stringConversionBackupTable = new string[1];
        static string[] stringConversionStringIDTable = new string[1];
        static string localizationRootFilePath = "Languages"; //used to find external files with words in them
        static int selectedLanguage = 0;
        static int stringIDCount = 0;
        static int languageCount = 0;
        /// <summary>
        /// The list of language names used by ReloadLocalization. It starts as the built-in list
        /// and is replaced by the array passed to a successful setup.
        /// </summary>
        static string[] languageToString = SystemLanguage.LanguageToString;
        static bool isSetup = false;

        //Added for online 
        static string CurrentLanguage = "English";

        static bool usingLocalizedText = false;

        public static bool AddIDToAllStringsForCrowdSource = false;    //disable this after use please
        #endregion

        #region Functions
        /// <summary>
        /// An index at or beyond the array length falls back to entry 0, and an empty array fails.
        /// The index is then turned into a name and the name overload does the work.
        /// </summary>
        public static bool SetupLocalization(int language, int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            String validatedLanguageString;
            if ((language) < languageEnumToString.Count())
            {
                validatedLanguageString = languageEnumToString[(language)];
            }
            else if (languageEnumToString.Count() > 0)
            {
                validatedLanguageString = languageEnumToString[0];
            }
            else //There is trouble
            {
                return false;
            }

            return SetupLocalization(validatedLanguageString, maxStringIDs, maxLanguages, languageEnumToString, localizationRootPath);
        }


        /// <summary>
        /// An unknown name falls back to entry 0. The file path is the root, a backslash, then
        /// "Name\Name.csv", e.g. "Languages\German\German.csv", which Read prefixes further.
        /// Language columns are read from row 1 on, so row 0 holds the headers. The selected table
        /// is filled before the Enum column is checked, so a failed setup can still change it. The
        /// stored settings and isSetup change only when every required step succeeds.
        /// </summary>
        public static bool SetupLocalization(string language, int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            int validatedLanguageIndex = Array.IndexOf(languageEnumToString, language);
            if (validatedLanguageIndex < 0)
            {
                if (languageEnumToString.Count() > 0)
                {
                    validatedLanguageIndex = 0;
                    language = languageEnumToString[validatedLanguageIndex];
                }
                else //trouble
                {
                    return false;
                }
            }

            CSVFileReader csvReader = new CSVFileReader();
            if (csvReader.Read(localizationRootPath + "\\" + GetLanguageFileSubdirectoryPath(language)))   //READ FILE
            {
                string languageColumnName = language;
                List<String> languageColumn;
                int columnIndex = csvReader.GetColumnIndexFromName(languageColumnName);  //get language index
                if (columnIndex != -1 && csvReader.GetColumn(columnIndex, 1, out languageColumn)) //strip out labels
                {
                    //Get words from file
                    RegisterWords(languageColumn, maxStringIDs, ref stringConversionTable);
                    //Get backup words from file (English should be at 0)
                    if (validatedLanguageIndex != 0)
                    {
                        // The fallback load runs only for a language other than entry 0. If it
                        // fails, setup still continues, and any earlier backup table is left in
                        // place.
                        CSVFileReader backupCSVReader = new CSVFileReader();
                        string backupLanguageColumnName = languageEnumToString[0];

                        if (backupCSVReader.Read(localizationRootPath + "\\" + GetLanguageFileSubdirectoryPath(backupLanguageColumnName)))
                        {
                            int backupColumnIndex = backupCSVReader.GetColumnIndexFromName(backupLanguageColumnName);  //get language index
                            List<String> backupLanguageColumn;

                            if (backupColumnIndex != -1 && backupCSVReader.GetColumn(backupColumnIndex, 1, out backupLanguageColumn)) //strip out labels
                            {
                                RegisterWords(backupLanguageColumn, maxStringIDs, ref stringConversionBackupTable);
                            }
                        }
                    }

                    columnIndex = csvReader.GetColumnIndexFromName(Localization.stringIDColumnName);  //get string ID column
                    if (columnIndex != -1 && csvReader.GetColumn(columnIndex, 1, out languageColumn)) //strip out labels
                    {
                        //Get words from file
                        RegisterWords(languageColumn, maxStringIDs, ref stringConversionStringIDTable);

                        //Set static values
                        selectedLanguage = validatedLanguageIndex;
                        // Stored so that ReloadLocalization can repeat this call with the same
                        // sizes and paths.
                        stringIDCount = maxStringIDs;
                        languageCount = maxLanguages;
                        languageToString = languageEnumToString;
                        localizationRootFilePath = localizationRootPath;
                        //
                        isSetup = true;
                        return true;
                    }
                }
            }

            // On failure with the first language selected, this sets
            // FlagSettings.AddHyphensToParagraphs; for other languages it leaves that flag alone.
            if (validatedLanguageIndex == 0)
                FlagSettings.AddHyphensToParagraphs = true;

            return false;
        }

        /// <summary>
        /// Uses the current selectedLanguage index, 0 before any change.
        /// </summary>
        public static bool SetupLocalization(int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            return SetupLocalization(selectedLanguage, maxStringIDs, maxLanguages, languageEnumToString, localizationRootPath);
        }

        public static bool ReloadLocalization()
        {
            // Passes the index, so it resolves through the stored languageToString array, not the
            // built-in list.
            return SetupLocalization(selectedLanguage, stringIDCount, languageCount, languageToString, localizationRootFilePath);
        }

        /// <summary>
        /// Order of lookup: the selected table, then the backup table (only when the language index
        /// is not 0), then the id-name table. If all fail, or setup has not succeeded, it returns
        /// "SETUP NOT COMPLETE". Example: id 5 with German "missing" and English "Play" returns
        /// "Play".
        /// </summary>
        public static string GetText(int id)    //enum id
        {
            if (isSetup)
            {
                string foundText = "";
                bool isFound = false;
                if (id < stringConversionTable.Count() && !string.IsNullOrEmpty(stringConversionTable[id]))    //word is found!
                {
                    if (AddIDToAllStringsForCrowdSource)
                        foundText = id.ToString() + stringConversionTable[id];
                    else
                        foundText = stringConversionTable[id];
                    isFound = true;
                }
                else    //word not found
                {
                    isFound = false;
                }

                // The comparison ignores case, so "Missing" in a translation also falls through to
                // the backup.
                if (foundText.ToUpper() == "MISSING")
                    isFound = false;

                if (!isFound && selectedLanguage != 0 && id < stringConversionBackupTable.Count() && !string.IsNullOrEmpty(stringConversionBackupTable[id]))    //word is found in backup!
                {
                    if (AddIDToAllStringsForCrowdSource)
                        foundText = id.ToString() + stringConversionBackupTable[id];
                    else
                        foundText = stringConversionBackupTable[id];

                    isFound = true;
                }

                if (isFound)    //word is found!
                    return foundText;
                else
                {
                    if (id < stringConversionStringIDTable.Count() && !string.IsNullOrEmpty(stringConversionStringIDTable[id]))
                    {
                        if (AddIDToAllStringsForCrowdSource)
                            return id.ToString() + stringConversionStringIDTable[id];
                        else
                            return stringConversionStringIDTable[id];
                    }
                }

            }
            return (setupError);    //error
        }

        public static string GetText(string str)
        {
            return str;
        }

        /// <summary>
        /// usingLocalizedText starts false, so the literal is returned until
        /// SetUsingLocalizedText(true) is called.
        /// </summary>
        public static string GetText(string str, int id)
        {
            if (usingLocalizedText)
                return GetText(id);
            else
                return str;
        }

        public static void SetUsingLocalizedText(bool isUsingLocalizedText)
        {
            usingLocalizedText = isUsingLocalizedText;
        }

        public static bool GetUsingLocalizedText()
        {
            return usingLocalizedText;
        }

        /// <summary>
        /// CurrentLanguage is updated every time, but the tables reload only when the index
        /// changes. selectedLanguage is set before the reload, so it keeps the new index even if
        /// the reload returns false.
        /// </summary>
        public static void SetUserLanguage(Language language)
        {
            SetLanguageString(SystemLanguage.LanguageToString[(int)language]);  //Added for Online
            if (selectedLanguage != (int)language)
            {
                Localization.selectedLanguage = (int)language;
                ReloadLocalization();
            }
        }

        public static int GetLanguage()
        {
            return selectedLanguage;
        }

        /// <summary>
        /// "French" gives "French\French.csv".
        /// </summary>
        public static string GetLanguageFileSubdirectoryPath(string language)   //needs to match structure on local obb file
        {
            return language + "\\" + language + ".csv";
        }

        /// <summary>
        /// Accepts only an exact, case-sensitive match against the built-in names. Any other value
        /// leaves CurrentLanguage unchanged.
        /// </summary>
        public static void SetLanguageString(string NewLanguage)
        {
            //Check To see if language is in list
            bool Flag = false;
            for (int i = 0; i < SystemLanguage.LanguageToString.Length; i++)
            {
                if (NewLanguage == SystemLanguage.LanguageToString[i])
                {
                    Flag = true;
                }
            }

            if (Flag)
            {
                CurrentLanguage = NewLanguage;
            }
        }

        /// <summary>
        /// Uses the Language value as an index into the built-in name list.
        /// </summary>
        public static string GetSystemLanguage()
        {
            return SystemLanguage.LanguageToString[(int)SystemLanguage.GetSystemLanguage()];
        }

        /// <summary>
        /// Grows the table to maxSize when it is smaller, and never shrinks it. It copies
        /// min(words, table length) entries. With a table of 1, maxSize 100 and 80 words, the new
        /// array has 80 filled entries and 20 nulls. A reused table keeps earlier words beyond the
        /// new count.
        /// </summary>
        static private void RegisterWords(List<String> words, int maxSize, ref string[] table)
        {
            if (table.Count() < maxSize)
                table = new string[maxSize]; //allocate if not done correctly already

            int count = table.Count();

            if (words.Count < table.Count())
            {
                count = words.Count();
            }

            for (int i = 0; i < count; i++)
            {
                table[i] = words[i];
            }
        }
        #endregion
    }
    public class SystemLanguage
    {
        /// <summary>
        /// Entry 0 is the language that setup uses as the fallback when this array is passed in.
        /// </summary>
        public static string[] LanguageToString = { "English", "German", "Spanish", "Portuguese", "French", "Italian", "Russian", "Japanese", "Chinese_Simplified", "Chinese_Traditional", "Korean", "Vietnamese", "Africans", "Afrikaans", "Netherlands", "Hindi", "Portuguese_BR", "Spanish_EU", "Spanish_SA", "Arabic" };

        public static Language GetSystemLanguage()
        {
            Language platform_language = Language.English;

            platform_language = AndroidLanguageParser.GetAndroidLanguage();

            return platform_language;
        }
    }

    class AndroidLanguageParser
    {
        /// <summary>
        /// Maps the default Java locale's language code to a Language value. Codes without a case,
        /// and a "zh" locale whose display script matches neither fixed string, stay English.
        /// </summary>
        public static Language GetAndroidLanguage()
        {
            Language language_out = Language.English;

            switch (Java.Util.Locale.Default.Language)
            {
                case "de":
                    language_out = Language.German;
                    break;
                case "es":
                    language_out = Language.Spanish;
                    break;
                case "pt":
                    language_out = Language.Portuguese;
                    break;
                case "fr":
                    language_out = Language.French;
                    break;
                case "it":
                    language_out = Language.Italian;
                    break;
                case "ru":
                    language_out = Language.Russian;
                    break;
                case "ja":
                    language_out = Language.Japanese;
                    break;
                case "ko":
                    language_out = Language.Korean;
                    break;
                case "zh":
                    if (Java.Util.Locale.Default.DisplayScript == "简体中文")   //NOTE!!! hardcoded - might break on translate!!
                        language_out = Language.Chinese_Simplified;
                    else if (Java.Util.Locale.Default.DisplayScript == "繁體中文")   //NOTE!!! hardcoded - might break on translate!!
                        language_out = Language.Chinese_Traditional;
                    break;
                case "vi":
                    language_out = Language.Vietnamese;
                    break;
            }
            return language_out;
        }
    }
}
