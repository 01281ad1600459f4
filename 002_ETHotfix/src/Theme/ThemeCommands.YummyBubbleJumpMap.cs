/*
 * Routes client messages 15136 to 15155 to ThemeComponent, covering the yummy draw, flappy and
 * synthesis games, the halloween bubble game and the jump map game. Every class has the same
 * shape: GetMsgID returns a fixed number, and ProcessCommand forwards role and args untouched to
 * the component method with the class's name and returns its task. The IDs continue directly from
 * the void clash and welcome back commands, which end at 15135.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 客户端命令 15136：ThemeComponentSystem.CMD_YUMMY_DRAW。
    /// </summary>
    public class CMD_YUMMY_DRAW : RoleCommand
    {
        /// <summary>
        /// 15136 follows 15135, the last welcome back ID, so the numbering runs on without a gap
        /// from the void clash commands.
        /// </summary>
        public override ushort GetMsgID() { return 15136; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Whatever the draw does, and its reply, comes from ThemeComponent; this line adds
            // nothing to args.
            return SingleComponent<ThemeComponent>.Instance.CMD_YUMMY_DRAW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15137：ThemeComponentSystem.CMD_YUMMY_FLAPPY_START。
    /// </summary>
    public class CMD_YUMMY_FLAPPY_START : RoleCommand
    {
        /// <summary>
        /// The flappy game holds the consecutive IDs 15137 to 15140: start, balance, buy and auto.
        /// </summary>
        public override ushort GetMsgID() { return 15137; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Returns the handler's ETTask itself, so no code in this class runs after the
            // component finishes.
            return SingleComponent<ThemeComponent>.Instance.CMD_YUMMY_FLAPPY_START(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15138：ThemeComponentSystem.CMD_YUMMY_FLAPPY_BALANCE。
    /// </summary>
    public class CMD_YUMMY_FLAPPY_BALANCE : RoleCommand
    {
        /// <summary>
        /// Balance is its own message and is accepted here whether or not a start was sent; any
        /// ordering rule lives in the component.
        /// </summary>
        public override ushort GetMsgID() { return 15138; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_YUMMY_FLAPPY_BALANCE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15139：ThemeComponentSystem.CMD_YUMMY_FLAPPY_BUY。
    /// </summary>
    public class CMD_YUMMY_FLAPPY_BUY : RoleCommand
    {
        public override ushort GetMsgID() { return 15139; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Everything the purchase needs is read from args by the component; this class
            // forwards it untouched.
            return SingleComponent<ThemeComponent>.Instance.CMD_YUMMY_FLAPPY_BUY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15140：ThemeComponentSystem.CMD_YUMMY_FLAPPY_AUTO。
    /// </summary>
    public class CMD_YUMMY_FLAPPY_AUTO : RoleCommand
    {
        /// <summary>
        /// Auto has its own ID and its own ThemeComponent method, separate from start.
        /// </summary>
        public override ushort GetMsgID() { return 15140; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_YUMMY_FLAPPY_AUTO(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15141：ThemeComponentSystem.CMD_YUMMY_SYNTHESIS_START。
    /// </summary>
    public class CMD_YUMMY_SYNTHESIS_START : RoleCommand
    {
        /// <summary>
        /// Synthesis takes 15141 to 15145 and adds a star reward message to the flappy set of
        /// start, balance, buy and auto.
        /// </summary>
        public override ushort GetMsgID() { return 15141; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_YUMMY_SYNTHESIS_START(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15142：ThemeComponentSystem.CMD_YUMMY_SYNTHESIS_BALANCE。
    /// </summary>
    public class CMD_YUMMY_SYNTHESIS_BALANCE : RoleCommand
    {
        /// <summary>
        /// Synthesis balance is forwarded without reading args, exactly as flappy balance is.
        /// </summary>
        public override ushort GetMsgID() { return 15142; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // As in every command here, the singleton is fetched at call time rather than stored
            // in a field.
            return SingleComponent<ThemeComponent>.Instance.CMD_YUMMY_SYNTHESIS_BALANCE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15143：ThemeComponentSystem.CMD_YUMMY_SYNTHESIS_STAR_REWARD。
    /// </summary>
    public class CMD_YUMMY_SYNTHESIS_STAR_REWARD : RoleCommand
    {
        /// <summary>
        /// Each of three games has its own star reward message: synthesis 15143, halloween bubble
        /// 15149 and jump map 15154, each routed to its own handler.
        /// </summary>
        public override ushort GetMsgID() { return 15143; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_YUMMY_SYNTHESIS_STAR_REWARD(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15144：ThemeComponentSystem.CMD_YUMMY_SYNTHESIS_BUY。
    /// </summary>
    public class CMD_YUMMY_SYNTHESIS_BUY : RoleCommand
    {
        public override ushort GetMsgID() { return 15144; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_YUMMY_SYNTHESIS_BUY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15145：ThemeComponentSystem.CMD_YUMMY_SYNTHESIS_AUTO。
    /// </summary>
    public class CMD_YUMMY_SYNTHESIS_AUTO : RoleCommand
    {
        public override ushort GetMsgID() { return 15145; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_YUMMY_SYNTHESIS_AUTO(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15146：ThemeComponentSystem.CMD_HALLOWEEN_BUBBLE_START。
    /// </summary>
    public class CMD_HALLOWEEN_BUBBLE_START : RoleCommand
    {
        /// <summary>
        /// Halloween bubble, 15146 to 15150, offers the same five operations as synthesis, with the
        /// IDs in a different order.
        /// </summary>
        public override ushort GetMsgID() { return 15146; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_HALLOWEEN_BUBBLE_START(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15147：ThemeComponentSystem.CMD_HALLOWEEN_BUBBLE_BALANCE。
    /// </summary>
    public class CMD_HALLOWEEN_BUBBLE_BALANCE : RoleCommand
    {
        public override ushort GetMsgID() { return 15147; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_HALLOWEEN_BUBBLE_BALANCE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15148：ThemeComponentSystem.CMD_HALLOWEEN_BUBBLE_BUY。
    /// </summary>
    public class CMD_HALLOWEEN_BUBBLE_BUY : RoleCommand
    {
        /// <summary>
        /// Bubble purchase, 15148, comes before its star reward, which is the reverse of the
        /// synthesis order.
        /// </summary>
        public override ushort GetMsgID() { return 15148; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_HALLOWEEN_BUBBLE_BUY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15149：ThemeComponentSystem.CMD_HALLOWEEN_BUBBLE_STAR_REWARD。
    /// </summary>
    public class CMD_HALLOWEEN_BUBBLE_STAR_REWARD : RoleCommand
    {
        public override ushort GetMsgID() { return 15149; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_HALLOWEEN_BUBBLE_STAR_REWARD(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15150：ThemeComponentSystem.CMD_HALLOWEEN_BUBBLE_AUTO。
    /// </summary>
    public class CMD_HALLOWEEN_BUBBLE_AUTO : RoleCommand
    {
        public override ushort GetMsgID() { return 15150; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Bubble auto, 15150, is the last auto command; jump map has none.
            return SingleComponent<ThemeComponent>.Instance.CMD_HALLOWEEN_BUBBLE_AUTO(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15151：ThemeComponentSystem.CMD_JUMPMAPGAME_START。
    /// </summary>
    public class CMD_JUMPMAPGAME_START : RoleCommand
    {
        /// <summary>
        /// Jump map, 15151 to 15155, swaps the auto command of the other games for revive.
        /// </summary>
        public override ushort GetMsgID() { return 15151; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_JUMPMAPGAME_START(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15152：ThemeComponentSystem.CMD_JUMPMAPGAME_BALANCE。
    /// </summary>
    public class CMD_JUMPMAPGAME_BALANCE : RoleCommand
    {
        /// <summary>
        /// Jump map balance, 15152, forwards exactly like the balance messages of the other games.
        /// </summary>
        public override ushort GetMsgID() { return 15152; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_JUMPMAPGAME_BALANCE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15153：ThemeComponentSystem.CMD_JUMPMAPGAME_BUY。
    /// </summary>
    public class CMD_JUMPMAPGAME_BUY : RoleCommand
    {
        public override ushort GetMsgID() { return 15153; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_JUMPMAPGAME_BUY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15154：ThemeComponentSystem.CMD_JUMPMAPGAME_STAR_REWARD。
    /// </summary>
    public class CMD_JUMPMAPGAME_STAR_REWARD : RoleCommand
    {
        public override ushort GetMsgID() { return 15154; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_JUMPMAPGAME_STAR_REWARD(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15155：ThemeComponentSystem.CMD_JUMPMAPGAME_REVIVE。
    /// </summary>
    public class CMD_JUMPMAPGAME_REVIVE : RoleCommand
    {
        /// <summary>
        /// Revive forwards like the rest; nothing in this class limits how often it may be sent.
        /// </summary>
        public override ushort GetMsgID() { return 15155; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Whatever ThemeComponent returns for revive, success or error, is passed back to the
            // caller unchanged.
            return SingleComponent<ThemeComponent>.Instance.CMD_JUMPMAPGAME_REVIVE(role, args);
        }
    }
}
