/*
 * Activates an appellation for message 1214 by switching its entry to the TEMP type, after which
 * appellation bonus attributes are recomputed and a system appellation update is queued for the
 * client.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 激活称号(公会勋阶/公会技能)
    /// </summary>
    public class CMD_ACTIVE_APPELLATION : RoleCommand
    {
        public override ushort GetMsgID() { return 1214; }
        public async override ETTask<DData> ProcessCommand(Player player, DData args)
        {
            int id = args.QueryInt("id", 0);
            if (FigureItemConfigCategory.Instance.Get(id) == null)
            {
                return ResponseUtil.CommonError("");
            }

            AppellationEns ens = player.Appellation.GetEns(id);
            // Rejects a missing entry, one that is already TEMP (so a repeated request fails), or
            // one whose CanAdditive check fails.
            if (ens == null || ens.Type == AppellationType.TEMP || !ens.CanAdditive()) return ResponseUtil.CommonError("");//不能添加

            ens.Type = AppellationType.TEMP;
            player.Role.CultivateData.RefreshAppellationAddtionAttr();
            player.AddExtraMessage((int)PlayerMessageType.ALL, MSG_DATA_UPLOAD.SYSTEM_APPELLATION);
            return ResponseUtil.Success;
        }
    }
}
