/*
 * Routes zone-scene legion cup traffic to two systems. ZoneLegionCupComponentSystem, with the
 * single ZoneLegionCupComponent, serves one sync message, voting, vote list, vote match, group and
 * match loading, last champion and the team lookup. LegionCupMatchSystem, with the single
 * LegionCupMatchComponent, serves the other sync message, the reset, the role-bound vote, the team
 * list and the season balance. The two sync classes differ only in their direction prefix but
 * reach different components, so the class, not the shared suffix, decides which component a
 * message affects.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler(SceneType.Zone)]
    public class MSG_G2CS_ZONELEGIONCUP_SYNC_REMOTE : AInnerMessage
    {
        /// <summary>
        /// 13701 reaches the zone component, while the CS2G sync below (13702) reaches the match
        /// component. Both pass args through unchanged and send no reply.
        /// </summary>
        public override ushort MsgID => 13701;

        protected override ETTask Process(DData args)
        {
            return ZoneLegionCupComponentSystem.MSG_G2CS_ZONELEGIONCUP_SYNC_REMOTE(
                    SingleComponent<ZoneLegionCupComponent>.Instance, args
                );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class MSG_CS2G_ZONELEGIONCUP_SYNC_REMOTE : AInnerMessage
    {
        public override ushort MsgID => 13702;

        protected override ETTask Process(DData args)
        {
            return LegionCupMatchSystem.MSG_CS2G_ZONELEGIONCUP_SYNC_REMOTE(
                SingleComponent<LegionCupMatchComponent>.Instance, args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class MSG_CS2G_ZONELEGIONCUP_RESET : AInnerMessage
    {
        /// <summary>
        /// Reset is a message, so its caller gets no reply. It uses 13711, which is separate from
        /// the 13701–13708 block.
        /// </summary>
        public override ushort MsgID => 13711;

        protected override ETTask Process(DData args)
        {
            return LegionCupMatchSystem.MSG_CS2G_ZONELEGIONCUP_RESET(
                    SingleComponent<LegionCupMatchComponent>.Instance, args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONELEGIONCUP_VOTE : AInnerCommand
    {
        /// <summary>
        /// This vote (13703) is a plain command on the zone component. The CS2G vote (13706) goes
        /// through AInnerZoneRoleCommand and the match component instead.
        /// </summary>
        public override ushort MsgID => 13703;

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneLegionCupComponentSystem.CMD_G2CS_ZONELEGIONCUP_VOTE(
                    SingleComponent<ZoneLegionCupComponent>.Instance, args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONELEGIONCUP_VOTE_LIST : AInnerCommand
    {
        public override ushort MsgID => 13704;

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneLegionCupComponentSystem.CMD_G2CS_ZONELEGIONCUP_VOTE_LIST(
                    SingleComponent<ZoneLegionCupComponent>.Instance, args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONELEGIONCUP_VOTE_MATCH : AInnerCommand
    {
        public override ushort MsgID => 13705;

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneLegionCupComponentSystem.CMD_G2CS_ZONELEGIONCUP_VOTE_MATCH(
                    SingleComponent<ZoneLegionCupComponent>.Instance, args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONELEGIONCUP_LOAD_GROUPS : AInnerCommand
    {
        /// <summary>
        /// Groups use 13707 and a single match uses 13708. IDs 13709, 13710 and 13715 are not used
        /// by any handler in this file.
        /// </summary>
        public override ushort MsgID => 13707;

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneLegionCupComponentSystem.CMD_G2CS_ZONELEGIONCUP_LOAD_GROUPS(
                    SingleComponent<ZoneLegionCupComponent>.Instance, args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONELEGIONCUP_LOAD_MATCH : AInnerCommand
    {
        public override ushort MsgID => 13708;

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneLegionCupComponentSystem.CMD_G2CS_ZONELEGIONCUP_LOAD_MATCH(
                    SingleComponent<ZoneLegionCupComponent>.Instance, args
            );
        }
    }
    [MessageHandler(SceneType.Zone)]
    public class CMD_CS2G_ZONELEGIONCUP_VOTE : AInnerZoneRoleCommand
    {
        public override ushort MsgID => 13706;

        /// <summary>
        /// The base class supplies role and me. They are forwarded with args, so the match system
        /// receives the caller's role without looking it up here.
        /// </summary>
        protected override ETTask<DData> Process(Role role, string me, DData args)
        {
            return LegionCupMatchSystem.CMD_CS2G_ZONELEGIONCUP_VOTE(
                SingleComponent<LegionCupMatchComponent>.Instance, role, me, args
            );
        }

    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONELEGIONCUP_LAST_CHAMPION : AInnerCommand
    {
        public override ushort MsgID => 13712;

        public override ETTask<DData> Handle(DData args)
        {
            // The last champion lookup (13712) reads through the zone component, not the match
            // component that handles reset and season balance.
            return ZoneLegionCupComponentSystem.CMD_G2CS_ZONELEGIONCUP_LAST_CHAMPION(
                    SingleComponent<ZoneLegionCupComponent>.Instance, args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_CS2G_ZONELEGIONCUP_GET_TEAM_LIST : AInnerCommand
    {
        public override ushort MsgID => 13713;

        public override ETTask<DData> Handle(DData args)
        {
            // The team list is served by the match component. The single-team request (13716)
            // below uses the zone component, so the two can read from different stores.
            return LegionCupMatchSystem.CMD_CS2G_ZONELEGIONCUP_GET_TEAM_LIST(
                SingleComponent<LegionCupMatchComponent>.Instance, args
            );
        }

    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_CS2G_ZONELEGIONCUP_SEASON_BALANCE : AInnerCommand
    {
        public override ushort MsgID => 13714;

        public override ETTask<DData> Handle(DData args)
        {
            // The season balance for the cup calls the method named
            // CMD_CS2G_ZONE_LEGIONWAR_SEASON_BALANCE on LegionCupMatchSystem, with the
            // LegionCupMatchComponent instance.
            return LegionCupMatchSystem.CMD_CS2G_ZONE_LEGIONWAR_SEASON_BALANCE(
                SingleComponent<LegionCupMatchComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONELEGIONCUP_GET_TEAM : AInnerCommand
    {
        public override ushort MsgID => 13716;

        public override ETTask<DData> Handle(DData args)
        {
            // 13716 is the highest legion cup ID used here. Like the other zone component
            // commands, its reply is exactly the DData that the system method returns.
            return ZoneLegionCupComponentSystem.CMD_G2CS_ZONELEGIONCUP_GET_TEAM(
                    SingleComponent<ZoneLegionCupComponent>.Instance, args
            );
        }
    }
}
