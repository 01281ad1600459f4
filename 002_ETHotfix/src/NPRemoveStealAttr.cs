/*
 * Undoes NPStealAttr by clearing the attribute group it wrote, using the same key. That key is
 * AttrKey when positive, otherwise one built from 100 and the skill's MainID. DoArray handles the
 * receiving side, and Execute handles each robbed target.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    [NodeMenuLabel("4_效果/移除窃取属性")]
    [Serializable]
    public class NPRemoveStealAttr : NPImpactData
    {
        [CustomLabel("属性记录ID")] public long AttrKey;
        [CustomLabel("是否缓存目标")] public bool CacheTargets;
        
        public async override ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            var runtimeTree = RuntimeTree;
            // With CacheTargets, the cached receivers go through base.DoArray first, and a false
            // result stops the node. Otherwise the caster's group is cleared and its AttrUp flag
            // is dropped.
            if (CacheTargets)
            {
                var cacheTargets = RuntimeTree.DData.Query<LongArray>("CacheTargets");
                if (cacheTargets != null && cacheTargets.Count > 0)
                {
                    var ret = await base.DoArray(battleField, releaseID, cacheTargets);
                    if (!ret) return false;
                }
            }
            else
            {
                var attrKey = AttrKey > 0 ? AttrKey : AttrType.BuildKey(100, RuntimeTree.SkillConfig.MainID);
                runtimeTree.SubUnit.BattleData?.Groups.Clear(attrKey);
                runtimeTree.SubUnit.UnitData?.SetEffectType(EffectType.AttrUp, false);
            }
            // The given targets are always processed afterwards, and each one loses its group and
            // its AttrDown flag.
            var error = await base.DoArray(battleField, releaseID, targets);
            return error;
        }

        public async override ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (target == null || target.UnitData == null) return true;
            var attrKey = AttrKey > 0 ? AttrKey : AttrType.BuildKey(100, RuntimeTree.SkillConfig.MainID);
            target.BattleData?.Groups.Clear(attrKey);
            target.UnitData.SetEffectType(EffectType.AttrDown, false);
            return true;
        }
    }
}
