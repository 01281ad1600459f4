/*
 * Fifteen handlers bind client messages 15017 through 15031 to ThemeComponent methods of the same
 * name, covering task, shop, bonus, view, favour, score, draw, wish and assign requests. Each
 * GetMsgID pins one number, and each ProcessCommand hands the calling role and its argument bag
 * unchanged to the shared singleton. All fifteen return the component's ETTask as is, so every
 * component method called here returns a task. The classes hold no fields, so nothing carries over
 * between requests in this layer.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 客户端命令 15017（/OAS/THEME/TASK）：ThemeComponentSystem.CMD_THEME_TASK。
    /// </summary>
    public class CMD_THEME_TASK : RoleCommand
    {
        /// <summary>
        /// 15017 is the lowest message ID among these handlers, and the numbers here rise by one
        /// per class up to 15031.
        /// </summary>
        public override ushort GetMsgID() { return 15017; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The task from the component is returned unawaited; every handler in this file
            // follows that form, and none uses FromResult.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_TASK(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15018（/OAS/THEME/SHOP）：ThemeComponentSystem.CMD_THEME_SHOP。
    /// </summary>
    public class CMD_THEME_SHOP : RoleCommand
    {
        public override ushort GetMsgID() { return 15018; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The role identifies the caller and args is passed whole; the handler reads neither.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_SHOP(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15019（/OAS/THEME/BONUS_FREE）：ThemeComponentSystem.CMD_THEME_BONUS_FREE。
    /// </summary>
    public class CMD_THEME_BONUS_FREE : RoleCommand
    {
        public override ushort GetMsgID() { return 15019; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Any limit on how often the free bonus can be taken is not checked in this handler.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_BONUS_FREE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15020（/OAS/THEME/SET_NEW）：ThemeComponentSystem.CMD_THEME_SET_NEW。
    /// </summary>
    public class CMD_THEME_SET_NEW : RoleCommand
    {
        public override ushort GetMsgID() { return 15020; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Like every handler here, this one writes nothing itself; any change to role data
            // happens inside the component method.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_SET_NEW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15021（/OAS/THEME/TIMEMEMORY_VIEWED）：ThemeComponentSystem.CMD_THEME_TIMEMEMORY_VIEWED。
    /// </summary>
    public class CMD_THEME_TIMEMEMORY_VIEWED : RoleCommand
    {
        public override ushort GetMsgID() { return 15021; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_TIMEMEMORY_VIEWED(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15022（/OAS/THEME/SET_FAVOR_PASS）：ThemeComponentSystem.CMD_THEME_SET_FAVOR_PASS。
    /// </summary>
    public class CMD_THEME_SET_FAVOR_PASS : RoleCommand
    {
        public override ushort GetMsgID() { return 15022; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // SET_FAVOR_PASS and HERO_GRADE_FAVOR are distinct messages with separate component
            // methods, even though their handlers are identical apart from name and number.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_SET_FAVOR_PASS(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15023（/OAS/THEME/HERO_GRADE_FAVOR）：ThemeComponentSystem.CMD_THEME_HERO_GRADE_FAVOR。
    /// </summary>
    public class CMD_THEME_HERO_GRADE_FAVOR : RoleCommand
    {
        public override ushort GetMsgID() { return 15023; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_HERO_GRADE_FAVOR(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15024（/OAS/THEME/BUY_SCORE）：ThemeComponentSystem.CMD_THEME_BUY_SCORE。
    /// </summary>
    public class CMD_THEME_BUY_SCORE : RoleCommand
    {
        public override ushort GetMsgID() { return 15024; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Buy score forwards the request unchanged, so any cost checks belong to the
            // component.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_BUY_SCORE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15025（/OAS/THEME/HERO_DRAW）：ThemeComponentSystem.CMD_THEME_HERO_DRAW。
    /// </summary>
    public class CMD_THEME_HERO_DRAW : RoleCommand
    {
        public override ushort GetMsgID() { return 15025; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Hero draw takes the same role and args inputs as the other draw handlers; nothing
            // about the draw is decided in this handler.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_HERO_DRAW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15026（/OAS/THEME/RANK_THUMB）：ThemeComponentSystem.CMD_THEME_RANK_THUMB。
    /// </summary>
    public class CMD_THEME_RANK_THUMB : RoleCommand
    {
        public override ushort GetMsgID() { return 15026; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_RANK_THUMB(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15027（/OAS/THEME/WISH_DRAW_SET）：ThemeComponentSystem.CMD_THEME_WISH_DRAW_SET。
    /// </summary>
    public class CMD_THEME_WISH_DRAW_SET : RoleCommand
    {
        public override ushort GetMsgID() { return 15027; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Wish draw set (15027) and wish draw (15028) arrive separately, and nothing here
            // requires the set message to come first.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_WISH_DRAW_SET(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15028（/OAS/THEME/WISH_DRAW）：ThemeComponentSystem.CMD_THEME_WISH_DRAW。
    /// </summary>
    public class CMD_THEME_WISH_DRAW : RoleCommand
    {
        public override ushort GetMsgID() { return 15028; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_WISH_DRAW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15029（/OAS/THEME/SHAPE_DRAW）：ThemeComponentSystem.CMD_THEME_SHAPE_DRAW。
    /// </summary>
    public class CMD_THEME_SHAPE_DRAW : RoleCommand
    {
        public override ushort GetMsgID() { return 15029; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The shape draw handler mirrors the hero and wish draw handlers; the differences lie
            // wholly in the component.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_SHAPE_DRAW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15030（/OAS/THEME/WISH_TIMES_REWARD）：ThemeComponentSystem.CMD_THEME_WISH_TIMES_REWARD。
    /// </summary>
    public class CMD_THEME_WISH_TIMES_REWARD : RoleCommand
    {
        public override ushort GetMsgID() { return 15030; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Repeated claims are not filtered here; each 15030 message reaches the component.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_WISH_TIMES_REWARD(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15031（/OAS/THEME/ASSIGN_SET）：ThemeComponentSystem.CMD_THEME_ASSIGN_SET。
    /// </summary>
    public class CMD_THEME_ASSIGN_SET : RoleCommand
    {
        public override ushort GetMsgID() { return 15031; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // ASSIGN_SET uses 15031; the matching CMD_THEME_ASSIGN_GET handler uses 15032 and sits
            // with the tower and gift handlers.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_ASSIGN_SET(role, args);
        }
    }
}
