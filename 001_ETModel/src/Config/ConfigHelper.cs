using System;
using System.Collections.Generic;
using System.IO;

namespace ETModel
{
    /// <summary>
    /// Reads the files of the data folder (App.DataPath) by their path under it, with '/' between
    /// folders and the extension apart.
    /// </summary>
    public static class ConfigHelper
    {
        public static string GetPath(string key, string ext = "")
        {
            return Path.Combine(App.DataPath, key + ext);
        }

        /// <summary>
        /// The text of a data file; a missing file throws FileNotFoundException.
        /// </summary>
        public static string GetText(string key, string ext = "")
        {
            string path = GetPath(key, ext);
            if (!File.Exists(path))
                throw new FileNotFoundException($"config file not found: {key}{ext}", path);
            return File.ReadAllText(path);
        }

        /// <summary>
        /// The rows of a table file, a JSON array of row objects; null when the file is missing. A
        /// file that is not such an array throws InvalidDataException naming the file.
        /// </summary>
        public static DData[] GetDatas(string key, string ext)
        {
            string path = GetPath(key, ext);
            if (!File.Exists(path))
                return null;
            try
            {
                List<DData> rows = DData.RestoreJson("{\"rows\":" + File.ReadAllText(path) + "}").QueryDataList("rows");
                return rows == null ? new DData[0] : rows.ToArray();
            }
            catch (Exception e)
            {
                throw new InvalidDataException($"config file {key}{ext}: {e.Message}", e);
            }
        }
    }
}
