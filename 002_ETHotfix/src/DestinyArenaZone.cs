/*
 * Binds ten zone-scene destiny arena commands to static methods of
 * ZoneDestinyArenaComponentSystem. Every class has the same shape: a fixed MsgID, then Handle
 * passes the ZoneDestinyArenaComponent singleton and the raw arguments to the matching method and
 * returns its task as the reply. All ten receive the same component instance, so any state one
 * method keeps on it is what the others see. The cup top-three request is served here by this
 * arena component, not by the cup component that the other cup handlers use.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DESTINYARENA_BATTLE_LIST : AInnerCommand
    {
        /// <summary>
        /// The expression-bodied getter returns the same constant as the shorter arrow form used
        /// further down, so both forms behave alike.
        /// </summary>
        public override ushort MsgID { get => 17201; }

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneDestinyArenaComponentSystem.CMD_G2CS_ZONE_DESTINYARENA_BATTLE_LIST(
                    SingleComponent<ZoneDestinyArenaComponent>.Instance,
                    args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DESTINYARENA_BATTLE_INFO : AInnerCommand
    {
        public override ushort MsgID { get => 17202; }

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneDestinyArenaComponentSystem.CMD_G2CS_ZONE_DESTINYARENA_BATTLE_INFO(
                SingleComponent<ZoneDestinyArenaComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DESTINYARENA_BATTLE_CHECK : AInnerCommand
    {
        /// <summary>
        /// The battle IDs run 17201 to 17204 (list, info, check, balance). The later IDs do not
        /// follow class order: sweep is 17217, rank 17218, season vote list 17219, cup top three
        /// 17220, player info 17221 and balance top 17222.
        /// </summary>
        public override ushort MsgID { get => 17203; }

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneDestinyArenaComponentSystem.CMD_G2CS_ZONE_DESTINYARENA_BATTLE_CHECK(
                    SingleComponent<ZoneDestinyArenaComponent>.Instance,
                    args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DESTINYARENA_BATTLE_BALANCE : AInnerCommand
    {
        public override ushort MsgID { get => 17204; }

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneDestinyArenaComponentSystem.CMD_G2CS_ZONE_DESTINYARENA_BATTLE_BALANCE(
                SingleComponent<ZoneDestinyArenaComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DESTINYARENA_SWEEP : AInnerCommand
    {
        /// <summary>
        /// Sweep has no reply shape of its own here, since Handle returns whatever DData the system
        /// method produces.
        /// </summary>
        public override ushort MsgID { get => 17217; }

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneDestinyArenaComponentSystem.CMD_G2CS_ZONE_DESTINYARENA_SWEEP(
                SingleComponent<ZoneDestinyArenaComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DESTINYARENA_RANK: AInnerCommand
    {
        /// <summary>
        /// The cup handlers use 17210, 17213, 17214 and 17216 from the same 172xx range, so arena
        /// and cup IDs are interleaved rather than grouped.
        /// </summary>
        public override ushort MsgID => 17218;

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneDestinyArenaComponentSystem.CMD_G2CS_ZONE_DESTINYARENA_RANK(
                SingleComponent<ZoneDestinyArenaComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DESTINYARENA_BALANCE_TOP : AInnerCommand
    {
        /// <summary>
        /// Balance top carries the highest ID in this set, 17222, although it sits before the vote
        /// list, cup and player handlers in the file.
        /// </summary>
        public override ushort MsgID => 17222;

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneDestinyArenaComponentSystem.CMD_G2CS_ZONE_DESTINYARENA_BALANCE_TOP(
                SingleComponent<ZoneDestinyArenaComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DESTINYARENA_SEASON_VOTE_LIST : AInnerCommand
    {
        public override ushort MsgID => 17219;

        public override ETTask<DData> Handle(DData args)
        {
            return ZoneDestinyArenaComponentSystem.CMD_G2CS_ZONE_DESTINYARENA_SEASON_VOTE_LIST(
                SingleComponent<ZoneDestinyArenaComponent>.Instance,
                args
            );
        }        
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DESTINYARENA_CUP_TOP3: AInnerCommand
    {
        public override ushort MsgID => 17220;

        public override ETTask<DData> Handle(DData args)
        {
            // This call goes to the arena component, not to ZoneDestinyArenaCupComponent. If cup
            // results are moved between components, this call has to follow them.
            return ZoneDestinyArenaComponentSystem.CMD_G2CS_ZONE_DESTINYARENA_CUP_TOP3(
                SingleComponent<ZoneDestinyArenaComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DESTINYARENA_GET_PLAYER_INFO: AInnerCommand
    {
        public override ushort MsgID => 17221;

        public override ETTask<DData> Handle(DData args)
        {
            // This is a plain AInnerCommand, so no Role is resolved for it. Unlike the role-bound
            // vote command, whatever identifies the player has to travel inside args.
            return ZoneDestinyArenaComponentSystem.CMD_G2CS_ZONE_DESTINYARENA_GET_PLAYER_INFO(
                SingleComponent<ZoneDestinyArenaComponent>.Instance,
                args
            );
        }
    }
}
