using System.Collections.Generic;

namespace ETHotfix
{
    public static partial class ListHelper
    {
        /// <summary>
        /// True when the list (an array too) holds the value; a null list holds nothing.
        /// </summary>
        public static bool Contains<T>(IList<T> list, T value)
        {
            return list != null && list.Contains(value);
        }
    }
}
