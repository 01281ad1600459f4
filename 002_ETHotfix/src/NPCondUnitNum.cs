/*
 * Condition that counts units on one side of the battle, either by category or in total, and
 * compares the count with Num.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    // 单位数量
    [Serializable, NodeMenuLabel("单位数量")]
    public class NPCondUnitNum : NPBaseCondition
    {
        // 单位类型
        [SerializeField, Popup(new int[] { 0, 51, 2, 1 }, new string[] { "无", "英雄", "英灵", "先锋" }), CustomLabel("类型")]
        public System.Int32 Type;

        // 是否自己阵营
        [SerializeField, CustomLabel("己方阵营")]
        public Boolean IsSelfCamp;

        // 目标值
        [SerializeField, CustomLabel("数量")]
        public Int32 Num;

        protected override bool GetShowSelf => false;
        public override bool IsArray => true;

        public override async ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            if (UnAvailable || RuntimeTree.SubUnit == null)
                return false;

            // When IsSelfCamp is set, the team lookups receive the owner's own IsEnemy value; when
            // it is clear, they receive its negation.
            bool isEnemy = IsSelfCamp == RuntimeTree.SubUnit.IsEnemy;
            int num = 0;
            //判断单位数量
            switch (Type)
            {
                case 2:
                    num = battleField.GetTeam(isEnemy)?.GetBattleGuardsCount() ?? 0;
                    break;
                case 1:
                    num = battleField.GetTeam(isEnemy)?.GetBattleLeadersCount() ?? 0;
                    break;
                case 51:
                    num = battleField.GetTeam(isEnemy)?.GetBattleHerosCount() ?? 0;
                    break;
                // Type 0 or any unlisted value counts all units of that side. A missing team gives
                // 0 for the category counts.
                default:
                    num = battleField.BattleInfo.GetAllNum(isEnemy);
                    break;
            }

            bool result = CheckIntValue(num, Num);
            return result;
        }
    }
}
