/*
 * Three inner commands, message ids 1008 to 1010, each passing its arguments to the matching
 * singleton component and returning that component's reply task unchanged.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The manager's answers to the lists the other roles pull from it at ready.
    /// </summary>
    public class CMD_A2M_LOAD_WHITELIST : AInnerCommand
    {
        public override ushort MsgID => 1008;

        /// <summary>
        /// Not async, so the component's task is returned directly and the caller's await gets its
        /// result or failure.
        /// </summary>
        public override ETTask<DData> Handle(DData args)
        {
            return SingleComponent<WhiteListComponent>.Instance.CMD_A2M_LOAD_WHITELIST(args);
        }
    }

    public class CMD_A2M_LOAD_WORD_FILTER : AInnerCommand
    {
        public override ushort MsgID => 1009;

        public override ETTask<DData> Handle(DData args)
        {
            return SingleComponent<WordFilterComponent>.Instance.CMD_A2M_LOAD_WORD_FILTER(args);
        }
    }

    public class CMD_A2M_LOAD_DIST_ALIAS : AInnerCommand
    {
        public override ushort MsgID => 1010;

        public override ETTask<DData> Handle(DData args)
        {
            return SingleComponent<DistAliasComponent>.Instance.CMD_A2M_LOAD_DIST_ALIAS(args);
        }
    }
}
