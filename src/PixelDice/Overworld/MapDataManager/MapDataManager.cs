/*
 * Loads tile map layers from an embedded text resource and serves them by index, exact name or
 * type. The static MapReader parses the text line by line. A line with a '-' names a layer, other
 * lines are comma-separated integers, and a line containing '+' closes the current layer into a 2D
 * array. MapDataManager then pairs the i-th array with the i-th name, so names and closed layers
 * must appear in the same count and order. Type queries match by substring against the enum's
 * string form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using PixelDice.Overworld;

namespace PixelDice.Overworld.MapDataManager
{
    class MapData
    {
        /// <summary>
        /// Indexed [column, row], as built by MapReader.addTempListToMainList.
        /// </summary>
        public int[,] mapDataArray;

        public string mapDataType;
        
        public MapData(int[,] mapArray, string mapType)
        {
            mapDataArray = mapArray;
            mapDataType = mapType;
        }
    }

    class MapDataManager
    {
        private List<MapData> MapDataList = new List<MapData>();

        public MapDataManager(string filePath)
        {
            // MapReader keeps its results in static lists that each read replaces. The arrays are
            // therefore copied into MapDataList right away, before another load can overwrite
            // them.
            MapReader.readFromLayerFile(filePath);
            createMapLayers(MapReader.listOf2DArrays);

        }

        private void createMapLayers(List<int[,]> listOf2DArrays)
        {
            for(int i = 0; i < listOf2DArrays.Count(); i++)
            {
                // If there are more arrays than names, layerTypes[i] throws.
                MapData thisData = new MapData(listOf2DArrays[i], MapReader.layerTypes[i]);
                MapDataList.Add(thisData); 
            }
        }

        internal int getTotalNumberOfLayers()
        {
            return MapDataList.Count();
        }

        /// <summary>
        /// Substring matching means a layer counts for every type whose string appears anywhere in
        /// its name.
        /// </summary>
        internal int getNumberOfLayersByType(mapDataType mapType)
        {
            int numberOfLayersByType = 0;
            foreach(MapData mapData in MapDataList)
            {
                if(mapData.mapDataType.Contains(EnumFunc.getEnumString(mapType)))
                {
                    numberOfLayersByType++;
                }
            }
            return numberOfLayersByType;
        }

        internal List<int[,]> getGraphicsLayers()
        {
            List<int[,]> thisList = new List<int[,]>();
            foreach (MapData mapData in MapDataList)
            {
                if (mapData.mapDataType.Contains(EnumFunc.getEnumString(mapDataType.Graphics)))
                {
                    thisList.Add(mapData.mapDataArray);
                }
            }
            
            return thisList;
        }

        internal List<int[,]> getCollisionLayers()
        {
            List<int[,]> thisList = new List<int[,]>();
            foreach (MapData mapData in MapDataList)
            {
                if (mapData.mapDataType.Contains(EnumFunc.getEnumString(mapDataType.Collision)))
                {
                    thisList.Add(mapData.mapDataArray);
                }
            }

            return thisList;
        }

        internal List<int[,]> getLayersByType(mapDataType mapType)
        {
            List<int[,]> thisList = new List<int[,]>();
            foreach (MapData mapData in MapDataList)
            {
                if (mapData.mapDataType.Contains(EnumFunc.getEnumString(mapType)))
                {
                    thisList.Add(mapData.mapDataArray);
                }
            }

            return thisList;
        }

        /// <summary>
        /// No bounds check; an index out of range throws ArgumentOutOfRangeException from the list.
        /// </summary>
        internal int[,] getLayer(int index)
        {
            return MapDataList[index].mapDataArray;
        }

        /// <summary>
        /// Needs an exact, case-sensitive match. The loop does not stop early, so with duplicate
        /// names the last match wins. An unknown name logs to the console and returns null.
        /// </summary>
        internal int[,] getLayer(string layerName)
        {
            int number = -1;
            for(int i = 0; i < MapDataList.Count(); i++)
            {
                if(MapDataList[i].mapDataType == layerName)
                {
                    number = i;
                }
            }
            if (number != -1)
            {
                return MapDataList[number].mapDataArray;
            }
            else
            {
                Console.WriteLine("YOU TYPED THE NAME WRONGLY");
                return null;
            }
        }

        /// <summary>
        /// Writes to tempFile.txt in the working directory, and needs every layer to be at least 16
        /// columns by 32 rows. Each output line holds one column, because the first index stays
        /// fixed across the line.
        /// </summary>
        public void debugContents()
        {

            using (StreamWriter outputFile = new StreamWriter("tempFile.txt"))
            {
                for (int i = 0; i < MapDataList.Count(); i++)
                {
                    outputFile.Write(MapDataList[i].mapDataType + "\r\n");
                    for (int j = 0; j < 16; j++)
                    {
                        for (int k = 0; k < 32; k++)
                        {
                            outputFile.Write(MapDataList[i].mapDataArray[j, k]);
                            outputFile.Write(", ");
                        }
                        outputFile.Write("\r\n");//create new line character
                    }
                    outputFile.Write("\r\n");
                }
            }
        }

        public enum mapDataType
        {
            Graphics, 
            [System.ComponentModel.Description("Base Graphics")]
            BaseGraphics,
            [System.ComponentModel.Description("Top Graphics")]
            TopGraphics,
            Collision
        }
    }

    
    public static class MapReader
    {
        /// <summary>
        /// Rows of the layer currently being read; cleared each time a layer is closed.
        /// </summary>
        internal static List<int[]> singleLayerList = new List<int[]>();

        /// <summary>
        /// Completed layers, in the order their closing '+' lines appeared.
        /// </summary>
        internal static List<int[,]> listOf2DArrays = new List<int[,]>();

        /// <summary>
        /// Layer names, in the order their '-' lines appeared.
        /// </summary>
        internal static List<string> layerTypes = new List<string>();

        private static string curRow;

        private static string layerName;

        private static int rows;

        private static int cols;

        /// <summary>
        /// filePath is a manifest resource name in the executing assembly.
        /// GetManifestResourceStream returns null for an unknown name, and the StreamReader
        /// constructor then throws. All three lists are replaced first, so one load never mixes
        /// with an earlier one.
        /// </summary>
        public static void readFromLayerFile(string filePath)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            Stream stream = assembly.GetManifestResourceStream(filePath);
            layerTypes = new List<string>();
            singleLayerList = new List<int[]>();
            listOf2DArrays = new List<int[,]>();
            using (StreamReader streamReader = new StreamReader(stream))
            {
                while (streamReader.Peek() != -1)
                {
                    curRow = streamReader.ReadLine();
                    parseRow(curRow);
                }
            }
        }

        public static void parseRow(string curLine)
        {
            char delimiter = ',';
            string ctrlChar = "+";
            string dash = "-";
            bool exitAndSaveArray = false;
            
            // layerName is reset on every call but only set on name lines.
            layerName = "";
            
 
            string[] temp;
            List<int> row = new List<int>();
            if(curLine != "")
            {
                // Any '-' makes the whole line a name. A data row therefore cannot hold negative
                // numbers.
                if(curLine.Contains('-'))
                {
                    layerName = curLine.Trim('-');
                    layerTypes.Add(layerName);
                }
                else
                {
                    if(curLine.Contains(' '))
                    {
                        // Trim removes only leading and trailing spaces, not spaces between
                        // values.
                        curLine = curLine.Trim(' ');
                    }
                    if (curLine.Contains('+'))
                    {
                        // The numbers on a '+' line are still parsed and added before the layer
                        // closes. For example, "4,5,6+" is the layer's last row.
                        curLine = curLine.Trim('+');
                        exitAndSaveArray = true;
                    }
                    temp = curLine.Split(delimiter);
                    foreach (string number in temp)
                    {
                        // Each value must fit in Int16. An empty field, such as one from a
                        // trailing comma, throws FormatException.
                        row.Add(Convert.ToInt16(number));
                    }
                }

                if(row.Any())
                {
                    int[] batch = row.ToArray();
                    singleLayerList.Add(batch);
                }

                // The buffer can be cleared safely because addTempListToMainList has already
                // copied the values into a new array.
                if(exitAndSaveArray)
                {
                    addTempListToMainList(singleLayerList);
                    //reset list
                    singleLayerList.Clear();
                }
             }
            
        }


        /// <summary>
        /// Column count comes from the first row only; a shorter later row throws, and extra values
        /// in longer rows are dropped. Example: rows "1,2,3" and "4,5,6+" give cols 3 and rows 2,
        /// and layer[2,1] is 6.
        /// </summary>
        public static void addTempListToMainList(List<int[]> singleLayerList)
        {
            cols = singleLayerList[0].Length;
            rows = singleLayerList.Count;
            int[,] layer = new int[cols, rows];
            for (int j = 0; j < rows; j++)
            {
                for (int k = 0; k < cols; k++)
                {
                    layer[k, j] = singleLayerList[j][k];
                }
            }
            listOf2DArrays.Add(layer);
        }

    }
}
