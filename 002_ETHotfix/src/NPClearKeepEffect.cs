/*
 * Presentation-only node for clearing effects by id. On the non-logic side it starts its array
 * execution without awaiting it, and on either side it returns true immediately.
 */
using ETModel;
using NPBehave;
using System;

namespace ETHotfix
{
    // 清除特效（指定ID）
    [Serializable, NodeMenuLabel("0_表现/清除特效（指定ID）")]
    public class NPClearKeepEffect : NPImpactData
    {
        public override bool IsArray => true;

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
