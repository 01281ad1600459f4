/*
 * Moves a target unit along a charge described by a MoveData, possibly after a start delay, and
 * puts the unit back to idle when the move ends. Execute puts the unit in a run state with the
 * charge animation and hands the movement to SkillHelper.DoMoveTask. While the move runs, a battle
 * update action calls SkillHelper.MoveUpdateAction with a pooled dictionary. The buff lists set up
 * in OnInit are walked again by GetAllModels and GetSkins to list the resources the node needs.
 */
using System;
using System.Collections.Generic;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    /// <summary>
    /// 冲锋
    /// </summary>
    [System.Serializable]
    [NodeMenuLabel("4_效果/冲锋")]
    public class NPCharge : NPImpactData
    {
        /// <summary>
        /// 数据
        /// </summary>
        [CustomLabel("数据")]
        public MoveData Data = new MoveData();

        /// <summary>
        /// 是否释放者
        /// </summary>
        [CustomLabel("是否释放者")]
        public bool IsSelf = false;

        [SerializeReference()]
        [Reference]
        public NPGetSkillTarget SelectData = new NPGetSkillTarget();

        private Action m_ChargeDoneAction;

        /// <summary>
        /// Each entry of both the outgoing and the return buff lists gets its id set up against
        /// this runtime tree before any charge runs.
        /// </summary>
        protected override void OnInit()
        {
            this.IsSelfTarget = this.IsSelf;

            var buffList = Data.BuffList?.List;
            if (buffList != null)
            {
                for (int i = 0; i < buffList.Count; i++)
                {
                    var singleBuffData = buffList[i];
                    SingleComponent<SkillHelper>.Instance.InitBuffId(this.RuntimeTree, singleBuffData);
                }
            }
            buffList = Data.BackBuffList?.List;
            if (buffList != null)
            {
                for (int i = 0; i < buffList.Count; i++)
                {
                    var singleBuffData = buffList[i];
                    SingleComponent<SkillHelper>.Instance.InitBuffId(this.RuntimeTree, singleBuffData);
                }
            }
        }

        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (this.UnAvailable) return false;
            if (target == null || target.IsDie) return true;

            var runtimeTree = this.OwnerRuntimeTree as ETRuntimeTree;
            DData releaseData = battleField.SkillRelease.Get(releaseID);
            // Custom AI is switched on here and switched off again on both paths that restore the
            // unit: after a failed delay and after the move.
            target.RefreshCustomeAI(true);
            // A target other than the tree's own unit is turned to face the same way as that unit.
            if (runtimeTree.SubUnit != target) target.SetFlipX(runtimeTree.SubUnit.FlipX);
            if (!string.IsNullOrEmpty(Data.AnimName))
            {
                target.BattleData.SetOther(DataKey.Motion_Move, Data.AnimName);
            }
            target.SetUnitState(UnitState.Run);

            if (Data.DelayTime > 0)
            {
                // The delay is converted with FixHelper.MicroSec before waiting; a failed wait
                // undoes the animation, state and AI changes on a live target and returns false.
                bool frameResult = await runtimeTree.BattleField.FrameTimer.WaitAsync(FixHelper.MicroSec(Data.DelayTime));
                if (!frameResult)
                {
                    if (!target.IsDie)
                    {
                        if (!string.IsNullOrEmpty(Data.AnimName))
                        {
                            target.BattleData.SetOther(DataKey.Motion_Move, string.Empty);
                        }
                        target.SetUnitState(UnitState.Idle);
                        target.RefreshCustomeAI(false);
                    }
                    return false;
                }
                if (this.UnAvailable) return false;
            }
            // An Area of 0 is replaced by the horizontal gap between the stored tree position and
            // the target, e.g. x 3 and 7.5 give 4.5. It is put back to 0 after the move, so each
            // target is measured again.
            bool measure = Data.Area == 0;
            if (measure)
            {
                var selfPos = runtimeTree.DData.QueryFix3(DataKey.Position);
                Data.Area = Fix64.Abs(selfPos.x - target.Position.x).flt_value;
            }

            // Both stored move positions start at the target's position before the first update
            // runs.
            runtimeTree.DData.Set("Charge_LastMovePos", target.Position);
            runtimeTree.DData.Set("Charge_MovePos", target.Position);
            // The pooled dictionary is shared by every update call of this charge and is emptied
            // by the callback given to DoMoveTask.
            var updateDict = Pools.GetDict<long, Fix64>();

            Action<SubUnit> onUpdate = (a) =>
            {
                SingleComponent<SkillHelper>.Instance.MoveUpdateAction(runtimeTree, Data, a, SelectData, updateDict);
            };
            // A fresh id from the battle field's generator keys the update action, so the same id
            // can unregister it afterwards.
            long actionId = battleField.IDGenerater.Get();
            battleField.MsgManager.Publish("AddBattleUpdateAction", actionId, onUpdate);

            await SingleComponent<SkillHelper>.Instance.DoMoveTask(runtimeTree, Data, () => { updateDict.Clear(); }, target);
            if (measure) Data.Area = 0;

            m_ChargeDoneAction?.Invoke();
            m_ChargeDoneAction = null;

            // The update action is removed before the dictionary goes back to the pool, because
            // the callback still holds that dictionary.
            battleField.MsgManager.Publish("RemoveBattleUpdateAction", actionId);
            Pools.Release(updateDict);

            if (!target.IsDie)
            {
                if (!string.IsNullOrEmpty(Data.AnimName))
                {
                    target.BattleData.SetOther(DataKey.Motion_Move, string.Empty);
                }
                target.SetUnitState(UnitState.Idle);
                target.RefreshCustomeAI(false);
            }
            return true;
        }

        public override List<string> GetAllModels()
        {
            List<string> list = new List<string>();
            // Effect and HitEffect are listed as they are, then each skin name is put in front of
            // every non-empty effect name, followed by the models of both buff lists.
            if (this.Data != null)
            {
                list.Add(this.Data.Effect);
                list.Add(this.Data.HitEffect);
                if (this.Data.Skins != null && this.Data.Skins.Count > 0)
                {
                    for (int i = 0; i < this.Data.Skins.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(this.Data.Effect))
                        {
                            list.Add(this.Data.Skins[i] + this.Data.Effect);
                        }
                        if (!string.IsNullOrEmpty(this.Data.HitEffect))
                        {
                            list.Add(this.Data.Skins[i] + this.Data.HitEffect);
                        }
                    }
                }
                if (Data.BuffList != null)
                {
                    foreach (var item in Data.BuffList)
                    {
                        list.AddRange(item.GetAllModels());
                    }
                }
                if (Data.BackBuffList != null)
                {
                    foreach (var item in Data.BackBuffList)
                    {
                        list.AddRange(item.GetAllModels());
                    }
                }
            }
            return list;
        }

        public override List<string> GetSkins()
        {
            // Gathers the charge's own skins and the skins reported by each buff in both lists.
            List<string> list = new List<string>();
            if (Data?.Skins != null)
            {
                list.AddRange(Data.Skins);
            }
            if (Data?.BuffList != null)
            {
                foreach (var item in Data.BuffList)
                {
                    list.AddRange(item.GetSkins());
                }
            }
            if (Data?.BackBuffList != null)
            {
                foreach (var item in Data.BackBuffList)
                {
                    list.AddRange(item.GetSkins());
                }
            }
            return list;
        }
    }
}
