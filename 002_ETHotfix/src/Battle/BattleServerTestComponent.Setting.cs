using System.IO;
using ETModel;

namespace ETHotfix
{
    public partial class BattleServerTestComponent
    {
        /// <summary>
        /// The folder the CSV files go to: "OutputDir" of Data/BattleTest.json (a relative path
        /// counts from the working directory; "BattleTest" when the setting is missing).
        /// </summary>
        public static string OutputDir
        {
            get
            {
                string path = Path.Combine(App.DataPath, "BattleTest.json");
                string dir = File.Exists(path) ? DData.RestoreJson(File.ReadAllText(path)).QueryString("OutputDir") : null;
                return Path.GetFullPath(string.IsNullOrEmpty(dir) ? "BattleTest" : dir);
            }
        }
    }
}
