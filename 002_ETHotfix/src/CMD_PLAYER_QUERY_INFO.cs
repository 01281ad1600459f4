/*
 * Answers message 1201 by passing the role and arguments to PlayerComponentSystem on the shared
 * PlayerComponent and returning its basic info response.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 查看基础信息
    /// </summary>
    public class CMD_PLAYER_QUERY_INFO : RoleCommand
    {
        public override ushort GetMsgID() { return 1201; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return PlayerComponentSystem.CMD_PLAYER_QUERY_INFO(SingleComponent<PlayerComponent>.Instance, role, args);
        }
    }
}
