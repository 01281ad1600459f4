/*
 * Maps client message 15156 to ThemeComponent.Theme_RallyRush, passing the role and arguments
 * through and returning the component's task unchanged.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 客户端命令 15156：ThemeComponentSystem.Theme_RallyRush。
    /// </summary>
    public class CMD_RALLY_RUSH_EASY : RoleCommand
    {
        public override ushort GetMsgID() { return 15156; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.Theme_RallyRush(role, args);
        }
    }
}
