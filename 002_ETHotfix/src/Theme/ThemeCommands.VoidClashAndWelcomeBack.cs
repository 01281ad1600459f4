/*
 * Maps client message IDs 15124 to 15135 to ThemeComponent handlers, with one small class per
 * message. Each RoleCommand subclass reports a fixed ID from GetMsgID. In ProcessCommand it hands
 * the role and the raw args straight to the ThemeComponent singleton method of the same name. No
 * parsing, validation or awaiting happens here, so the reply and any error come entirely from the
 * component.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 客户端命令 15124：ThemeComponentSystem.CMD_VALENTINE_QUESTION_BUY_TIMES。
    /// </summary>
    public class CMD_VALENTINE_QUESTION_BUY_TIMES : RoleCommand
    {
        /// <summary>
        /// The returned ID and the method called in ProcessCommand form one pairing. Renumbering
        /// here without moving the call, or the reverse, changes which handler a client message
        /// reaches.
        /// </summary>
        public override ushort GetMsgID() { return 15124; }

        /// <summary>
        /// Returns the component's task as is rather than awaiting it, so the caller awaits the
        /// ThemeComponent handler directly and gets its result unchanged.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The singleton is looked up on every call, not cached in the command, so the call
            // reaches whichever ThemeComponent instance SingleComponent holds at that moment.
            return SingleComponent<ThemeComponent>.Instance.CMD_VALENTINE_QUESTION_BUY_TIMES(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15125：ThemeComponentSystem.CMD_VOIDCLASH_START_BATTLE。
    /// </summary>
    public class CMD_VOIDCLASH_START_BATTLE : RoleCommand
    {
        /// <summary>
        /// Starting a void clash battle takes the next ID after the valentine purchase; IDs in this
        /// file run from 15124 to 15135 without gaps.
        /// </summary>
        public override ushort GetMsgID() { return 15125; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_VOIDCLASH_START_BATTLE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15126：ThemeComponentSystem.CMD_VOIDCLASH_BATTLE_JUMP。
    /// </summary>
    public class CMD_VOIDCLASH_BATTLE_JUMP : RoleCommand
    {
        public override ushort GetMsgID() { return 15126; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_VOIDCLASH_BATTLE_JUMP(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15127：ThemeComponentSystem.CMD_VOIDCLASH_BATTLE_OVER。
    /// </summary>
    public class CMD_VOIDCLASH_BATTLE_OVER : RoleCommand
    {
        public override ushort GetMsgID() { return 15127; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_VOIDCLASH_BATTLE_OVER(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15128：ThemeComponentSystem.CMD_VOIDCLASH_SHOP。
    /// </summary>
    public class CMD_VOIDCLASH_SHOP : RoleCommand
    {
        public override ushort GetMsgID() { return 15128; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_VOIDCLASH_SHOP(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15129：ThemeComponentSystem.CMD_VOIDCLASH_REWORE。
    /// </summary>
    public class CMD_VOIDCLASH_REWORE : RoleCommand
    {
        public override ushort GetMsgID() { return 15129; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // REWORE is used exactly as spelled in the ThemeComponent method name, so renaming
            // only one side breaks the call.
            return SingleComponent<ThemeComponent>.Instance.CMD_VOIDCLASH_REWORE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15130：ThemeComponentSystem.CMD_VOIDCLASH_LOOK_SCORE。
    /// </summary>
    public class CMD_VOIDCLASH_LOOK_SCORE : RoleCommand
    {
        public override ushort GetMsgID() { return 15130; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_VOIDCLASH_LOOK_SCORE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15131：ThemeComponentSystem.CMD_VOIDCLASH_LOOK_RESET。
    /// </summary>
    public class CMD_VOIDCLASH_LOOK_RESET : RoleCommand
    {
        public override ushort GetMsgID() { return 15131; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Like every command here it passes args untouched; whatever the reset needs is read
            // inside the component.
            return SingleComponent<ThemeComponent>.Instance.CMD_VOIDCLASH_LOOK_RESET(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15132：ThemeComponentSystem.CMD_VOIDCLASH_LOOK_AUTO。
    /// </summary>
    public class CMD_VOIDCLASH_LOOK_AUTO : RoleCommand
    {
        public override ushort GetMsgID() { return 15132; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_VOIDCLASH_LOOK_AUTO(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15133：ThemeComponentSystem.CMD_WELCOMEBACK_FIRST_REWARD。
    /// </summary>
    public class CMD_WELCOMEBACK_FIRST_REWARD : RoleCommand
    {
        /// <summary>
        /// The three welcome back reward commands take the last IDs of this file, 15133 to 15135,
        /// and each forwards to its own handler.
        /// </summary>
        public override ushort GetMsgID() { return 15133; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_WELCOMEBACK_FIRST_REWARD(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15134：ThemeComponentSystem.CMD_WELCOMEBACK_SIGN_REWARD。
    /// </summary>
    public class CMD_WELCOMEBACK_SIGN_REWARD : RoleCommand
    {
        public override ushort GetMsgID() { return 15134; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_WELCOMEBACK_SIGN_REWARD(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15135：ThemeComponentSystem.CMD_WELCOMEBACK_DAILY_REWARD。
    /// </summary>
    public class CMD_WELCOMEBACK_DAILY_REWARD : RoleCommand
    {
        public override ushort GetMsgID() { return 15135; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_WELCOMEBACK_DAILY_REWARD(role, args);
        }
    }
}
