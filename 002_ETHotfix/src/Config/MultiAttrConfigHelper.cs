using System.Collections.Generic;

namespace ETHotfix
{
    public static class MultiAttrConfigHelper
    {
        /// <summary>
        /// The attributes of a missing row: none (shared, read only).
        /// </summary>
        public static readonly IReadOnlyDictionary<string, Fix64> EmptyAttrs = new Dictionary<string, Fix64>();
    }
}
