/*
 * Loads CSV tables from the content container into nested string lists and gives row, column and
 * cell access. Read builds a path from the server mode and the custom prefix, opens it through
 * TitleContainer, and parses it line by line. ParseRow splits each line on commas while keeping
 * quoted fields whole, and CleanString unescapes them. ConvertStringToCSVFormat does the reverse
 * escaping. EncryptedCSVFileReader decrypts an asset first and then feeds the same parser.
 * FilePathUtils handles file-name trimming and Android storage paths.
 */
using System.Collections.Generic;
using Android.Content;
using Java.IO;
using System.IO;
using System;
using Microsoft.Xna.Framework.Graphics;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Runtime;


using Microsoft.Xna.Framework;

namespace SEngine.FileInOut
{
    #region FilePath Utils
    public static class FilePathUtils
    {
        /// <summary>
        /// Splits on both slash kinds and drops empty pieces. "a/b/c.csv" gives "c.csv", and "a/b/"
        /// gives "b". An empty input leaves no pieces, so Last() throws InvalidOperationException.
        /// </summary>
        public static string StripToFileNameOnly(string _originalFilePath)
        {
            //(1) strip everything until filename
            string[] words = _originalFilePath.Split(new string[] { "/", "\\" }, StringSplitOptions.RemoveEmptyEntries);

            return words.Last();
        }

        /// <summary>
        /// Keeps the part after the last separator and cuts it at the first dot. "data/Items.csv"
        /// gives "CSV/Items", and "a.b.csv" gives "CSV/a".
        /// </summary>
        public static string GetFilePath_UnityWebPlayer(string fileName)
        {
            string Filepath = fileName;
            string[] filebits;
            if (Filepath.Contains('/'))
            {
                filebits = Filepath.Split('/');
            }
            else
            {
                filebits = Filepath.Split('\'');
            }
            Filepath = "CSV/" + filebits[filebits.Count() - 1].Split('.')[0];

            return Filepath;

        }
        /// <summary>
        /// Same trimming but keeps the extension: "data/Items.csv" gives "CSV/Items.csv".
        /// </summary>
        public static string GetFilePath_Server(string fileName)
        {
            string Filepath = fileName;
            string[] filebits;
            if (Filepath.Contains('/'))
            {
                filebits = Filepath.Split('/');
            }
            else
            {
                filebits = Filepath.Split('\'');
            }
            Filepath = filebits[filebits.Count() - 1];
            return "CSV/" + Filepath;
        }

        #region Android

        /// <summary>
        /// Returns a path under the app's external files directory on Android, joined with the
        /// given relative path.
        /// </summary>
        public static string GetWritableFilePath_Android(string _originalPath)
        {
            string appFilesPath = Android.App.Application.Context.GetExternalFilesDir(null).Path;

            return System.IO.Path.Combine(appFilesPath, _originalPath);
        }


        /// <summary>
        /// Free space is the number of available blocks times the block size. The check is strictly
        /// greater than, so the default of 1048576 bytes (1 MiB) needs at least one byte more.
        /// </summary>
        public static bool StorageHasEnoughFreeSpace(long minMemoryRequired = 1048576)
        {
            Java.IO.File path = Android.App.Application.Context.GetExternalFilesDir(null);

            StatFs stat = new StatFs(path.AbsolutePath);

            long bytesAvailable;

            bytesAvailable = stat.AvailableBlocksLong * stat.BlockSizeLong;

            bool hasEnoughMem = bytesAvailable > (minMemoryRequired);

            return hasEnoughMem;

        }

        #endregion
    }
    #endregion

    public class CSVFileReader
    {
        public List<List<string>> csvFile = new List<List<string>>();

        /// <summary>
        /// Prefixed to every file name in Read, after the server trimming.
        /// </summary>
        static string CSVMainFilePath = "";   //Used as replacement option for CSV Path (i.e. SaveData/CSV)
        static bool CSVFromServer = false;    //Probably toggle with 'CSVSetCustomFilePath'
        /// <summary>
        /// Turns on server mode for every later Read on any instance, since both values are static
        /// and nothing here turns the mode off.
        /// </summary>
        public static void CSVSetCustomFilePath(string inFilePath, bool isServer = true)
        {
            CSVMainFilePath = inFilePath;
            CSVFromServer = true;
        }

