/*
 * Removes a percentage of the shield a target still has and records the removed amount as damage
 * from the skill's caster. At 100 or more, every shield is cleared; below that, the percent
 * becomes a fraction, and the shield store reduces by it and reports how much it destroyed.
 */
using ETModel;
using NPBehave;

namespace ETHotfix
{
    /// <summary>
    /// 按当前护盾剩余百分比扣除护盾
    /// </summary>
    [System.Serializable]
    [NodeMenuLabel("4_效果/扣除护盾")]
    public class NPCostShield : NPImpactData
    {
        [CustomLabel("是否释放者")]
        public bool IsSelf = false;

        /// <summary>
        /// 扣除当前护盾剩余量的百分比（0~100）
        /// </summary>
        [CustomLabel("扣除百分比%")]
        public float Percent;

        protected override void OnInit()
        {
            this.IsSelfTarget = this.IsSelf;
        }

        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (this.UnAvailable) return false;
            // A percent of 0 or less does nothing but still succeeds.
            if (this.Percent <= 0) return true;
            if (target == null || target.IsDie || target.UnitData?.Shield == null) return true;

            int totalRemain = target.UnitData.Shield.TotalRemainShield;
            if (totalRemain <= 0) return true;

            DData releaseData = battleField.SkillRelease.Get(releaseID);
            SkillData skillData = releaseData?.Query<SkillData>(DataKey.SkillData);

            int destroyed;
            if (this.Percent >= 100f)
            {
                target.UnitData.Shield.ClearShields(target);
                destroyed = totalRemain;
            }
            else
            {
                // Example: a Percent of 25 becomes 0.25 of the remaining shield.
                Fix64 pct = Fix64.New(this.Percent) / Fix64.hundred;
                destroyed = target.UnitData.Shield.DirectReduceShieldsByPercent(pct, target);
            }

            // 有效摧毁量才计入 DamageCount 统计
            if (destroyed > 0)
            {
                // Nothing is counted when the caster is unknown or when the caster removed its own
                // shield.
                if (skillData?.Unit != null && target != skillData.Unit)
                    target.DamageCount(skillData.Unit, destroyed, 0, skillData.GetSkillKind());
            }

            return true;
        }
    }
}
