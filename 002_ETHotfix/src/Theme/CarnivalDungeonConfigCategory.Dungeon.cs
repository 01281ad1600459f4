/*
 * Looks up carnival dungeon rows by difficulty group with LINQ over the loaded table on every
 * call; nothing is cached. GetGroup copies one group's target rows into a new holder sorted by
 * Damage. GetNextDegree finds the highest damage threshold reached, and the level category returns
 * a group's level row.
 */
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    /// <summary>
    /// 嘉年华副本的一档难度（Group）的全部目标行。
    /// </summary>
    public class CarnivalDungeonGroupConfig
    {
        public readonly List<CarnivalDungeonConfig> Configs = new List<CarnivalDungeonConfig>();
    }

    public abstract partial class CarnivalDungeonConfigCategory
    {
        /// <summary>
        /// 难度 group 的目标行（按伤害从低到高）；没有时为空组。
        /// </summary>
        public CarnivalDungeonGroupConfig GetGroup(int group)
        {
            CarnivalDungeonGroupConfig config = new CarnivalDungeonGroupConfig();
            // OfType skips entries of other types in dict. A new holder on each call means callers
            // never share a list.
            config.Configs.AddRange(dict.Values.OfType<CarnivalDungeonConfig>().Where(c => c.Group == group).OrderBy(c => c.Damage));
            return config;
        }

        /// <summary>
        /// 伤害 damage 达到的最高一行的 AddDegree（下次难度增加的档数）；一行都没达到为 0。
        /// </summary>
        public int GetNextDegree(long damage)
        {
            // The search covers every group, not one. With rows at 100 and 300, damage 250 picks
            // the 100 row, and damage 50 reaches none, giving 0.
            CarnivalDungeonConfig reached = dict.Values.OfType<CarnivalDungeonConfig>().Where(c => c.Damage <= damage).OrderBy(c => c.Damage).LastOrDefault();
            return reached?.AddDegree ?? 0;
        }
    }

    public abstract partial class CarnivalDungeonLevelConfigCategory
    {
        /// <summary>
        /// 难度 group 的关卡行；没有为 null。
        /// </summary>
        public CarnivalDungeonLevelConfig GetGroup(int group)
        {
            // When several rows share a group, only the first in dict order is returned.
            return dict.Values.FirstOrDefault(c => c.Group == group);
        }
    }
}
