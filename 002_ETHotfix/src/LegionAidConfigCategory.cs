/*
 * Loads the aid table and, once the base has loaded its rows, groups the row Ids by Type in
 * AidTypeDict so callers can list every row of one type. EndInit sets Instance.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class LegionAidConfigCategory : ACategory<LegionAidConfig>
    {
        /// <summary>
        /// Maps a Type to the Ids of its rows, in the order the rows were visited. It is public and
        /// mutable, and it is built once in OnInitialized.
        /// </summary>
        public Dictionary<int, List<int>> AidTypeDict;
        public static LegionAidConfigCategory Instance;
        protected override void OnInitialized()
        {
            base.OnInitialized();
            AidTypeDict = new Dictionary<int, List<int>>();
            dict.Foreach((key, value) =>
            {
                // An existing list for this Type gets the Id appended. Otherwise a new one-element
                // list is stored, so no Type ever maps to an empty list.
                if (AidTypeDict.TryGetValue(value.Type, out var idList))
                {
                    idList.Add(value.Id);
                    return;
                }
                idList = new List<int>();
                idList.Add(value.Id);
                AidTypeDict.Add(value.Type, idList);
            });
        }
        public override System.Type ConfigType
        {
            get { return typeof(LegionAidConfig); }
        }

        public override string ConfigFile
        {
            get
            {
                return "Legion/LegionAidConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
