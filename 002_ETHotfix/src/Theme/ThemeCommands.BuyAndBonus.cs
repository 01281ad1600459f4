/*
 * Routes client commands 15015 and 15016 to the ThemeComponent singleton's buy and bonus methods.
 * Role and args pass unchanged, and that method's task is returned without being awaited; nothing
 * here reads args.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 客户端命令 15015：ThemeComponentSystem.CMD_THEME_BUY。
    /// </summary>
    public class CMD_THEME_BUY : RoleCommand
    {
        public override ushort GetMsgID() { return 15015; }

        /// <summary>
        /// The method is not async, so no state machine is added.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_BUY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15016：ThemeComponentSystem.CMD_THEME_BONUS。
    /// </summary>
    public class CMD_THEME_BONUS : RoleCommand
    {
        public override ushort GetMsgID() { return 15016; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_BONUS(role, args);
        }
    }
}
