/*
 * Configures a battle tip (type, text, optional unit name, duration and a clear flag). When run on
 * the non-logic side, it starts its presentation for the target array without awaiting it, and
 * then reports success at once.
 */
using ETModel;
using NPBehave;
using System;

namespace ETHotfix
{
    // 战斗提示
    [Serializable, NodeMenuLabel("0_表现/战斗提示")]
    public class NPBattleTip : NPImpactData
    {
        // 类型
        [SerializeField, Popup(new System.String[] { "CommonTip", "BossMainSkill" }, new System.String[] { "通用", "主技能冷却" }), CustomLabel("类型")]
        public System.String Type;

        // 提示
        [SerializeField, CustomLabel("提示")]
        public System.String Tip;

        // 带单位名
        [SerializeField, CustomLabel("带单位名")]
        public System.Boolean WithName;

        // 时长
        [SerializeField, CustomLabel("时长")]
        public System.Single Time;

        [SerializeField, CustomLabel("是否清除")]
        public System.Boolean IsClear;

        public override bool IsArray => true;

        /// <summary>
        /// On the logic side nothing is started. Both sides return true in the same call, so the
        /// tree never waits on the tip.
        /// </summary>
        public override async ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            if (!battleField.IsLogic)
            {
                DoSub(battleField, D_ExecuteArray(battleField, releaseID, targets), ReleaseId).Coroutine();
            }
            await ETTask.CompletedTask;
            return true;
        }
    }

}
