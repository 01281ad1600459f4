/*
 * Answers one zone-scene command by passing its arguments, together with the single
 * LegionWarComponent instance, to LegionWarComponentSystem, and returns that method's task as the
 * reply.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler(SceneType.Zone)]
    public class CMD_CS2G_ZONE_LEGIONWAR_MATCH : AInnerCommand
    {
        public override ushort MsgID => 7301;

        public override ETTask<DData> Handle(DData args)
        {
            return LegionWarComponentSystem.CMD_CS2G_ZONE_LEGIONWAR_MATCH(
                    SingleComponent<LegionWarComponent>.Instance,
                    args
            );
        }
    }
}
