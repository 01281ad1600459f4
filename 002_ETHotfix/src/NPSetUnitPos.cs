/*
 * Moves a target to a chosen spot: either the skill's stored Position, or the x of a battlefield
 * edge taken from the target's own limits. Type 1 uses the caster's side and Type 2 the opposite
 * side. The sides swap when the caster currently counts as an enemy.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    [NodeMenuLabel("4_效果/设置目标位置")]
    [Serializable]
    public class NPSetUnitPos : NPImpactData
    {
        [Popup(new int[] { 0, 1, 2 }, new string[] { "技能位置", "己方战场边缘", "敌方战场边缘" })][CustomLabel("类型")] public int Type;
        [CustomLabel("是否可以越过战场")] public bool IsCrossBattle;
        [CustomLabel("不立即刷新位置")] public bool NoRefreshPos;
        [CustomLabel("是否包含死亡")] public bool IsContainDie;
        [CustomLabel("是否释放者")] public bool IsSelf;

        protected override void OnInit()
        {
            IsSelfTarget = IsSelf;
        }

        public async override ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (UnAvailable) return false;
            if (target == null) return true;
            if (!IsContainDie && target.IsDie) return true;
            var runtimeTree = OwnerRuntimeTree as ETRuntimeTree;
            var position = target.Position;
            var leftLimit = target.LeftLimit;
            var rightLimit = target.RightLimit;
            switch (Type)
            {
                case 1:
                    if (runtimeTree.SubUnit.IsEnemyNow)
                    {
                        position.x = rightLimit;
                    }
                    else
                    {
                        position.x = leftLimit;
                    }
                    break;
                case 2:
                    if (runtimeTree.SubUnit.IsEnemyNow)
                    {
                        position.x = leftLimit;
                    }
                    else
                    {
                        position.x = rightLimit;
                    }
                    break;
                default: position = runtimeTree.DData.QueryFix3("Position");
                    break;
            }
            // Unless IsCrossBattle is set, x is clamped into the target's limits; with limits -10
            // and 10, a stored x of 15 becomes 10. Types 1 and 2 already sit on a limit, so only
            // the default case can change here.
            if (!IsCrossBattle)
            {
                if (position.x < leftLimit)
                {
                    position.x = leftLimit;
                }
                if (position.x > rightLimit)
                {
                    position.x = rightLimit;
                }
            }
            // NoRefreshPos passes the spot to RefreshBefore instead of assigning Position and
            // calling RefreshPos.
            if (NoRefreshPos)
            {
                target.RefreshBefore(position, null);
            }
            else
            {
                target.Position = position;
                target.RefreshPos();
            }
            return true;
        }
    }
}
