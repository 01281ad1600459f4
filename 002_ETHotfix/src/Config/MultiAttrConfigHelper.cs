using System.Collections.Generic;

namespace ETHotfix
{
    public static class MultiAttrConfigHelper
    {
        /// <summary>
        /// The attributes of a missing row: none (shared, read only).
        /// </summary>
        public static readonly IReadOnlyDictionary<string, Fix64> EmptyAttrs = new Dictionary<string, Fix64>();

        /// <summary>
        /// No attributes of value type T (shared, read only).
        /// </summary>
        public static IReadOnlyDictionary<string, T> GetEmptyAttrs<T>() => Empty<T>.Attrs;

        private static class Empty<T>
        {
            public static readonly IReadOnlyDictionary<string, T> Attrs = new Dictionary<string, T>();
        }
    }
}
