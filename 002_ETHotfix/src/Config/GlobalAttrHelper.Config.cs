using System;

namespace ETHotfix
{
    public partial class GlobalAttrHelper
    {
        /// <summary>
        /// The attribute row an ext attribute stands for (its ExtAttrConfig row's KeyStr); null
        /// when key is no ext attribute.
        /// </summary>
        public AttrConfig GetExtConfig(string key)
        {
            ExtAttrConfig extConfig = ExtAttrConfigCategory.Instance.GetConfig(key);
            return extConfig == null ? null : AttrConfigCategory.Instance.Get(extConfig.KeyStr);
        }

        /// <summary>
        /// The key of the attribute an ext attribute stands for; null when key is no ext attribute.
        /// </summary>
        public string GetExtKey(string key)
        {
            return GetExtConfig(key)?.Key;
        }

        /// <summary>
        /// A value attribute counts in whole numbers; the others are percentages.
        /// </summary>
        public bool GetAttrIsInt(string attr)
        {
            return AttrConfigCategory.Instance.GetIsValue(attr);
        }

        /// <summary>
        /// How many times a conditional attribute applies: the count of the requirement over the
        /// count each step needs, at most limit. Without a callback the helper keeps no counts, so
        /// it applies no time.
        /// </summary>
        public int GetMultiply(GlobalAttrRequire require, int need, int limit, Func<GlobalAttrRequire, int> callback = null)
        {
            if (callback == null || need <= 0)
            {
                return 0;
            }
            return Math.Min(callback(require) / need, limit);
        }
    }
}
