/*
 * Checks one presentation rule array. A null array passes; any null or empty entry fails and names
 * itself in error.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 英雄训练（战术试炼）的表现规则表（SelfRules/EnemyRules）的检查：没有规则可以，有时每条都要有内容。
    /// </summary>
    public static class HeroDrillPresentationRules
    {
        public static bool Validate(DData[] rules, string name, out string error)
        {
            error = null;
            if (rules == null)
                return true;
            for (int i = 0; i < rules.Length; ++i)
            {
                // With name "SelfRules" and rules[1] empty, error becomes "SelfRules[1] 为空" and
                // the later entries are not checked.
                if (rules[i] == null || rules[i].Count == 0)
                {
                    error = $"{name}[{i}] 为空";
                    return false;
                }
            }
            return true;
        }
    }
}
