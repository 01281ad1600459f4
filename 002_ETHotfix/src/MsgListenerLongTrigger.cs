/*
 * Releases the skill whenever a configured message carrying a unit id arrives for a unit of the
 * owner's camp. The event name comes from the MsgEvent setting; with none set, nothing is
 * subscribed and the skill never fires from here.
 */
using System;
using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// 消息监听触发器（处理ReleaseSkillOnMsg 和MsgListener两个触发器）
    /// </summary>
    public class MsgListenerLongTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
            string eventID = data.Other.QueryString("MsgEvent");//事件ID
            if (string.IsNullOrEmpty(eventID))
            {
                return;
            }
            bool exceptSelf = data.Other.QueryBoolean("ExceptSelf");
            // Shared by the handler. A skill with negative CoolTime fires at most once per Init:
            // count goes from 1 to 0 on the first release and blocks every later one.
            int count = 1;
            data.Subscribe<long>(eventID, (id) =>
            {
                SubUnit unit = data.BattleField.GetUnit(id, true);
                if (unit == null)
                {
                    return;
                }
                //不是自己阵营的 过滤掉
                if (unit.BattleCamp != data.BattleCamp) return;
                if (!BaseTrigger(data, true)) return;
                if (exceptSelf)//排除自己
                {
                    // ExceptSelf drops the owner, its master, units the owner controls, and units
                    // sharing its positive master.
                    if (id == data.UnitIID || id == data.Unit.MasterID) return;
                    if (unit.MasterID == data.UnitIID || (unit.MasterID > 0 && unit.MasterID == data.Unit.MasterID))
                    {
                        return;
                    }
                }
                if (data.CoolTime < 0)
                {
                    if (count <= 0) return;//次数触发了则不再触发了
                    count--;
                }
                data.ReleaseSkill();
            }, true);

        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }

}
