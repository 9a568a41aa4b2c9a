/*
 * Builds the file paths the program uses from fixed names and the working directory.
 */
using System;
using System.IO;
using System.Security;

namespace ApexDBMS
{
    class ConstantPaths
    {
        public static string GetTempPathNear(string path)
        {
            string exp = Path.GetExtension(path);
            // Inserts _temp before the extension, so C:\b\t.dat gives C:\b\t_temp.dat; a path with
            // no extension simply gets _temp appended.
            return path.Substring(0, path.Length - exp.Length) + "_temp" + exp;
        }

        public static string GetTempPath(string path)
        {
            return path + "\\" + tempDataName;
        }

        public static string GetTableDataPath(string path)
        {
            return path + "\\" + tableDataName;
        }

        /// <summary>
        /// Fixed to the working directory when the class is first used.
        /// </summary>
        public static string configPath = Environment.CurrentDirectory + "\\Config.dat";
        public static string bankInfPath = "\\Inf\\bank.dat";
        public static string tableDataName = "TableData.dat";
        public static string tempDataName = "Temp.dat";
        public static string dataIndexName = "TableData_index.dat";

        public static string currentDirectory = Environment.CurrentDirectory;
    }
}
