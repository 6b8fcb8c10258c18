/*
 * Loads localized UI strings from per-language CSV files into three static lookup tables indexed
 * by string ID: the selected language's column, the first language's column as a fallback, and the
 * Enum column as a last resort. A setup call resolves the language and reads the files. Only after
 * that does it commit the language index, sizes, name array and root path, so ReloadLocalization
 * and the overload without a language can repeat it later. Until a setup succeeds, GetText returns
 * the setup error text. All state is static and shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SEngine.FileInOut;
using SEngine.Localization;

namespace Spring.UI.Localization
{
    public static class Localization
    {
        private static readonly string stringIDColumnName = "Enum";

        /// <summary>
        /// Turns a language index into its name before delegating. An index past the end of
        /// languageEnumToString falls back to entry 0, so language 7 with a three-entry array loads
        /// entry 0. An empty array returns false without touching any state.
        /// </summary>
        public static bool SetupLocalization(int language, int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            string languageString;
            if (language < languageEnumToString.Count())
            {
                languageString = languageEnumToString[language];
            }
            else if (languageEnumToString.Count() > 0)
            {
                languageString = languageEnumToString[0];
            }
            else
            {
                // this shouldn't happen
                return false;
            }

            if (SetupLocalization(languageString, maxStringIDs, maxLanguages, languageEnumToString, localizationRootPath))
            {
                return true;
                
            }


            // something went wrong so don't return true.
            return false;
        }

        /// <summary>
        /// Array.IndexOf returns the first match, so a duplicated name resolves to its earlier
        /// index, and an unknown name falls back to entry 0. Tables are written as each column
        /// loads, but the selection, the stored parameters and isSetup change only once every
        /// required column has loaded. A failure part way therefore leaves some tables refilled
        /// while GetText keeps the old selection.
        /// </summary>
        private static bool SetupLocalization(string language, int maxStringIds, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            int languageIndex = Array.IndexOf(languageEnumToString, language);
            if (languageIndex < 0)
            {
                if (languageEnumToString.Count() == 0)
                {
                    return false;
                }

                languageIndex = 0;
                language = languageEnumToString[0];
            }

            CSVFileReader reader = new CSVFileReader();
            // With root "Languages" and language "English" this reads
            // Languages\English\English.csv; a failed read returns before any table changes.
            if (!reader.Read(localizationRootPath + "\\" + GetLanguageFileSubdirectoryPath(language)))
            {
                return false;
            }

            List<string> column;
            int columnIndex = reader.GetColumnIndexFromName(language);
            if (columnIndex == -1 || !reader.GetColumn(columnIndex, 1, out column))
            {
                return false;
            }

            RegisterWords(column, maxStringIds, ref stringConversionTable);

            // the first language fills in strings the selected one lacks
            if (languageIndex != 0)
            {
                // The backup comes from the first language's own file. A failed read or column
                // here is not an error: setup carries on and the backup table is left unchanged.
                string backupLanguage = languageEnumToString[0];
                CSVFileReader backupReader = new CSVFileReader();
                if (backupReader.Read(localizationRootPath + "\\" + GetLanguageFileSubdirectoryPath(backupLanguage)))
                {
                    int backupColumnIndex = backupReader.GetColumnIndexFromName(backupLanguage);
                    List<string> backupColumn;
                    if (backupReader.GetColumn(backupColumnIndex, 1, out backupColumn))
                    {
                        RegisterWords(backupColumn, maxStringIds, ref stringConversionBackupTable);
                    }
                }
            }

            // The Enum column is read from the selected language's file, which reader still holds;
            // if it is missing, the whole setup fails.
            columnIndex = reader.GetColumnIndexFromName(stringIDColumnName);
            if (columnIndex == -1 || !reader.GetColumn(columnIndex, 1, out column))
            {
                return false;
            }

            RegisterWords(column, maxStringIds, ref stringConversionStringIDTable);

            selectedLanguage = languageIndex;
            stringIDCount = maxStringIds;
            languageCount = maxLanguages;
            languageToString = languageEnumToString;
            localizationRootFilePath = localizationRootPath;
            isSetup = true;
            return true;
        }

        /// <summary>
        /// Re-runs setup for the current language index with new sizes, names or root path; before
        /// any setup that index is 0.
        /// </summary>
        public static bool SetupLocalization(int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            return SetupLocalization(selectedLanguage, maxStringIDs, maxLanguages, languageEnumToString, localizationRootPath);
        }

        private static string setupError = "SETUP NOT COMPLETE";
        private static string[] stringConversionTable = new string[1];
        private static string[] stringConversionBackupTable = new string[1];
        private static string[] stringConversionStringIDTable = new string[1];

        /// <summary>
        /// Root folder ReloadLocalization uses until a successful setup stores another.
        /// </summary>
        private static string localizationRootFilePath = "Languages";

        private static int selectedLanguage = 0;
        private static int stringIDCount = 0;
        private static int languageCount = 0;

        /// <summary>
        /// Name list ReloadLocalization uses if it runs before any setup has succeeded.
        /// </summary>
        private static string[] languageToString = SystemLanguage.LanguageToString;

        private static bool isSetup = false;



        private static string CurrentLanguage = "English";

        public static bool AddIDToAllStringsForCrowdSource = false;

        /// <summary>
        /// reloads the current localization tables keeping the same root file path and same selcted language.
        /// </summary>
        public static bool ReloadLocalization()
        {
            return SetupLocalization(selectedLanguage, stringIDCount, languageCount, languageToString, localizationRootFilePath);
        }

        private static bool usingLocalizedText = false;

        public static void SetUsingLocalizedText(bool isUsingLocalizedText)
        {
            usingLocalizedText = isUsingLocalizedText;
        }

        public static bool GetUsingLocalizedText()
        {
            return usingLocalizedText;
        }

        public static int GetLanguage()
        {
            return selectedLanguage;
        }

        /// <summary>
        /// Looks up an ID in this order: the selected table, then the backup table, then the Enum
        /// table, and finally setupError. The backup is tried only when the selected index isn't 0,
        /// because only then is it filled. Null, empty or "MISSING" (any case) entries fall
        /// through. For example, id 5 holding "missing" with "Play" in the backup returns "Play",
        /// or "5Play" when AddIDToAllStringsForCrowdSource is set.
        /// </summary>
        public static string GetText(int id)
        {
            if (!isSetup)
            {
                return setupError;
            }

            string text = "";
            bool found = false;

            if (id < stringConversionTable.Count() && !string.IsNullOrEmpty(stringConversionTable[id]))
            {
                text = AddIDToAllStringsForCrowdSource ? id.ToString() + stringConversionTable[id] : stringConversionTable[id];
                found = true;
            }

            if (text.ToUpper() == "MISSING")
            {
                found = false;
            }

            if (!found && selectedLanguage != 0 && id < stringConversionBackupTable.Count() && !string.IsNullOrEmpty(stringConversionBackupTable[id]))
            {
                text = AddIDToAllStringsForCrowdSource ? id.ToString() + stringConversionBackupTable[id] : stringConversionBackupTable[id];
                found = true;
            }

            if (found)
            {
                return text;
            }

            if (id < stringConversionStringIDTable.Count() && !string.IsNullOrEmpty(stringConversionStringIDTable[id]))
            {
                return AddIDToAllStringsForCrowdSource ? id.ToString() + stringConversionStringIDTable[id] : stringConversionStringIDTable[id];
            }

            return setupError;
        }

        public static string GetLanguageFileSubdirectoryPath(string language)
        {
            return language + "\\" + language + ".csv";
        }

        /// <summary>
        /// Grows the table to maxSize when it is smaller and never shrinks it. It then copies words
        /// into slots 0 up to the smaller of the word count and the table length. For example,
        /// maxSize 100 with 120 words copies 100; with 80 words, slots 80 to 99 keep their earlier
        /// contents.
        /// </summary>
        private static void RegisterWords(List<string> words, int maxSize, ref string[] table)
        {
            if (table.Count() < maxSize)
            {
                table = new string[maxSize];
            }

            int count = Math.Min(words.Count, table.Count());
            for (int i = 0; i < count; i++)
            {
                table[i] = words[i];
            }
        }
    }
}
