/*
 * Turns a unit to face another by setting its horizontal flip from the two units' x positions. One
 * unit comes from the tree's stored target or the first array entry; the other is the unit that
 * owns the runtime tree.
 */
using ETModel;
using NPBehave;
using System;

namespace ETHotfix
{
    // 校正方向
    [Serializable, NodeMenuLabel("0_表现/校正方向")]
    public class NPCheckDirect : NPImpactData
    {
        [SerializeField, CustomLabel("是否反向")]
        public Boolean IsReverse;

        /// <summary>
        /// Outside array mode, when the tree data flags ImpactTarget, the stored Target id wins.
        /// Otherwise only targets[0] is used, and an empty array succeeds without turning anyone.
        /// </summary>
        public override async ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            ETRuntimeTree runtimeTree = OwnerRuntimeTree as ETRuntimeTree;
            if (!IsArray && runtimeTree.DData.QueryBoolean("ImpactTarget"))
            {
                long targetId = runtimeTree.DData.QueryLong("Target");
                bool ret = await DoTarget(battleField, releaseID, battleField.GetUnit(targetId));
                return ret;
            }

            if (targets == null || targets.Length <= 0)
                return true;

            bool result = await DoTarget(battleField, releaseID, battleField.GetUnit(targets[0]));
            if (!result)
                return false;
            return true;
        }

        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (target == null)
                return true;
            ETRuntimeTree runtimeTree = OwnerRuntimeTree as ETRuntimeTree;
            SubUnit left, right;
            if (IsReverse)
            {
                left = target;
                right = runtimeTree.SubUnit;
            }
            else
            {
                left = runtimeTree.SubUnit;
                right = target;
            }
            // Flips left when right stands at a smaller x; for example, left at 5 and right at 2
            // gives true. IsReverse makes the target turn toward the owner.
            left.SetFlipX(right.Position.x < left.Position.x);
            return true;
        }
    }
}
