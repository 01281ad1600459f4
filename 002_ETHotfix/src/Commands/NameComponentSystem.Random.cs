using System.Collections.Generic;

namespace ETHotfix
{
    public partial class NameComponent
    {
        /// <summary>
        /// The parts random names are made of (Other/RandomName.txt: {"First": […], "Last": […]}),
        /// read once.
        /// </summary>
        public DData RandomNames;
    }

    public static partial class NameComponentSystem
    {
        /// <summary>
        /// 获取随机名字: a name of a random first part and a random last part.
        /// </summary>
        public static ETTask<DData> CMD_GET_RANDOM_NAME(this NameComponent self)
        {
            self.RandomNames ??= DData.RestoreJson(ConfigHelper.GetText("Other/RandomName", ".txt"));
            List<string> first = self.RandomNames.QueryStringList("First");
            List<string> last = self.RandomNames.QueryStringList("Last");
            string name = first[RandomX.I.Next(first.Count)] + last[RandomX.I.Next(last.Count)];
            return ETTask<DData>.FromResult(new DData("name", name));
        }
    }
}