        //To allow reading from a stream
        public static Stream GenerateStreamFromString(string s)
        {
            // The writer is flushed and not disposed, because disposing a StreamWriter also closes
            // the stream it wraps. Position is reset to 0 so the reader starts from the first
            // character.
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
        /// <summary>
        /// Replaces the whole table: one row per line until Peek reports the end. Each line, even
        /// an empty one, produces at least one cell, because ParseRow returns [""] for an empty
        /// string.
        /// </summary>
        public void ReadFromStreamReader(StreamReader sr)
        {
	        //setup
	        csvFile.Clear();
	        int currentRow = -1;
	        while(sr.Peek() != -1)
	        {
	            csvFile.Add(new List<string>());
		        currentRow++;
		        string[] cells = ParseRow(ReadRow(sr));
		        foreach( string word in cells )
		        {
			        csvFile[currentRow].Add(word);
		        }
	        }
	    }


        /// <summary>
        /// Forwards to the single-argument Read, so the path comes only from the static prefix
        /// settings.
        /// </summary>
        public bool Read(string fileName, string _csvLocation)
        {
            return Read(fileName);
        }

        /// <summary>
        /// Example: with server mode on and a prefix of "SaveData/", "x/Items.csv" becomes
        /// "SaveData/CSV/Items.csv". It is then opened as "Content/CSV/SaveData/CSV/Items.csv". Any
        /// exception, such as a missing file, is logged and returns false. The table then keeps its
        /// earlier contents unless parsing had already begun.
        /// </summary>
        public bool Read(string fileName)
        {
            if (CSVFromServer) //Probably needs to be override if the 'CSVSetCustomFilePath' is in use
            {
                fileName = FilePathUtils.GetFilePath_Server(fileName);
            }

            fileName = CSVMainFilePath + fileName;

            try {
                //file
                string fileNameOnly = System.IO.Path.Combine("Content/CSV", fileName);
                using (var reader = new StreamReader(Microsoft.Xna.Framework.TitleContainer.OpenStream(fileNameOnly)))
                {
                    ReadFromStreamReader(reader);

                }
                return true;

            }
            catch(Exception exc)
            {
                Logger.Print("CSVFileReader:: Read exception: " + exc.Message);

                return false;
            }
        }

        public int GetRowCount()
        {
            return csvFile.Count(); //row index is cell index, column index is position in cell
        }

        public int GetNumberOfPopulatedCellsInRow(int _index)
        {
            return csvFile[_index].Count(); //row index is cell index, column index is position in cell
        }

        /// <summary>
        /// Width is taken from the first (header) row only. Later rows may have more or fewer
        /// cells.
        /// </summary>
        public int GetColumnCount()
        {
            if (csvFile.Count() > 0)
                return csvFile[0].Count(); //row index is cell index, column index is position in cell
            return 0;
        }

        bool GetColumnName(int index, out string columnName)
        {
            if (csvFile.Count() > 0 && index < csvFile.First().Count())
            {
                columnName = csvFile.First().ElementAt(index);
                return true;
            }
            else
            {
                columnName = "";
                return false;
            }

        }

        /// <summary>
        /// Matches by substring, so the first header that contains the name wins. Looking for
        /// "Spanish" returns a "Spanish_EU" column if that one comes first. Returns -1 when nothing
        /// matches or the table is empty.
        /// </summary>
        public int GetColumnIndexFromName(string columnName)
        {
            if (csvFile.Count() > 0)
            {
                return csvFile[0].FindIndex(x => x.Contains(columnName));
            }
            return -1;
        }

        public bool GetRow(int index, out List<string> row)
        {
            if (index < csvFile.Count())
            {
                row = csvFile.ElementAt(index);
                return true;
            }
            else
            {
                row = new List<string>();
                return false;
            }

        }

        /// <summary>
        /// Copies the cells from startColumn to the end of the row. A startColumn at or beyond the
        /// row length returns false with an empty list.
        /// </summary>
        public bool GetRow(int index, int startColumn, out List<string> row)
        {
            row = new List<string>();
            if (index < csvFile.Count() && startColumn < csvFile[index].Count())
            {
                List<string> tmpRow = csvFile.ElementAt(index);
                for (int i = 0; i < tmpRow.Count(); i++)
                {
                    if (i >= startColumn)
                    {
                        row.Add(tmpRow[i]);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The index is checked against the header row only, so a shorter later row makes ElementAt
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public bool GetColumn(int index, out List<string> column)
        {
            column = new List<string>();
            if (csvFile.Count() > 0 && index < csvFile.First().Count())
            {
                for (int i = 0; i < csvFile.Count(); i++)
                {
                    column.Add(csvFile.ElementAt(i).ElementAt(index));
                }
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Returns the text "Cell Empty" when out of range. Bounds use the header width, so the
        /// same short-row throw applies.
        /// </summary>
        public string GetCell(int Row, int Column)
        {
            string foundCell = "Cell Empty";

            if (GetRowCount() > Row && GetColumnCount() > Column)
            {
                foundCell = csvFile[Row].ElementAt(Column);
            }

            return foundCell;
        }

       
        /// <summary>
        /// Called with startRow 1 to skip the header label. The result then lines up with data row
        /// numbers minus one.
        /// </summary>
        public bool GetColumn(int index, int startRow, out List<string> column)
        {
            column = new List<string>();
            if (csvFile.Count() > 0 && index < csvFile.First().Count() && startRow < csvFile.Count())
            {
                column.Clear();
                for (int i = 0; i < csvFile.Count(); i++)
                {
                    if (i >= startRow)
                    {
                        column.Add(csvFile.ElementAt(i).ElementAt(index));
                    }

                }
                return true;
            }
            else
            {
                return false;
            }

        }
        #region File Reading
        string ReadRow(StreamReader fileStream)
        {
            return (fileStream.ReadLine());
        }

        /// <summary>
        /// Scans from comma to comma. A comma counts as a column break only when IsBreakEndOfColumn
        /// says the field there is complete. Otherwise the search moves past it and the field
        /// grows. Trace of a,"b,c",d: "a" is split off first. The comma inside the quotes is
        /// skipped because the text after the opening quote, b, ends in zero quotes. The next comma
        /// follows b,c" with one trailing quote, so the field ends and is cleaned to b,c. Then d is
        /// the last column.
        /// </summary>
        string[] ParseRow(string input)
        {
            List<string> columns = new List<string>();

            int columnStartIndex = 0;
            int searchStartIndex = 0;
            int columnBreakIndex = 0;

            bool lastColumn = false;
            if (input.Count() > 0) //[LEFT LOOP NON ZERO BYTE - NEEDED]
            {
                while (searchStartIndex < input.Count())
                {
                    columnBreakIndex = input.IndexOf(",", searchStartIndex);

                    // With no comma left, the line end acts as the final break.
                    if (columnBreakIndex == -1)
                    {
                        columnBreakIndex = input.Count();
                        lastColumn = true;
                    }

                    if (IsBreakEndOfColumn(input, columnStartIndex, columnBreakIndex))
                    {
                        columns.Add(CleanString(input, columnStartIndex, columnBreakIndex));
                        columnStartIndex = columnBreakIndex + 1;
                        searchStartIndex = columnStartIndex;
                    }
                    else
                    {
                        searchStartIndex = columnBreakIndex + 1;
                    }

                    if (lastColumn || searchStartIndex >= input.Count())
                    {
                        // A line ending in a comma gets an empty last column, so "a," gives two
                        // cells, "a" and "".
                        if (input.Count() > 0 && input[input.Count() - 1] == ',')
                        {
                            //last column is the length of the string, we need an empty column to register as '' for anything that ends with ,
                            columns.Add("");
                        }
                    }
                }
            }
            else //SO THERE'S ALWAYS ATLEAST AN ENTRY IN COLUMN[0]
            {
                columns.Add("");
            }
            string[] returnString = new string[columns.Count()];
            for (int I = 0; I < columns.Count(); I++)
            {
                returnString[I] = columns.ElementAt(I);
            }

            return returnString;
        }

        /// <summary>
        /// Removes the opening quote, collapses each doubled quote to one, and removes the final
        /// character, which is the closing quote. "say ""hi""" becomes say "hi". Unquoted text is
        /// returned as it is.
        /// </summary>
        string CleanString(string input, int startIndex, int stopIndex)
        {
            if (startIndex == stopIndex)
                return "";

            if (input.ElementAt(startIndex) != '"') //First character should be '"' if this csv string column needs cleaning, else return raw
            {
                return input.Substring(startIndex, stopIndex - startIndex);
            }
            else
            {
                string outputString = input.Substring(startIndex, stopIndex - startIndex);
                outputString = outputString.Remove(0, 1);

                for (int I = 0; I < outputString.Count(); I++)
                {
                    if (outputString[I] == '"')
                    {
                        if (I + 1 < outputString.Count() && outputString[I + 1] == '"')
                        {
                            outputString = outputString.Remove(I, 1);   //had to reuse 'I' to move past double "" to avoid missing odd number of "
                        }
                    }
                }
                outputString = outputString.Remove(outputString.Count() - 1, 1);
                return outputString;
            }
        }

        /// <summary>
        /// For a quoted field, counts the quotes at the end of the text after the opening quote. An
        /// odd count means a closing quote is present, so "a""" followed by a comma ends the field
        /// (three trailing quotes). "a"" followed by a comma does not (two, which is one escaped
        /// quote).
        /// </summary>
        bool IsBreakEndOfColumn(string input, int startIndex, int stopIndex)
        {
            if (startIndex == stopIndex)
                return true;

            if (input.ElementAt(startIndex) != '"') //First character should be '"' if this csv string column needs cleaning, else return raw
            {
                return true;
            }
            else if (input.Substring(startIndex + 1, stopIndex - startIndex - 1).Reverse().TakeWhile(c => c == '"').Count() % 2 == 1)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

#endregion

#region File Writing
        /// <summary>
        /// The reverse of CleanString: doubles every quote and wraps the value in quotes only when
        /// it contains a quote or a comma. He said "x" becomes "He said ""x""".
        /// </summary>
        public static string ConvertStringToCSVFormat(string input)
        {
            if (input.Contains('"') || input.Contains(','))
            {
                input = input.Replace(@"""", @"""""");
                input = input.Insert(0, "\"");
                input = input.Insert(input.Count(), "\"");
            }
            return input;
        }
#endregion
    }

    public class EncryptedCSVFileReader
    {
        public CSVFileReader myCSVFileReader = new CSVFileReader();
        /// <summary>
        /// With decryption off, this delegates to CSVFileReader.Read, including its prefixes. With
        /// it on, the path is only "Content/CSV/" plus the name, opened through the Android asset
        /// manager. The whole file is decrypted with StringCipher and the plain text is parsed from
        /// a memory stream. Any failure is logged and returns false. A failure before parsing
        /// leaves the previous table unchanged.
        /// </summary>
        public bool Read(string fileName, bool _isEncryptionDecryptionEnabled)
        {
            if (!_isEncryptionDecryptionEnabled)
            {
                return myCSVFileReader.Read(fileName);
            }
            string fileNameOnly = fileName;
            try
            {
                string filePath = System.IO.Path.Combine("Content/CSV", fileName);
                using (StreamReader sr = new StreamReader(Microsoft.Xna.Framework.Game.Activity.Assets.Open(filePath)))
                {
                    string EncryptedCSV = sr.ReadToEnd();
     
                    EncryptedCSV = SEngine.Utils.StringCipher.Decrypt(EncryptedCSV, SEngine.Utils.PassPhrases.UserPrivateKey);
                    using (StreamReader decyptedStreamReader = new StreamReader(CSVFileReader.GenerateStreamFromString(EncryptedCSV)))
                    {
                        myCSVFileReader.ReadFromStreamReader(decyptedStreamReader);
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                Logger.Print("EncryptedCSVFileReader::Read exception: " + exc.Message);

                return false;
            }


        }
    
    }
}
