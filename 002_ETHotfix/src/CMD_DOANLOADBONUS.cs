/*
 * Grants a one-time reward of 1000 diamonds and refuses with Activity_Bonused once the
 * DOWNLOAD_BONUS_GIVE record exists.
 */
using ETModel;

namespace ETHotfix
{
    public class CMD_DOANLOADBONUS : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 1099;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            if (player.HasRecord(RecordId.DOWNLOAD_BONUS_GIVE))
            {
                return ResponseUtil.CommonError("Activity_Bonused");
            }

            player.GiveBonus(ItemId.Diamond, 1000, "下载奖励");
            // Setting the record after the grant marks the reward as claimed.
            player.SetRecord(RecordId.DOWNLOAD_BONUS_GIVE, true);

            return ResponseUtil.Success;
        }
    }
}
