/*
 * Raises the hero bless level for message 1217 by spending item 1100 one for one, then refreshes
 * bless attributes and queues a GAIN_HEROBLESS upload.
 */
using ETModel;
using System;

namespace ETHotfix
{
    /// <summary>
    /// 英雄祝福
    /// </summary>
    public class CMD_HERO_BLESS : RoleCommand
    {
        public override ushort GetMsgID() { return 1217; }

        public async override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            int num = args.QueryInt("num", 0);
            if (num <= 0) return ResponseUtil.CommonError("");

            // Caps the gain so BlessLevel does not pass 1500. For example, at level 1495 a request
            // for 10 becomes 5, and at 1500 it becomes 0 and fails.
            num= Math.Min(1500 - role.Profile.BlessLevel, num);
            if (num <= 0)
                return ResponseUtil.CommonError("Unit_Max_Bless_Level");

            //检查
            string errormsg = role.CheckCostX(1100, num);
            if (errormsg != null) return ResponseUtil.CommonError(errormsg);

            //扣除
            role.CostItem(1100, num, "英雄祝福");

            //增加
            role.Profile.BlessLevel += num;

            //刷新属性
            role.CultivateData.RefreshBlessAttr();
            role.AddExtraMessage((int)PlayerMessageType.ALL, MSG_DATA_UPLOAD.GAIN_HEROBLESS);
            return ResponseUtil.Success;
        }
    }
}
