/*
 * Condition that ignores the targets and compares the Wave stored in the skill release data with
 * the configured Value, using the base integer comparison.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    // 判断波数
    [Serializable, NodeMenuLabel("判断波数")]
    public class NPCondWave : NPBaseCondition
    {
        // 目标值
        [SerializeField, CustomLabel("目标值")]
        public System.Int32 Value;

        public override bool IsArray => true;

        public override async ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            // 判断条件
            DData releaseData = battleField.SkillRelease.Get(releaseID);
            int wave = releaseData.QueryInt("Wave");
            return CheckIntValue(wave, Value);
        }
    }
}
