/*
 * Reads the draw prizes and weights of one pool (Group), both sorted by Id so the two lists line
 * up.
 */
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    /// <summary>
    /// 抽奖表按奖池（Group）取奖品和权重，两者按 Id 顺序一一对应。
    /// </summary>
    public abstract partial class ThemeDrawPropConfigCategory
    {
        public List<ThemeDrawPropConfig> GetConfigs(int pool)
        {
            return dict.Values.Where(c => c.Group == pool).OrderBy(c => c.Id).ToList();
        }

        public List<int> GetWeights(int pool)
        {
            // Built from GetConfigs, so weights[i] belongs to configs[i]. Ids 5 (weight 10) and 3
            // (weight 30) give weights [30, 10].
            return GetConfigs(pool).Select(c => c.Weight).ToList();
        }
    }
}
