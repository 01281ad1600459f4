/*
 * Routes four zone-scene destiny arena cup messages to static system methods. Three are plain
 * commands served by the single ZoneDestinyArenaCupComponent. The vote command instead derives
 * from AInnerZoneRoleCommand, so its base class hands it a Role and a string before Process runs,
 * and it is served by DestinyArenaCupMatchComponent. None of the classes has fields of its own,
 * and each returns the system method's task unchanged as its result.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DESTINYARENA_CUP_MY_MATCH : AInnerCommand
    {
        public override ushort MsgID => 17213;

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneDestinyArenaCupComponentSystem.CMD_G2CS_ZONE_DESTINYARENA_CUP_MY_MATCH(
                    SingleComponent<ZoneDestinyArenaCupComponent>.Instance,
                    args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DESTINYARENA_CUP_UPDATE_TEAM: AInnerCommand
    {
        public override ushort MsgID => 17214;

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneDestinyArenaCupComponentSystem.CMD_G2CS_ZONE_DESTINYARENA_CUP_UPDATE_TEAM(
                SingleComponent<ZoneDestinyArenaCupComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DESTINYARENA_CUP_RANK: AInnerCommand
    {
        public override ushort MsgID => 17216;

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneDestinyArenaCupComponentSystem.CMD_G2CS_ZONE_DESTINYARENA_CUP_RANK(
                SingleComponent<ZoneDestinyArenaCupComponent>.Instance,
                args
            );
        }
    }   

    [MessageHandler(SceneType.Zone)]
    public class CMD_CS2G_ZONEDESTINYARENACUP_VOTE : AInnerZoneRoleCommand
    {
        public override ushort MsgID => 17210;

        /// <summary>
        /// Role and me come from the AInnerZoneRoleCommand base and are forwarded untouched,
        /// together with args, so the system method gets the caller's role without a second lookup
        /// here.
        /// </summary>
        protected override ETTask<DData> Process(Role role, string me, DData args)
        {
            return DestinyArenaCupMatchSystem.CMD_CS2G_ZONEDESTINYARENACUP_VOTE(
                SingleComponent<DestinyArenaCupMatchComponent>.Instance, role, me, args
            );
        }
    }
}
