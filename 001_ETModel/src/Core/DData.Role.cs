using System.Collections;
using System.Collections.Generic;

namespace ETModel
{
    public partial class DData
    {
        public DData SetBool(string key, bool value) => SetBoolean(key, value);

        /// <summary>
        /// A list as a value a DData holds (its items in a List&lt;object&gt;); null stays null.
        /// </summary>
        public static object ListToObj(IEnumerable list)
        {
            if (list == null)
                return null;
            List<object> items = new List<object>();
            foreach (object item in list)
                items.Add(item);
            return items;
        }
    }
}
