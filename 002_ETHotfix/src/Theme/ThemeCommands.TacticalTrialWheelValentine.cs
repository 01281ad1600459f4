/*
 * Fourteen handlers route client messages 15110 to 15123 to ThemeComponent methods for the
 * tactical trial, the theme wheel and the valentine question requests. Each GetMsgID pins one
 * number, and each ProcessCommand forwards the role and argument bag unchanged to the shared
 * singleton. Eight of the nine tactical trial methods called here return a DData synchronously, so
 * their handlers wrap the value with ETTask.FromResult. The tutorial result call and the wheel and
 * valentine calls already return an ETTask and are passed back directly.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 客户端命令 15110：ThemeComponentSystem.CMD_TACTICAL_TRIAL_FORMATION。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_FORMATION : RoleCommand
    {
        /// <summary>
        /// 15110 directly follows the 15109 of the rally match model handler, so message IDs 15091
        /// to 15123 run without a gap across these files.
        /// </summary>
        public override ushort GetMsgID() { return 15110; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Because of FromResult, the component work runs synchronously inside this call; if
            // the component method starts returning a task, this wrapper has to go for the types
            // to match.
            return ETTask<DData>.FromResult(SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_FORMATION(role, args));
        }
    }

    /// <summary>
    /// 客户端命令 15111：ThemeComponentSystem.CMD_TACTICAL_TRIAL_ATTACK_SLOT。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_ATTACK_SLOT : RoleCommand
    {
        public override ushort GetMsgID() { return 15111; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // This uses the same synchronous pattern as formation: the DData is produced before
            // returning, and an exception from the component is thrown from here rather than
            // stored in a task.
            return ETTask<DData>.FromResult(SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_ATTACK_SLOT(role, args));
        }
    }

    /// <summary>
    /// 客户端命令 15112：ThemeComponentSystem.CMD_TACTICAL_TRIAL_LINK。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_LINK : RoleCommand
    {
        public override ushort GetMsgID() { return 15112; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return ETTask<DData>.FromResult(SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_LINK(role, args));
        }
    }

    /// <summary>
    /// 客户端命令 15113：ThemeComponentSystem.CMD_TACTICAL_TRIAL_READ。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_READ : RoleCommand
    {
        public override ushort GetMsgID() { return 15113; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Read and own both take the role and the whole argument bag; nothing is extracted
            // from args before the call.
            return ETTask<DData>.FromResult(SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_READ(role, args));
        }
    }

    /// <summary>
    /// 客户端命令 15114：ThemeComponentSystem.CMD_TACTICAL_TRIAL_OWN。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_OWN : RoleCommand
    {
        public override ushort GetMsgID() { return 15114; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return ETTask<DData>.FromResult(SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_OWN(role, args));
        }
    }

    /// <summary>
    /// 客户端命令 15115：ThemeComponentSystem.CMD_TACTICAL_TRIAL_BUY。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_BUY : RoleCommand
    {
        public override ushort GetMsgID() { return 15115; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return ETTask<DData>.FromResult(SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_BUY(role, args));
        }
    }

    /// <summary>
    /// 客户端命令 15116：ThemeComponentSystem.CMD_TACTICAL_TRIAL_TUTORIAL_BATTLE。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_TUTORIAL_BATTLE : RoleCommand
    {
        public override ushort GetMsgID() { return 15116; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Tutorial battle, result and cancel are three separate messages, and these handlers
            // enforce no order among them.
            return ETTask<DData>.FromResult(SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_TUTORIAL_BATTLE(role, args));
        }
    }

    /// <summary>
    /// 客户端命令 15117：ThemeComponentSystem.CMD_TACTICAL_TRIAL_TUTORIAL_RESULT。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_TUTORIAL_RESULT : RoleCommand
    {
        public override ushort GetMsgID() { return 15117; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Unlike the other tactical trial calls here, the tutorial result method already
            // returns an ETTask, so it is returned directly without FromResult.
            return SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_TUTORIAL_RESULT(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15118：ThemeComponentSystem.CMD_TACTICAL_TRIAL_TUTORIAL_CANCEL。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_TUTORIAL_CANCEL : RoleCommand
    {
        public override ushort GetMsgID() { return 15118; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Cancel goes back to the synchronous pattern, so its DData is wrapped the same way as
            // the tutorial battle result.
            return ETTask<DData>.FromResult(SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_TUTORIAL_CANCEL(role, args));
        }
    }

    /// <summary>
    /// 客户端命令 15119：ThemeComponentSystem.CMD_THEME_WHEEL_SELECT。
    /// </summary>
    public class CMD_THEME_WHEEL_SELECT : RoleCommand
    {
        public override ushort GetMsgID() { return 15119; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_WHEEL_SELECT(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15120：ThemeComponentSystem.CMD_THEME_WHEEL_DRAW。
    /// </summary>
    public class CMD_THEME_WHEEL_DRAW : RoleCommand
    {
        public override ushort GetMsgID() { return 15120; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Select and draw are independent messages; this handler does not check that a
            // selection was made before drawing.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_WHEEL_DRAW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15121：ThemeComponentSystem.CMD_VALENTINE_QUESTION_START。
    /// </summary>
    public class CMD_VALENTINE_QUESTION_START : RoleCommand
    {
        public override ushort GetMsgID() { return 15121; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The three valentine question handlers, 15121 to 15123, all pass the component's
            // ETTask through unchanged.
            return SingleComponent<ThemeComponent>.Instance.CMD_VALENTINE_QUESTION_START(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15122：ThemeComponentSystem.CMD_VALENTINE_QUESTION_VERIFY。
    /// </summary>
    public class CMD_VALENTINE_QUESTION_VERIFY : RoleCommand
    {
        public override ushort GetMsgID() { return 15122; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_VALENTINE_QUESTION_VERIFY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15123：ThemeComponentSystem.CMD_VALENTINE_QUESTION_BALANCE。
    /// </summary>
    public class CMD_VALENTINE_QUESTION_BALANCE : RoleCommand
    {
        public override ushort GetMsgID() { return 15123; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Balance, like start and verify, adds no state or checks of its own; the response is
            // whatever DData the component's task yields.
            return SingleComponent<ThemeComponent>.Instance.CMD_VALENTINE_QUESTION_BALANCE(role, args);
        }
    }
}
