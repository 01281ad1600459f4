/*
 * Condition that compares a team-wide hit point figure of the target's team against the same
 * figure for that target's enemy team. The comparison rule is taken from the base condition.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    // 队伍属性表
    [Serializable, NodeMenuLabel("队伍属性")]
    public class NPCondTeamAttr : NPBaseCondition
    {
        // 属性类型
        [SerializeField, Popup(new int[] { 1, 2 }, new string[] { "当前血量", "最大血量" }), CustomLabel("属性类型")]
        public int TeamAttrType = 1;

        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (target == null)
                return false;

            // 获取比较值
            long targetAttrValue = GetTeamAttrValue(target.TeamData);
            long releaseAttrValue = GetTeamAttrValue(target.EnemyTeamData);
            // 判断条件对比
            return CheckLongValue(targetAttrValue, releaseAttrValue);
        }

        /// <summary>
        /// A missing team counts as 0. TeamAttrType 2 picks max HP, while 1 or any unknown value
        /// falls back to current HP.
        /// </summary>
        private long GetTeamAttrValue(TeamData teamData)
        {
            if (teamData == null)
                return 0;

            var (curHp, maxHp) = teamData.GetHp();
            switch (TeamAttrType)
            {
                case 1:
                    return curHp;
                case 2:
                    return maxHp;
                default:
                    return curHp;
            }
        }
    }
}
