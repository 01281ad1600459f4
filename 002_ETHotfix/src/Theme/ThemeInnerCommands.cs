/*
 * Inner-server message handlers for theme features. Each class names the MsgID it answers and
 * forwards the arguments to a method on a singleton component. ThemeComponent handles rank
 * settlement, the world boss, the anniversary events and the rally match; ZoneThemeComponent
 * handles the lucky-code calls. The AInnerCommand classes return an ETTask<DData>, while the one
 * AInnerMessage, the boss sync, returns a plain ETTask with no result. The eight classes marked
 * [MessageHandler(SceneType.Zone)] are bound to the zone scene, and the first four carry no such
 * attribute.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 跨服排行结算（7131）：按名次发放活动排行奖励。
    /// </summary>
    public class CMD_CS2G_THEME_RANK_BALANCE : AInnerCommand
    {
        /// <summary>
        /// Returns the IMSGID constant this handler answers. The handler keeps no state of its own.
        /// </summary>
        public override ushort MsgID => IMSGID.CMD_CS2G_THEME_RANK_BALANCE;

        public override ETTask<DData> Handle(DData args)
        {
            // args is passed whole to the component, which does all of the work.
            return SingleComponent<ThemeComponent>.Instance.CMD_CS2G_THEME_RANK_BALANCE(args);
        }
    }

    /// <summary>
    /// 同步世界BOSS（7134）。
    /// </summary>
    public class MSG_CS2G_THEME_BOSS_SYNC : AInnerMessage
    {
        public override ushort MsgID => IMSGID.MSG_CS2G_THEME_BOSS_SYNC;

        protected override ETTask Process(DData args)
        {
            // This is a message, not a command, so the returned ETTask carries no DData result.
            return SingleComponent<ThemeComponent>.Instance.MSG_CS2G_THEME_BOSS_SYNC(args);
        }
    }

    /// <summary>
    /// 周年庆阵营奖励（7140）。
    /// </summary>
    public class CMD_CS2G_ANNIVERSARY_GAME_CAMP_BONUS : AInnerCommand
    {
        public override ushort MsgID => IMSGID.CMD_CS2G_ANNIVERSARY_GAME_CAMP_BONUS;

        public override ETTask<DData> Handle(DData args)
        {
            // Like the other anniversary call, this forwards args unchanged.
            return SingleComponent<ThemeComponent>.Instance.CMD_CS2G_ANNIVERSARY_GAME_CAMP_BONUS(args);
        }
    }

    /// <summary>
    /// 周年庆蛋糕分红（7141）。
    /// </summary>
    public class CMD_CS2G_ANNIVERSARY_CAKE_DIVIDEND : AInnerCommand
    {
        public override ushort MsgID => IMSGID.CMD_CS2G_ANNIVERSARY_CAKE_DIVIDEND;

        public override ETTask<DData> Handle(DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_CS2G_ANNIVERSARY_CAKE_DIVIDEND(args);
        }
    }

    /// <summary>
    /// 跨服拉力赛对决：榜单前列（12001）。
    /// </summary>
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_THEME_RALLYMATCH_ROLES : AInnerCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_THEME_RALLYMATCH_ROLES;

        public override ETTask<DData> Handle(DData args)
        {
            // Only the int field "id" is read from args and passed on.
            return SingleComponent<ThemeComponent>.Instance.GetRallyMatchRoles(args.QueryInt("id"));
        }
    }

    /// <summary>
    /// 跨服拉力赛对决：名次的队伍（12002）。
    /// </summary>
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_THEME_RALLYMATCH_ROLE : AInnerCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_THEME_RALLYMATCH_ROLE;

        public override ETTask<DData> Handle(DData args)
        {
            // Reads "id" and "rank" as ints; no other field of args is used here.
            return SingleComponent<ThemeComponent>.Instance.RallyMatchRoleTeam(args.QueryInt("id"), args.QueryInt("rank"));
        }
    }

    /// <summary>
    /// 跨服拉力赛对决：击败后替换名次（12003）。
    /// </summary>
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_THEME_RALLYMATCH_REPLACE : AInnerCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_THEME_RALLYMATCH_REPLACE;

        public override ETTask<DData> Handle(DData args)
        {
            // Unlike the other rally queries, this passes args whole to the component.
            return SingleComponent<ThemeComponent>.Instance.RallyMatchReplacePlayer(args);
        }
    }

    /// <summary>
    /// 跨服拉力赛对决：玩家的名次（12004）。
    /// </summary>
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_THEME_RALLYMATCH_RANK : AInnerCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_THEME_RALLYMATCH_RANK;

        public override ETTask<DData> Handle(DData args)
        {
            // "guid" arrives as a long and goes through RadixHelper.UID. Theme_RallySingleMatch
            // applies the same conversion to role.Guid.
            return SingleComponent<ThemeComponent>.Instance.GetRallyMatchPlayerRank(args.QueryInt("id"), RadixHelper.UID(args.QueryLong("guid")));
        }
    }

    /// <summary>
    /// 跨服拉力赛对决：第一名的模型（12005）。
    /// </summary>
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_THEME_RALLYMATCH_MODEL : AInnerCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_THEME_RALLYMATCH_MODEL;

        public override ETTask<DData> Handle(DData args)
        {
            // Only "id" is read from args.
            return SingleComponent<ThemeComponent>.Instance.GetRallyMatchModel(args.QueryInt("id"));
        }
    }

    /// <summary>
    /// 幸运回馈：跨服兑换（12040）。
    /// </summary>
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_LUCKY_CODE_EXCHANGE : AInnerCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_ZONE_LUCKY_CODE_EXCHANGE;

        public override ETTask<DData> Handle(DData args)
        {
            // The lucky-code calls go to ZoneThemeComponent rather than ThemeComponent, with args
            // passed whole.
            return SingleComponent<ZoneThemeComponent>.Instance.CMD_G2CS_ZONE_LUCKY_CODE_EXCHANGE(args);
        }
    }

    /// <summary>
    /// 幸运回馈：展示（12041）。
    /// </summary>
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_LUCKY_CODE_DISPLAY : AInnerCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_ZONE_LUCKY_CODE_DISPLAY;

        public override ETTask<DData> Handle(DData args)
        {
            // Forwards args unchanged, like the exchange call.
            return SingleComponent<ZoneThemeComponent>.Instance.CMD_G2CS_ZONE_LUCKY_CODE_DISPLAY(args);
        }
    }

    /// <summary>
    /// 幸运回馈：榜单（12042）。
    /// </summary>
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_LUCKY_CODE_BOARD : AInnerCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_ZONE_LUCKY_CODE_BOARD;

        public override ETTask<DData> Handle(DData args)
        {
            // Forwards args unchanged, like the exchange call.
            return SingleComponent<ZoneThemeComponent>.Instance.CMD_G2CS_ZONE_LUCKY_CODE_BOARD(args);
        }
    }
}
