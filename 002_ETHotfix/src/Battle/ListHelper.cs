using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// Resource name lists (what a client preloads).
    /// </summary>
    public static partial class ListHelper
    {
        /// <summary>
        /// Adds pref + name once; an empty name adds nothing.
        /// </summary>
        public static void AddEx(this List<string> list, string name, string pref)
        {
            if (list == null || string.IsNullOrEmpty(name))
            {
                return;
            }
            string item = pref + name;
            if (!list.Contains(item))
            {
                list.Add(item);
            }
        }
    }
}
