/*
 * Forces units to attack a chosen enemy for a time, through the field's FightComponent. Execute
 * normally makes the target attack the tree's caster; with IsReverse, the caster attacks the
 * target instead. DoArray calls the base handling and then waits TauntTime, failing if that wait
 * returns false.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    [NodeMenuLabel("4_效果/嘲讽单位")]
    [Serializable]
    public class NPTaunt : NPImpactData
    {
        [CustomLabel("是否嘲讽")] public bool IsTaunt = true; 
        [CustomLabel("嘲讽时长")] public float TauntTime;
        [CustomLabel("反向嘲讽")] public bool IsReverse;
        
        public async override ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            await base.DoArray(battleField, releaseID, targets);
            // No wait happens when TauntTime is zero or the node has become unavailable.
            if (TauntTime > 0 && !UnAvailable)
            {
                bool ret = await battleField.FrameTimer.WaitAsync(FixHelper.MicroSec(TauntTime));
                if (!ret) return false;
            }
            return true;
        }

        public async override ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            var runtimeTree = OwnerRuntimeTree as ETRuntimeTree;
            if (target == null || target.IsDie) return true;
            SubUnit unit;
            SubUnit enemy;
            if (IsReverse)
            {
                unit = runtimeTree.SubUnit;
                enemy = target;
            }
            else
            {
                unit = target;
                enemy = runtimeTree.SubUnit;
            }
            if (battleField.FightComponent == null) return true;
            if (IsTaunt)
            {
                battleField.FightComponent.ForceUpdateUnitEnemy(unit, enemy.Id, true);
            }
            else if (battleField.FightComponent.GetUnitForceTarget(unit) == enemy.Id)
            {
                battleField.FightComponent.ForceUpdateUnitEnemy(unit, 0);
            }

            return true;
        }
    }
}
