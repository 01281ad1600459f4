/*
 * Answers message 1210 by passing the shared NameComponent to NameComponentSystem and returning
 * its random-name response; the player and arguments are not used.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 获取随机名字
    /// </summary>
    public class CMD_GET_RANDOM_NAME : RoleCommand
    {
        public override ushort GetMsgID() { return 1210; }


        public override ETTask<DData> ProcessCommand(Player player, DData args)
        {
            var response = NameComponentSystem.CMD_GET_RANDOM_NAME(SingleComponent<NameComponent>.Instance);
            return response;
        }
    }
}
