/*
 * Routes client commands 15051 through 15072 to the ThemeComponent singleton's method of the same
 * name, one class per command. Each class pairs a fixed id from GetMsgID with a ProcessCommand
 * that forwards role and args unchanged and returns that method's task without awaiting it. No
 * field of args is read here, so the reply and any error come from the called method. The classes
 * share no state, and each game's commands sit in consecutive ids.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 客户端命令 15051：ThemeComponentSystem.CMD_GOLDFISH_START。
    /// </summary>
    public class CMD_GOLDFISH_START : RoleCommand
    {
        /// <summary>
        /// 15051 starts this file's run of ids, which continues without gaps to 15072.
        /// </summary>
        public override ushort GetMsgID() { return 15051; }

        /// <summary>
        /// Not async: the called method's task is returned as is, with no await or state machine
        /// added here.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_GOLDFISH_START(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15052：ThemeComponentSystem.CMD_GOLDFISH_BUY。
    /// </summary>
    public class CMD_GOLDFISH_BUY : RoleCommand
    {
        /// <summary>
        /// Only the id and the target method differ from the start command.
        /// </summary>
        public override ushort GetMsgID() { return 15052; }

        /// <summary>
        /// Nothing about the purchase is checked in this class; args pass through whole.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_GOLDFISH_BUY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15053：ThemeComponentSystem.CMD_GOLDFISH_AUTO。
    /// </summary>
    public class CMD_GOLDFISH_AUTO : RoleCommand
    {
        /// <summary>
        /// 15053 lies between buy and finish in the goldfish range.
        /// </summary>
        public override ushort GetMsgID() { return 15053; }

        /// <summary>
        /// The role is passed on exactly as received.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_GOLDFISH_AUTO(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15054：ThemeComponentSystem.CMD_GOLDFISH_FINISH。
    /// </summary>
    public class CMD_GOLDFISH_FINISH : RoleCommand
    {
        /// <summary>
        /// 15054 closes the four goldfish ids.
        /// </summary>
        public override ushort GetMsgID() { return 15054; }

        /// <summary>
        /// Whatever DData the finish method yields, including an error reply, becomes this
        /// command's reply.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_GOLDFISH_FINISH(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15055：ThemeComponentSystem.CMD_HALLOWEEN_DIVINATION。
    /// </summary>
    public class CMD_HALLOWEEN_DIVINATION : RoleCommand
    {
        /// <summary>
        /// 15055 begins the Halloween ids, which run to the rank query at 15057.
        /// </summary>
        public override ushort GetMsgID() { return 15055; }

        /// <summary>
        /// Args reach the divination method unread.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_HALLOWEEN_DIVINATION(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15056：ThemeComponentSystem.CMD_HALLOWEEN_DRAW。
    /// </summary>
    public class CMD_HALLOWEEN_DRAW : RoleCommand
    {
        /// <summary>
        /// The draw and the rank query below use the consecutive ids 15056 and 15057.
        /// </summary>
        public override ushort GetMsgID() { return 15056; }

        /// <summary>
        /// No field of args is read before forwarding to the draw method.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_HALLOWEEN_DRAW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15057：ThemeComponentSystem.CMD_HALLOWEEN_DRAW_RANK。
    /// </summary>
    public class CMD_HALLOWEEN_DRAW_RANK : RoleCommand
    {
        /// <summary>
        /// 15057 ends the Halloween ids.
        /// </summary>
        public override ushort GetMsgID() { return 15057; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_HALLOWEEN_DRAW_RANK(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15058：ThemeComponentSystem.CMD_THEME_BOSS_RELAY_BUY。
    /// </summary>
    public class CMD_THEME_BOSS_RELAY_BUY : RoleCommand
    {
        /// <summary>
        /// 15058 to 15061 are the boss relay's buy, start, jump and balance.
        /// </summary>
        public override ushort GetMsgID() { return 15058; }

        /// <summary>
        /// The same role and args objects are forwarded, so the relay method sees exactly what
        /// arrived.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_BOSS_RELAY_BUY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15059：ThemeComponentSystem.CMD_THEME_BOSS_RELAY_START。
    /// </summary>
    public class CMD_THEME_BOSS_RELAY_START : RoleCommand
    {
        /// <summary>
        /// No order between buy, start, jump and balance is enforced in these classes.
        /// </summary>
        public override ushort GetMsgID() { return 15059; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_BOSS_RELAY_START(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15060：ThemeComponentSystem.CMD_THEME_BOSS_RELAY_JUMP。
    /// </summary>
    public class CMD_THEME_BOSS_RELAY_JUMP : RoleCommand
    {
        /// <summary>
        /// 15060 is the relay jump.
        /// </summary>
        public override ushort GetMsgID() { return 15060; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_BOSS_RELAY_JUMP(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15061：ThemeComponentSystem.CMD_THEME_BOSS_RELAY_BALANCE。
    /// </summary>
    public class CMD_THEME_BOSS_RELAY_BALANCE : RoleCommand
    {
        /// <summary>
        /// 15061 is the relay balance, the last of the four.
        /// </summary>
        public override ushort GetMsgID() { return 15061; }

        /// <summary>
        /// The balance method's task is returned unchanged, so this command completes when that
        /// task does.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_BOSS_RELAY_BALANCE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15062：ThemeComponentSystem.CMD_THEME_HERO_BATTLE。
    /// </summary>
    public class CMD_THEME_HERO_BATTLE : RoleCommand
    {
        /// <summary>
        /// 15062 to 15065 are the hero battle, jump, balance and quick battle.
        /// </summary>
        public override ushort GetMsgID() { return 15062; }

        /// <summary>
        /// None of the hero command classes keeps battle state; each only forwards.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_HERO_BATTLE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15063：ThemeComponentSystem.CMD_THEME_HERO_JUMP。
    /// </summary>
    public class CMD_THEME_HERO_JUMP : RoleCommand
    {
        public override ushort GetMsgID() { return 15063; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_HERO_JUMP(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15064：ThemeComponentSystem.CMD_THEME_HERO_BALANCE。
    /// </summary>
    public class CMD_THEME_HERO_BALANCE : RoleCommand
    {
        /// <summary>
        /// 15064, the hero balance, follows the jump.
        /// </summary>
        public override ushort GetMsgID() { return 15064; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_HERO_BALANCE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15065：ThemeComponentSystem.CMD_THEME_HERO_QUICK_BATTLE。
    /// </summary>
    public class CMD_THEME_HERO_QUICK_BATTLE : RoleCommand
    {
        /// <summary>
        /// The quick battle has its own id rather than a flag in the battle command's args.
        /// </summary>
        public override ushort GetMsgID() { return 15065; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_HERO_QUICK_BATTLE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15066：ThemeComponentSystem.CMD_THEME_DISPLAY_BALANCE。
    /// </summary>
    public class CMD_THEME_DISPLAY_BALANCE : RoleCommand
    {
        /// <summary>
        /// 15066 and 15067 are the display balance and reward.
        /// </summary>
        public override ushort GetMsgID() { return 15066; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_DISPLAY_BALANCE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15067：ThemeComponentSystem.CMD_THEME_DISPLAY_REWARD。
    /// </summary>
    public class CMD_THEME_DISPLAY_REWARD : RoleCommand
    {
        public override ushort GetMsgID() { return 15067; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_DISPLAY_REWARD(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15068：ThemeComponentSystem.CMD_ICESNOW_WISH_SELECT。
    /// </summary>
    public class CMD_ICESNOW_WISH_SELECT : RoleCommand
    {
        /// <summary>
        /// 15068 opens the IceSnow commands, which continue in the next file from 15073.
        /// </summary>
        public override ushort GetMsgID() { return 15068; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_ICESNOW_WISH_SELECT(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15069：ThemeComponentSystem.CMD_ICESNOW_DODGEBALL_START。
    /// </summary>
    public class CMD_ICESNOW_DODGEBALL_START : RoleCommand
    {
        /// <summary>
        /// 15069 to 15071 are the dodgeball start, balance and buy; in id order, buy comes after
        /// balance.
        /// </summary>
        public override ushort GetMsgID() { return 15069; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_ICESNOW_DODGEBALL_START(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15070：ThemeComponentSystem.CMD_ICESNOW_DODGEBALL_BALANCE。
    /// </summary>
    public class CMD_ICESNOW_DODGEBALL_BALANCE : RoleCommand
    {
        public override ushort GetMsgID() { return 15070; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_ICESNOW_DODGEBALL_BALANCE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15071：ThemeComponentSystem.CMD_ICESNOW_DODGEBALL_BUY。
    /// </summary>
    public class CMD_ICESNOW_DODGEBALL_BUY : RoleCommand
    {
        public override ushort GetMsgID() { return 15071; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_ICESNOW_DODGEBALL_BUY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15072：ThemeComponentSystem.CMD_ICESNOW_DRAW。
    /// </summary>
    public class CMD_ICESNOW_DRAW : RoleCommand
    {
        /// <summary>
        /// 15072, the IceSnow draw, is the last id here; its change command is 15073.
        /// </summary>
        public override ushort GetMsgID() { return 15072; }

        /// <summary>
        /// Args pass unread to the draw method.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_ICESNOW_DRAW(role, args);
        }
    }
}
