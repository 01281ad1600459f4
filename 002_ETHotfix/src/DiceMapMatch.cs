/*
 * Handles five zone-scene messages for dice-map matching. Two are AInnerMessage handlers that
 * return no reply, and three are commands that do. Four of them forward to
 * ZoneDiceMapMatchComponentSystem with the single ZoneDiceMapMatchComponent. The match-data
 * command instead reads directly from one player's DiceMapInfo, so it does not touch the match
 * component at all.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler(SceneType.Zone)]
    public class CMD_CS2G_ZONE_DICEMAP_MATCH_DATA : AInnerCommand
    {
        public override ushort MsgID => 16001;

        /// <summary>
        /// The method is async because the player has to be obtained before its data can be
        /// exported. RadixHelper.UID turns the guid query string into the id that
        /// PlayerComponent.GetOrLoad takes, and ExportMatchData's result becomes the reply.
        /// </summary>
        public async override ETTask<DData> Handle(DData args)
        {
            Player _player = await SingleComponent<PlayerComponent>.Instance.GetOrLoad(
                RadixHelper.UID(args.QueryString("guid"))
            );

            return _player.DiceMapInfo.ExportMatchData();
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class MSG_G2CS_ZONE_DICEMAP_UPDATE_PLAYER : AInnerMessage
    {
        public override ushort MsgID => 16002;
        /// <summary>
        /// As an AInnerMessage, the returned task only signals completion. The caller gets no DData
        /// back, so it cannot learn the outcome of the update from this handler.
        /// </summary>
        protected override ETTask Process(DData args)
        {
            return ZoneDiceMapMatchComponentSystem.MSG_G2CS_ZONE_DICEMAP_UPDATE_PLAYER(
                SingleComponent<ZoneDiceMapMatchComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DICEMAP_GET_MATCH : AInnerCommand
    {
        public override ushort MsgID => 16003;
        /// <summary>
        /// The get and select commands both reach the same component instance, so a selection made
        /// through the select command is held by the object that the get command reads from.
        /// </summary>
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneDiceMapMatchComponentSystem.CMD_G2CS_ZONE_DICEMAP_GET_MATCH(
                SingleComponent<ZoneDiceMapMatchComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_ZONE_DICEMAP_SELECT_MATCH : AInnerCommand
    {
        public override ushort MsgID => 16004;
        public override ETTask<DData> Handle(DData args)
        {
            return ZoneDiceMapMatchComponentSystem.CMD_G2CS_ZONE_DICEMAP_SELECT_MATCH(
                SingleComponent<ZoneDiceMapMatchComponent>.Instance,
                args
            );
        }
    }

    [MessageHandler(SceneType.Zone)]
    public class MSG_G2CS_ZONE_DICEMAP_FINISH_MATCH : AInnerMessage
    {
        public override ushort MsgID => 16005;
        /// <summary>
        /// Finishing a match is also a message with no reply, like the player update above.
        /// </summary>
        protected override ETTask Process(DData args)
        {
            return ZoneDiceMapMatchComponentSystem.MSG_G2CS_ZONE_DICEMAP_FINISH_MATCH(
                SingleComponent<ZoneDiceMapMatchComponent>.Instance,
                args
            );
        }
    }
}
