/*
 * Answers message 1215 by asking the role to recover expired appellations, and returns success
 * whatever TryRecoveryAppellation does.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 回收已失效的称号
    /// </summary>
    public class CMD_RECOVERY_APPELLATION : RoleCommand
    {
        public override ushort GetMsgID() { return 1215; }
        public async override ETTask<DData> ProcessCommand(Player player, DData args)
        {
            player.Role.TryRecoveryAppellation();
            return ResponseUtil.Success;
        }
    }
}
