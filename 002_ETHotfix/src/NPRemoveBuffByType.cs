/*
 * Removes buffs from a target by category. Each BuffTypeData entry holds a type that is picked
 * from a popup or typed in. Execute looks up each type in BattleValueComponent.SpecialBuffs.
 * Listed types remove every buff id in their list; other types are cast to BuffType and removed by
 * type.
 */
using System;
using System.Collections.Generic;
using NPBehave;

namespace ETHotfix
{
    [Serializable]
    public class BuffTypeData
    {
        [CustomLabel("Buff类型")] public int BuffType;
        [Popup(nameof(GetBuffSelectTypes), true)]
        [ChangeTrigger(nameof(OnTypeSelected))]
        [CustomLabel("可选类型")]
        public int SelectType;
        public PopupValues<int> GetBuffSelectTypes => BehaviourHelper.BuffTypes;

        /// <summary>
        /// Copies the popup choice into BuffType only when the choice changes, so a hand-typed
        /// BuffType stays until a new choice is made.
        /// </summary>
        private void OnTypeSelected(int from, int to)
        {
            if (from == to) return;
            BuffType = SelectType;
        }
    }

    [Serializable]
    public class RemoveBuffTypeList : SerializedFieldList<BuffTypeData>
    {
    }
    
    [NodeMenuLabel("4_效果/按类型移除增益")]
    [Serializable]
    public class NPRemoveBuffByType : NPImpactData
    {
        [CustomLabel("是否释放者")] public bool IsSelf;
        [SerializeFieldList(EmptyLabel = "无", CustomLabel = "Buff类型")]
        public RemoveBuffTypeList DataList = new RemoveBuffTypeList();

        protected override void OnInit()
        {
            IsSelfTarget = IsSelf;
        }

        public async override ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            // A target without a BuffComponent is skipped with true before the loop runs.
            if (target == null || target.IsDie || target.BuffComponent == null) return true;
            if (UnAvailable) return false;
            // An empty list removes nothing and the node still returns true.
            var datas = DataList.List;
            for (int i = 0; i < datas.Count; i++)
            {
                var data = datas[i];
                int buffType = data.BuffType;
                if (SingleComponent<BattleValueComponent>.Instance.SpecialBuffs.ContainsKey(buffType))
                {
                    var buffIds = SingleComponent<BattleValueComponent>.Instance.SpecialBuffs[buffType];
                    foreach (var buffId in buffIds)
                    {
                        target.BuffComponent?.RemoveBuff(buffId);
                    }
                }
                else
                {
                    var removeBuyType = (BuffType) buffType;
                    target.BuffComponent?.RemoveBuffByType(removeBuyType);
                }
            }
            await ETTask.CompletedTask;
            return true;
        }
    }
}
