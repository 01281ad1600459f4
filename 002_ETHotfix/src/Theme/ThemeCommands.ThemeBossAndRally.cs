/*
 * Nineteen handlers bind client messages 15091 through 15109 to ThemeComponent methods named after
 * each class, for the mid-autumn stack, theme boss, rally puzzle, draw and rush, and rally match
 * requests. Every ProcessCommand fetches the ThemeComponent singleton and returns its ETTask
 * without awaiting or wrapping, passing the role and argument bag straight through. The handlers
 * validate nothing and keep no fields. Whether related messages, such as boss battle and sweep or
 * opponent and challenge, must come in some order is left to the component.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 客户端命令 15091：ThemeComponentSystem.CMD_MID_AUTUMN_STACK_BUY_TIMES。
    /// </summary>
    public class CMD_MID_AUTUMN_STACK_BUY_TIMES : RoleCommand
    {
        /// <summary>
        /// 15091 opens a run that continues through 15109 in this file and through 15110 to 15123
        /// in the tactical trial file.
        /// </summary>
        public override ushort GetMsgID() { return 15091; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Buying times is forwarded unchanged; any limits and costs are handled in the
            // component.
            return SingleComponent<ThemeComponent>.Instance.CMD_MID_AUTUMN_STACK_BUY_TIMES(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15092：ThemeComponentSystem.CMD_THEME_BOSS_BATTLE。
    /// </summary>
    public class CMD_THEME_BOSS_BATTLE : RoleCommand
    {
        public override ushort GetMsgID() { return 15092; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Boss battle, sweep, receive and sync are four independent messages, and these
            // handlers impose no order among them.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_BOSS_BATTLE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15093：ThemeComponentSystem.CMD_THEME_BOSS_SWEEP。
    /// </summary>
    public class CMD_THEME_BOSS_SWEEP : RoleCommand
    {
        public override ushort GetMsgID() { return 15093; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Sweep takes the same role and args pair as battle; the handler does not check that a
            // battle was fought first.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_BOSS_SWEEP(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15094：ThemeComponentSystem.CMD_THEME_BOSS_RECEIVE。
    /// </summary>
    public class CMD_THEME_BOSS_RECEIVE : RoleCommand
    {
        public override ushort GetMsgID() { return 15094; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Receive repeats the forward-only form, so whether a reward can be taken twice is
            // decided by the component alone.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_BOSS_RECEIVE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15095：ThemeComponentSystem.CMD_THEME_BOSS_SYNC。
    /// </summary>
    public class CMD_THEME_BOSS_SYNC : RoleCommand
    {
        public override ushort GetMsgID() { return 15095; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Sync returns whatever DData the component's task produces; no fields are added or
            // stripped here.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_BOSS_SYNC(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15096：ThemeComponentSystem.CMD_RALLY_PUZZLE。
    /// </summary>
    public class CMD_RALLY_PUZZLE : RoleCommand
    {
        public override ushort GetMsgID() { return 15096; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The rally handlers from 15096 to 15101 call component methods that carry the same
            // CMD_RALLY name as their class.
            return SingleComponent<ThemeComponent>.Instance.CMD_RALLY_PUZZLE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15097：ThemeComponentSystem.CMD_RALLY_DRAW_SET_FAVOR。
    /// </summary>
    public class CMD_RALLY_DRAW_SET_FAVOR : RoleCommand
    {
        public override ushort GetMsgID() { return 15097; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Setting a favour and drawing are separate requests, so a draw that arrives without a
            // prior favour message is still forwarded.
            return SingleComponent<ThemeComponent>.Instance.CMD_RALLY_DRAW_SET_FAVOR(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15098：ThemeComponentSystem.CMD_RALLY_DRAW。
    /// </summary>
    public class CMD_RALLY_DRAW : RoleCommand
    {
        public override ushort GetMsgID() { return 15098; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_RALLY_DRAW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15099：ThemeComponentSystem.CMD_RALLY_RUSH_BET。
    /// </summary>
    public class CMD_RALLY_RUSH_BET : RoleCommand
    {
        public override ushort GetMsgID() { return 15099; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Bet and seed are independent messages; the handlers pass each one on without
            // checking which came first.
            return SingleComponent<ThemeComponent>.Instance.CMD_RALLY_RUSH_BET(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15100：ThemeComponentSystem.CMD_RALLY_RUSH_SEED。
    /// </summary>
    public class CMD_RALLY_RUSH_SEED : RoleCommand
    {
        public override ushort GetMsgID() { return 15100; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_RALLY_RUSH_SEED(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15101：ThemeComponentSystem.CMD_RALLY_BUY_PUZZLE。
    /// </summary>
    public class CMD_RALLY_BUY_PUZZLE : RoleCommand
    {
        public override ushort GetMsgID() { return 15101; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Buy puzzle is a separate message from the plain puzzle one at 15096, and the two
            // reach different component methods.
            return SingleComponent<ThemeComponent>.Instance.CMD_RALLY_BUY_PUZZLE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15102：ThemeComponentSystem.CMD_THEME_RUSH_USE。
    /// </summary>
    public class CMD_THEME_RUSH_USE : RoleCommand
    {
        public override ushort GetMsgID() { return 15102; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Although it sits among the rally handlers, this one calls CMD_THEME_RUSH_USE, whose
            // name carries THEME rather than RALLY.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_RUSH_USE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15103：ThemeComponentSystem.CMD_RALLY_MATCH_ROLES。
    /// </summary>
    public class CMD_RALLY_MATCH_ROLES : RoleCommand
    {
        public override ushort GetMsgID() { return 15103; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The seven rally match handlers, 15103 to 15109, share this exact forwarding form and
            // differ only in number and method.
            return SingleComponent<ThemeComponent>.Instance.CMD_RALLY_MATCH_ROLES(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15104：ThemeComponentSystem.CMD_RALLY_MATCH_WEAK。
    /// </summary>
    public class CMD_RALLY_MATCH_WEAK : RoleCommand
    {
        public override ushort GetMsgID() { return 15104; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_RALLY_MATCH_WEAK(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15105：ThemeComponentSystem.CMD_RALLY_MATCH_OPPONENT。
    /// </summary>
    public class CMD_RALLY_MATCH_OPPONENT : RoleCommand
    {
        public override ushort GetMsgID() { return 15105; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Opponent and challenge arrive as distinct messages; any rule that a challenge needs
            // a chosen opponent is not enforced here.
            return SingleComponent<ThemeComponent>.Instance.CMD_RALLY_MATCH_OPPONENT(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15106：ThemeComponentSystem.CMD_RALLY_MATCH_CHALLENGE。
    /// </summary>
    public class CMD_RALLY_MATCH_CHALLENGE : RoleCommand
    {
        public override ushort GetMsgID() { return 15106; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_RALLY_MATCH_CHALLENGE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15107：ThemeComponentSystem.CMD_RALLY_MATCH_STARBOX。
    /// </summary>
    public class CMD_RALLY_MATCH_STARBOX : RoleCommand
    {
        public override ushort GetMsgID() { return 15107; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Starbox forwards like the rest, and repeat requests are not filtered here.
            return SingleComponent<ThemeComponent>.Instance.CMD_RALLY_MATCH_STARBOX(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15108：ThemeComponentSystem.CMD_RALLY_MATCH_SELFRANK。
    /// </summary>
    public class CMD_RALLY_MATCH_SELFRANK : RoleCommand
    {
        public override ushort GetMsgID() { return 15108; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_RALLY_MATCH_SELFRANK(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15109：ThemeComponentSystem.CMD_RALLY_MATCH_MODEL。
    /// </summary>
    public class CMD_RALLY_MATCH_MODEL : RoleCommand
    {
        public override ushort GetMsgID() { return 15109; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // 15109 is the highest ID in this file; the next number, 15110, belongs to the
            // tactical trial formation handler.
            return SingleComponent<ThemeComponent>.Instance.CMD_RALLY_MATCH_MODEL(role, args);
        }
    }
}
