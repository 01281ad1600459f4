/*
 * Routes client commands 15073 through 15090 to the ThemeComponent singleton's methods of the same
 * names. These cover the rest of the IceSnow commands, the SpringOuting draw, wish, vip and paper
 * kite commands, the market commands, and the mid-autumn stack start and balance. Each
 * ProcessCommand returns the called method's task without awaiting it and reads nothing from args,
 * so every check and reply comes from that method. No class here holds state, and no order between
 * a game's start, buy and balance is enforced in these classes.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 客户端命令 15073：ThemeComponentSystem.CMD_ICESNOW_DRAW_CHANGE。
    /// </summary>
    public class CMD_ICESNOW_DRAW_CHANGE : RoleCommand
    {
        /// <summary>
        /// 15073 follows the IceSnow draw's 15072 from the previous file.
        /// </summary>
        public override ushort GetMsgID() { return 15073; }

        /// <summary>
        /// The draw change is forwarded with role and args untouched.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_ICESNOW_DRAW_CHANGE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15074：ThemeComponentSystem.CMD_ICESNOW_HOUSE_REFRESH。
    /// </summary>
    public class CMD_ICESNOW_HOUSE_REFRESH : RoleCommand
    {
        /// <summary>
        /// 15074 and 15075 are the IceSnow house refresh and box.
        /// </summary>
        public override ushort GetMsgID() { return 15074; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_ICESNOW_HOUSE_REFRESH(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15075：ThemeComponentSystem.CMD_ICESNOW_HOUSE_BOX。
    /// </summary>
    public class CMD_ICESNOW_HOUSE_BOX : RoleCommand
    {
        public override ushort GetMsgID() { return 15075; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_ICESNOW_HOUSE_BOX(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15076：ThemeComponentSystem.CMD_ICESNOW_VIP_REC。
    /// </summary>
    public class CMD_ICESNOW_VIP_REC : RoleCommand
    {
        /// <summary>
        /// 15076 is the IceSnow vip command; the SpringOuting one at 15077 is a separate class
        /// calling a separate method.
        /// </summary>
        public override ushort GetMsgID() { return 15076; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_ICESNOW_VIP_REC(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15077：ThemeComponentSystem.CMD_SPRINGOUTING_VIP_REC。
    /// </summary>
    public class CMD_SPRINGOUTING_VIP_REC : RoleCommand
    {
        public override ushort GetMsgID() { return 15077; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_SPRINGOUTING_VIP_REC(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15078：ThemeComponentSystem.CMD_SPRINGOUTING_DRAW。
    /// </summary>
    public class CMD_SPRINGOUTING_DRAW : RoleCommand
    {
        /// <summary>
        /// 15078 and 15079 are the SpringOuting draw and its change, in the same order as the
        /// IceSnow pair.
        /// </summary>
        public override ushort GetMsgID() { return 15078; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_SPRINGOUTING_DRAW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15079：ThemeComponentSystem.CMD_SPRINGOUTING_DRAW_CHANGE。
    /// </summary>
    public class CMD_SPRINGOUTING_DRAW_CHANGE : RoleCommand
    {
        public override ushort GetMsgID() { return 15079; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_SPRINGOUTING_DRAW_CHANGE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15080：ThemeComponentSystem.CMD_SPRINGOUTING_WISH_SELECT。
    /// </summary>
    public class CMD_SPRINGOUTING_WISH_SELECT : RoleCommand
    {
        /// <summary>
        /// 15080 is the SpringOuting wish select; the IceSnow one is 15068.
        /// </summary>
        public override ushort GetMsgID() { return 15080; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_SPRINGOUTING_WISH_SELECT(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15081：ThemeComponentSystem.CMD_SPRINGOUTING_PAPERKITE_START。
    /// </summary>
    public class CMD_SPRINGOUTING_PAPERKITE_START : RoleCommand
    {
        /// <summary>
        /// 15081 to 15084 are the paper kite start, balance, buy and auto, with buy and auto after
        /// balance, unlike the goldfish ids.
        /// </summary>
        public override ushort GetMsgID() { return 15081; }

        /// <summary>
        /// Returned without await, so this handler finishes when the kite start method's task does.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_SPRINGOUTING_PAPERKITE_START(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15082：ThemeComponentSystem.CMD_SPRINGOUTING_PAPERKITE_BALANCE。
    /// </summary>
    public class CMD_SPRINGOUTING_PAPERKITE_BALANCE : RoleCommand
    {
        public override ushort GetMsgID() { return 15082; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_SPRINGOUTING_PAPERKITE_BALANCE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15083：ThemeComponentSystem.CMD_SPRINGOUTING_PAPERKITE_BUY。
    /// </summary>
    public class CMD_SPRINGOUTING_PAPERKITE_BUY : RoleCommand
    {
        public override ushort GetMsgID() { return 15083; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_SPRINGOUTING_PAPERKITE_BUY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15084：ThemeComponentSystem.CMD_SPRINGOUTING_PAPERKITE_AUTO。
    /// </summary>
    public class CMD_SPRINGOUTING_PAPERKITE_AUTO : RoleCommand
    {
        public override ushort GetMsgID() { return 15084; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_SPRINGOUTING_PAPERKITE_AUTO(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15085：ThemeComponentSystem.CMD_MARKET_DRAW。
    /// </summary>
    public class CMD_MARKET_DRAW : RoleCommand
    {
        /// <summary>
        /// 15085 to 15088 are the market draw, token change, exchange and star draw.
        /// </summary>
        public override ushort GetMsgID() { return 15085; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_MARKET_DRAW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15086：ThemeComponentSystem.CMD_MARKET_CHANGETOKEN。
    /// </summary>
    public class CMD_MARKET_CHANGETOKEN : RoleCommand
    {
        public override ushort GetMsgID() { return 15086; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_MARKET_CHANGETOKEN(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15087：ThemeComponentSystem.CMD_MARKET_EXCHANGE。
    /// </summary>
    public class CMD_MARKET_EXCHANGE : RoleCommand
    {
        public override ushort GetMsgID() { return 15087; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_MARKET_EXCHANGE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15088：ThemeComponentSystem.CMD_MARKET_STARDRAW。
    /// </summary>
    public class CMD_MARKET_STARDRAW : RoleCommand
    {
        public override ushort GetMsgID() { return 15088; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_MARKET_STARDRAW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15089：ThemeComponentSystem.CMD_MID_AUTUMN_STACK_START。
    /// </summary>
    public class CMD_MID_AUTUMN_STACK_START : RoleCommand
    {
        /// <summary>
        /// 15089 and 15090 are the mid-autumn stack start and balance.
        /// </summary>
        public override ushort GetMsgID() { return 15089; }

        /// <summary>
        /// Start is forwarded like the rest; nothing here copies the stack rules.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_MID_AUTUMN_STACK_START(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15090：ThemeComponentSystem.CMD_MID_AUTUMN_STACK_BALANCE。
    /// </summary>
    public class CMD_MID_AUTUMN_STACK_BALANCE : RoleCommand
    {
        public override ushort GetMsgID() { return 15090; }

        /// <summary>
        /// The balance goes to its method unread; no client actions are replayed in this class.
        /// </summary>
        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_MID_AUTUMN_STACK_BALANCE(role, args);
        }
    }
}
