using System.Collections.Generic;
using System.IO;

namespace ETHotfix
{
    public static partial class ConfigComponentHelper
    {
        /// <summary>
        /// Reads Other/ConfigChannel.txt ({"Rails": [own rail, ""], "Tables": {folder: {rail: …}}});
        /// without it the server has only the shared rail. Then the CommonConfig override of the own
        /// rail applies.
        /// </summary>
        public static void LoadChannel(this ConfigComponent self)
        {
            DData data;
            try
            {
                data = DData.RestoreJson(ConfigHelper.GetText("Other/ConfigChannel", ".txt"));
            }
            catch (FileNotFoundException)
            {
                data = new DData();
            }
            List<string> rails = data.QueryStringList("Rails");
            ConfigChannelType.s_Rails.Clear();
            if (rails == null || rails.Count == 0)
                ConfigChannelType.s_Rails.Add("");
            else
                ConfigChannelType.s_Rails.AddRange(rails);
            self.ChannelDict = data.QueryData("Tables") ?? new DData();
            self.GetChannelConfig = self._GetChannelConfig;
            Log.Info($"[Config] 渠道: {string.Join(",", ConfigChannelType.s_Rails)}");
            self.LoadCommonConfigChannelOverride();
        }

        public static T GetCategory<T>(this ConfigComponent self, string name) where T : ACategory
        {
            return self.GetCategory(name) as T;
        }
    }
}
