/*
 * Connects client messages 15001 to 15014 to ThemeComponent handlers for the anniversary draw and
 * dividend, the carnival draw, card game and dungeon, and the zone lucky code. Each RoleCommand
 * subclass pairs one constant ID with one same-named ThemeComponent method. It forwards the role
 * and the raw args and returns that method's task unchanged, so all checking and state changes
 * happen in the component.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 客户端命令 15001：ThemeComponentSystem.CMD_ANNIVERSARY_DRAW。
    /// </summary>
    public class CMD_ANNIVERSARY_DRAW : RoleCommand
    {
        /// <summary>
        /// IDs in this file start at 15001 and rise by one per class in declaration order.
        /// </summary>
        public override ushort GetMsgID() { return 15001; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // There is no try or await here; an exception thrown while the handler builds its task
            // propagates to whoever invoked ProcessCommand.
            return SingleComponent<ThemeComponent>.Instance.CMD_ANNIVERSARY_DRAW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15002：ThemeComponentSystem.CMD_ANNIVERSARY_DIVIDEND。
    /// </summary>
    public class CMD_ANNIVERSARY_DIVIDEND : RoleCommand
    {
        /// <summary>
        /// Anniversary has only draw and dividend, 15001 and 15002, and the carnival block starts
        /// at 15003.
        /// </summary>
        public override ushort GetMsgID() { return 15002; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_ANNIVERSARY_DIVIDEND(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15003：ThemeComponentSystem.CMD_CARNIVAL_DRAW。
    /// </summary>
    public class CMD_CARNIVAL_DRAW : RoleCommand
    {
        /// <summary>
        /// The carnival draw forwards here. Its cost check, CheckCarnivalDraw, lives in
        /// ThemeComponentSystem and is not called by this class.
        /// </summary>
        public override ushort GetMsgID() { return 15003; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_CARNIVAL_DRAW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15004：ThemeComponentSystem.CMD_CARNIVAL_CARD_START。
    /// </summary>
    public class CMD_CARNIVAL_CARD_START : RoleCommand
    {
        /// <summary>
        /// The card game spans 15004 to 15008: start, auto, verify, balance and buy times.
        /// </summary>
        public override ushort GetMsgID() { return 15004; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_CARNIVAL_CARD_START(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15005：ThemeComponentSystem.CMD_CARNIVAL_CARD_AUTO。
    /// </summary>
    public class CMD_CARNIVAL_CARD_AUTO : RoleCommand
    {
        /// <summary>
        /// Card auto, 15005, has its own handler; the level rules in CheckCarnivalCardAuto are not
        /// invoked from this class.
        /// </summary>
        public override ushort GetMsgID() { return 15005; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_CARNIVAL_CARD_AUTO(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15006：ThemeComponentSystem.CMD_CARNIVAL_CARD_VERIFY。
    /// </summary>
    public class CMD_CARNIVAL_CARD_VERIFY : RoleCommand
    {
        public override ushort GetMsgID() { return 15006; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Whatever identifies the cards travels in args untouched; reading and checking it
            // happens in the component.
            return SingleComponent<ThemeComponent>.Instance.CMD_CARNIVAL_CARD_VERIFY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15007：ThemeComponentSystem.CMD_CARNIVAL_CARD_BALANCE。
    /// </summary>
    public class CMD_CARNIVAL_CARD_BALANCE : RoleCommand
    {
        public override ushort GetMsgID() { return 15007; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_CARNIVAL_CARD_BALANCE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15008：ThemeComponentSystem.CMD_CARNIVAL_CARD_BUY_TIMES。
    /// </summary>
    public class CMD_CARNIVAL_CARD_BUY_TIMES : RoleCommand
    {
        public override ushort GetMsgID() { return 15008; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Buying card attempts is forwarded as is; no purchase limit or diamond cost is
            // applied in this class.
            return SingleComponent<ThemeComponent>.Instance.CMD_CARNIVAL_CARD_BUY_TIMES(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15009：ThemeComponentSystem.CMD_CARNIVAL_DUNGEON_BATTLE。
    /// </summary>
    public class CMD_CARNIVAL_DUNGEON_BATTLE : RoleCommand
    {
        /// <summary>
        /// The carnival dungeon block, 15009 to 15011, covers battle, jump and balance.
        /// </summary>
        public override ushort GetMsgID() { return 15009; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_CARNIVAL_DUNGEON_BATTLE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15010：ThemeComponentSystem.CMD_CARNIVAL_DUNGEON_JUMP。
    /// </summary>
    public class CMD_CARNIVAL_DUNGEON_JUMP : RoleCommand
    {
        public override ushort GetMsgID() { return 15010; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_CARNIVAL_DUNGEON_JUMP(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15011：ThemeComponentSystem.CMD_CARNIVAL_DUNGEON_BALANCE。
    /// </summary>
    public class CMD_CARNIVAL_DUNGEON_BALANCE : RoleCommand
    {
        public override ushort GetMsgID() { return 15011; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Dungeon balance, 15011, is the last carnival message.
            return SingleComponent<ThemeComponent>.Instance.CMD_CARNIVAL_DUNGEON_BALANCE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15012：ThemeComponentSystem.CMD_ZONE_LUCKY_CODE_EXCHANGE。
    /// </summary>
    public class CMD_ZONE_LUCKY_CODE_EXCHANGE : RoleCommand
    {
        /// <summary>
        /// The zone lucky code commands end this file at 15014: exchange, display and board.
        /// </summary>
        public override ushort GetMsgID() { return 15012; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_ZONE_LUCKY_CODE_EXCHANGE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15013：ThemeComponentSystem.CMD_ZONE_LUCKY_CODE_DISPLAY。
    /// </summary>
    public class CMD_ZONE_LUCKY_CODE_DISPLAY : RoleCommand
    {
        public override ushort GetMsgID() { return 15013; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_ZONE_LUCKY_CODE_DISPLAY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15014：ThemeComponentSystem.CMD_ZONE_LUCKY_CODE_BOARD。
    /// </summary>
    public class CMD_ZONE_LUCKY_CODE_BOARD : RoleCommand
    {
        public override ushort GetMsgID() { return 15014; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_ZONE_LUCKY_CODE_BOARD(role, args);
        }
    }
}
