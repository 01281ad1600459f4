/*
 * Presentation node for a battle focus. When a skill release reaches it, the non-logic side starts
 * the focus display for the whole target array, but only on the first wave, attack and invoke.
 * Both sides then wait one frame before reporting success. The node also lists the effect names it
 * and its skin variants can reference.
 */
using ETModel;
using NPBehave;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    // 战斗聚焦
    [Serializable, NodeMenuLabel("0_表现/战斗聚焦")]
    public class NPBattleFocus : NPImpactData
    {
        [SerializeField, SerializeFieldList(EmptyLabel = "无", CustomLabel = "皮肤支持")]
        public StringList Skins = new StringList();

        // 音效ID
        [SerializeField, CustomLabel("音效ID")]
        public int AudioID;

        // 聚焦类型
        [SerializeField, Popup(new int[] { 0, 5 }, new String[] { "无", "刻印" }), CustomLabel("类型")]
        public int FocusType;

        // 位置类型
        [SerializeField, Popup(new int[] { 0, 7, 1, 2, 31, 23 }, new System.String[] { "当前目标", "自己", "堡垒", "敌方堡垒", "技能位置", "缓存目标" }), CustomLabel("位置类型")]
        public System.Int32 PosType;

        // 聚焦特效
        [SerializeField, CustomLabel("特效")]
        public String Effect;

        [SerializeField, CustomLabel("单位特效")]
        public String UnitEffect;

        [SerializeField, CustomLabel("是否需要目标存活")]
        public Boolean TargetLive;

        public override bool IsArray => true;

        /// <summary>
        /// A repeated pass returns at once, without starting the display or waiting the frame.
        /// Otherwise the display task is started without being awaited, and the one-frame wait runs
        /// on logic and non-logic sides alike.
        /// </summary>
        public override async ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            if (CheckNoFirst(battleField, releaseID))
                return true;

            if (!battleField.IsLogic)
            {
                DoSub(battleField, D_ExecuteArray(battleField, releaseID, targets), ReleaseId).Coroutine();
            }
            await battleField.FrameTimer.WaitAsync(1);
            return true;
        }

        /// <summary>
        /// Returns true, meaning skip, when any of Wave, AtkIndex or InvokeIndex in the release
        /// data, or InvokeIndex in the runtime tree data, is above 1. For example, Wave 2 with all
        /// indices at 1 skips. An unavailable node returns false without reading release data.
        /// </summary>
        private bool CheckNoFirst(BaseBattleField battleField, long releaseID)
        {
            if (UnAvailable)
                return false;
            DData releaseData = battleField.SkillRelease.Get(releaseID);
            int wave = releaseData.QueryInt("Wave");
            if (wave > 1)
                return true;
            int atk_index = releaseData.QueryInt("AtkIndex");
            if (atk_index > 1)
                return true;
            int invoke_index = releaseData.QueryInt("InvokeIndex");
            if (invoke_index > 1)
                return true;
            int invokeIndex = RuntimeTree.DData.QueryInt("InvokeIndex");
            if (invokeIndex > 1)
                return true;
            return false;
        }

        /// <summary>
        /// Both effect names are always added. Skin-prefixed copies are added only when at least
        /// one name is non-empty, and only for the non-empty ones; for example, skin S with Effect
        /// "f" adds Sf.
        /// </summary>
        public override List<string> GetAllModels()
        {
            List<string> models = new List<string>();
            models.Add(this.Effect);
            models.Add(UnitEffect);

            if (!string.IsNullOrEmpty(Effect) || !string.IsNullOrEmpty(UnitEffect))
            {
                if (Skins != null && Skins.Count > 0)
                {
                    for (int i = 0; i < Skins.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(this.Effect))
                            models.Add(Skins[i] + this.Effect);
                        if (!string.IsNullOrEmpty(UnitEffect))
                            models.Add(Skins[i] + UnitEffect);
                    }
                }
            }
            return models;
        }

        public override List<string> GetSkins() => this.Skins.List;
    }

}
