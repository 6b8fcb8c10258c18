using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

using PixelDice;

namespace PixelDice
{
    class CSVReader
    {
        const int English = 3;
        const int Class = 1;
        const int varName = 0;
        const char dblQuote = '\"';
        const char delimiter = ',';

        internal string varNameText;
        internal string langText;

        private string[] headerRow;
        private Assembly executingASM;
        private Stream readFromCSVStream;
        private Stream writeToFileStream;

        private string writeFilePath = @"../../../Text/AllGameText.cs";

        //Tiny Dice Dungeon Paths
        private string csvPath = @"TinyDiceDungeon.Original.Text.Texts.csv";



        public Dictionary<string, string> textDict = new Dictionary<string, string>();


               
        public CSVReader()
        {
            executingASM = Assembly.GetExecutingAssembly();
        }

        public void readFromCSV(string path, Languages lang)
        {
            try
            {
                using (StreamReader sr = new StreamReader(Microsoft.Xna.Framework.Game.Activity.ApplicationContext.Assets.Open(path)))
                {
                    string[] headers = sr.ReadLine().Split(delimiter);

                    while (sr.Peek() != -1)
                    {

                        parseEntireLine(sr.ReadLine(), lang, ref varNameText, ref langText);
                        textDict.Add(varNameText.Trim(), langText);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void readFromStreamCSV(Stream str, Languages lang)
        {
            try
            {
                using (StreamReader sr = new StreamReader(str))
                {

                    string[] headers = sr.ReadLine().Split(delimiter);
                    while (sr.Peek() != -1)
                    {
                        parseEntireLine(sr.ReadLine(), lang, ref varNameText, ref langText);
                        textDict.Add(varNameText.Trim(), langText);
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        public void readCSVAndWriteToSourceFile(Stream str, Languages lang, string writeFilePath)
        {



            using (StreamReader sr = new StreamReader(str))
            {
                using (StreamWriter outfile = new StreamWriter(writeFilePath))
                {
                    outfile.Write("//This is an Auto Generated file, DO NOT EDIT THIS\n");
                    outfile.Write("using System;\nusing System.Collections.Generic;\nusing System.Linq;\nusing System.Text;\n\n");
                    outfile.Write("namespace PixelDice\n{\n\t");
                    outfile.Write("static partial class AllGameText\n\t{\n");
                    headerRow = sr.ReadLine().Split(delimiter);
                    while (sr.Peek() != -1)
                    {

                        parseEntireLine(sr.ReadLine(), lang, ref varNameText, ref langText);
                        outfile.WriteLine("\t\tinternal static string " + varNameText.Trim() + " = \"" + langText + "\";");
                    }
                    sr.BaseStream.Position = 0;
                    sr.DiscardBufferedData();
                    outfile.Write("\n\t\tinternal static void GetAllTextValues(CSVReader csv)\n\t\t{\n");
                    headerRow = sr.ReadLine().Split(delimiter);
                    while (sr.Peek() != -1)
                    {

                        parseEntireLine(sr.ReadLine(), lang, ref varNameText, ref langText);
                        outfile.WriteLine("\t\t\t" + varNameText.Trim() + " = csv.getCorrectText(\"" + varNameText.Trim() + "\");");
                    }
                    outfile.Write("\t\t\t}\n\t\t}\n\t}");
                }

            }
        }

        public string getCorrectText(string dictKey)
        {
            return textDict.ContainsKey(dictKey) ? textDict[dictKey] : "NO STRING VALUE FOUND";
        }

        public void parseEntireLine(string csvRow, Languages lang, ref string varName, ref string langText)
        {
            bool dblQuoteFound = false;
            char startofNonEngUTF8 = '╚';
            string NonEng = "";
            List<string> JPListString = new List<string>();

            string[] tempdblQuoteCheck = csvRow.Split(',');

            varName = tempdblQuoteCheck.ElementAt(0);
            varName = varName.Replace(" ", "");
            //  listen to it and get the value # for that class (Jap_simple for example)

            //  if so Count tempdblQuoteCheck array, is it bigger then varname + class + your lang?
            //  Check if what we think is lang var contains "
            //  if so add latest element to unicode text and start adding them
            //  when we find one with the " at the end break and continue the dictionary

            //  Else just lang text is listen lang.
            int classLang = (int)lang;
            langText = tempdblQuoteCheck.ElementAt(classLang);

            if (langText.Contains(dblQuote))
            {
                langText = langText.Remove(0, 1);
                bool closedInPiece = langText.EndsWith(dblQuote.ToString());
                if (closedInPiece)
                {
                    langText = langText.Remove(langText.Count() - 1);
                }
                for (int i = classLang + 1; !closedInPiece && i < tempdblQuoteCheck.Count(); i++)
                {
                    langText = System.String.Concat(langText, delimiter.ToString(), tempdblQuoteCheck.ElementAt(i));

                    if (tempdblQuoteCheck.ElementAt(i).Contains(dblQuote))
                    {
                        langText = langText.Remove(langText.Count() - 1);
                        break;
                    }
                }
            }
        }

        public void writeContentsOfDictToFile()
        {
            using (StreamWriter outfile = new StreamWriter(@"DictionaryContents.txt"))
            {

                foreach (var entireenum in textDict)
                {
                    outfile.WriteLine(entireenum.Key + "," + entireenum.Value);
                }
            }
        }


        public void SetUpAllText(Languages lang)
        {
            try
            {
                readFromCSVStream = executingASM.GetManifestResourceStream(csvPath);
            }
            catch (Exception e) { Console.WriteLine(e); }
            finally
            {
                readFromStreamCSV(readFromCSVStream, lang);
                AllGameText.GetAllTextValues(this);
            }

        }

        public void CreateNewAllGameTextFile()
        {
            try
            {
                writeToFileStream = executingASM.GetManifestResourceStream(csvPath);
            }
            catch (Exception e) { Console.WriteLine(e); }
            finally
            {
                readCSVAndWriteToSourceFile(writeToFileStream, Languages.English, writeFilePath);
            }
        }

        public enum Languages
        {
            English = CSVReader.English,
            Japanese = 4,
            German = 5
        };

    }
}
