/*
 * Routes the zone-scene god region traffic. Most classes forward to ZoneGodRegionComponentSystem
 * with the single ZoneGodRegionComponent. Their requests cover top-three and full listings, battle
 * checks, removal and results, host and guard requests, grayer requests with agree, refuse,
 * agree-or-refuse-all and cancel, blessing, show data, host rewards and data sync. Two
 * AInnerMessage handlers instead relay to a player through PlayerComponent.Send and use no god
 * region state. Class names and the system methods they call do not always match, so read the
 * called method to see what a request does.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_GET_TOP3 : AInnerCommand
    {
        /// <summary>
        /// The IDs here are not in class order: sync data, declared last, is 9236, and the host
        /// request (9240) precedes the grayer request (9241) numerically although it is declared
        /// after it.
        /// </summary>
        public override ushort MsgID => 9231;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_GET_TOP3(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_GET_ALL : AInnerCommand
    {
        public override ushort MsgID => 9232;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_GET_ALL(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_CHECK_BATTLE : AInnerCommand
    {
        public override ushort MsgID => 9233;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_CHECK_BATTLE(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class MSG_G2CS_GODREGION_REMOVE_BATTLE : AInnerMessage
    {
        public override ushort MsgID => 9234;

        /// <summary>
        /// Removal is a message, so the caller gets no reply confirming it. Battle over, below, is
        /// a command and does return the system method's DData.
        /// </summary>
        protected override ETTask Process(DData args)
        {
            return ZoneGodRegionComponentSystem.MSG_G2CS_GODREGION_REMOVE_BATTLE(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }

    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_BATTLE_OVER : AInnerCommand
    {
        public override ushort MsgID => 9235;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_BATTLE_OVER(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_CS2G_GODREGION_COURT_DATA : AInnerCommand
    {
        public override ushort MsgID => 9237;
        public override ETTask<DData> Handle(DData args)
        {
            // The court-data request is answered by the HOST_DATA method, so court behaviour lives
            // under the HOST names in the system class.
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_HOST_DATA(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_CS2G_GODREGION_COURT_ME : AInnerCommand
    {
        public override ushort MsgID => 9238;
        public override ETTask<DData> Handle(DData args)
        {
            // Likewise, the court-me request calls HOST_ALL_DATA, so its reply is whatever that
            // method builds.
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_HOST_ALL_DATA(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_CS2G_GODREGION_TO_GUARD : AInnerCommand
    {
        public override ushort MsgID => 9329;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_TO_GUARD(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_REQUEST_GRAYER : AInnerCommand
    {
        /// <summary>
        /// This starts the grayer request family: request 9241, agree 9242, refuse 9243,
        /// agree-or-refuse-all 9244 and cancel 9248. Each is a separate command that reaches the
        /// same component instance.
        /// </summary>
        public override ushort MsgID => 9241;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_REQUEST_GRAYER(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_HOST_REQUEST : AInnerCommand
    {
        public override ushort MsgID => 9240;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_HOST_REQUEST(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_HOST_REQUEST_SETING : AInnerCommand
    {
        /// <summary>
        /// SETING, and the ARGEE and REFUES spellings below, are the exact method names on
        /// ZoneGodRegionComponentSystem. A call has to use them as written or it will not compile.
        /// </summary>
        public override ushort MsgID => 9245;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_HOST_REQUEST_SETING(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_REQUEST_GRAYER_ARGEE : AInnerCommand
    {
        public override ushort MsgID => 9242;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_REQUEST_GRAYER_ARGEE(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_REQUEST_GRAYER_REFUES : AInnerCommand
    {
        public override ushort MsgID => 9243;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_REQUEST_GRAYER_REFUES(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_REQUEST_GRAYER_ARGEE_REFUES_ALL : AInnerCommand
    {
        public override ushort MsgID => 9244;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_REQUEST_GRAYER_ARGEE_REFUES_ALL(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_OVER_BLESSING : AInnerCommand
    {
        public override ushort MsgID => 9246;

        public override ETTask<DData> Handle(DData args)
        {
            // Like every forwarding handler in this file, it adds no checks of its own. Any
            // validation of the blessing request happens inside the system method.
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_OVER_BLESSING(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_GET_SHOW_DATA : AInnerCommand
    {
        public override ushort MsgID => 9247;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_GET_SHOW_DATA(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_REQUEST_GRAYER_CANCEL : AInnerCommand
    {
        public override ushort MsgID => 9248;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_REQUEST_GRAYER_CANCEL(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_SHOW_HOST_REWARD : AInnerCommand
    {
        /// <summary>
        /// Showing the host reward (9249) and getting it (9250) are two separate commands, so
        /// displaying a reward and claiming it are handled by two system methods.
        /// </summary>
        public override ushort MsgID => 9249;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_SHOW_HOST_REWARD(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_GET_HOST_REWARD : AInnerCommand
    {
        public override ushort MsgID => 9250;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_GET_HOST_REWARD(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class MSG_CS2G_GODREGION_REFRESH_HOST : AInnerMessage
    {
        public override ushort MsgID => 9251;

        /// <summary>
        /// The method is async so that it can return an ETTask. It has no real work to await, so
        /// awaiting the completed task finishes it at once. Send is called without await, so the
        /// handler completes as soon as Send returns.
        /// </summary>
        protected override async ETTask Process(DData args)
        {
            var playerComponent = SingleComponent<PlayerComponent>.Instance;

            // The target comes from the id query value, and the code 510 is sent to that player
            // with the shared DData.Empty payload, so no arguments reach the player.
            playerComponent.Send(args.QueryLong("id"), 510, DData.Empty);

            await ETTask.CompletedTask;
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class MSG_CS2G_GODREGION_REQUEST : AInnerMessage
    {
        public override ushort MsgID => 9252;

        protected override async ETTask Process(DData args)
        {
            var playerComponent = SingleComponent<PlayerComponent>.Instance;

            // Unlike the refresh above, the whole args, including its id field, is passed on as
            // the payload under code 511.
            playerComponent.Send(args.QueryLong("id"), 511, args);

            await ETTask.CompletedTask;
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_GODREGION_SYNC_DATA : AInnerCommand
    {
        public override ushort MsgID => 9236;

        /// <summary>
        /// Although it is declared last, sync data uses ID 9236, which falls inside the run of
        /// battle handlers near the top.
        /// </summary>
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneGodRegionComponentSystem.CMD_G2CS_GODREGION_SYNC_DATA(
                SingleComponent<ZoneGodRegionComponent>.Instance,
                args
            );
        }
    }
}
