/*
 * Writes a legion container's dirty DData to Redis.COMMON under a key built from DomainKey and
 * DataKey, skipping it when Dirty is null or the data is a replica.
 */
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class Redis_LegionContainerFlush : AAsyncEvent<AsyncEvent.LegionContainerFlush>
    {
        protected override async ETTask Run( AsyncEvent.LegionContainerFlush arg )
        {
            if ( arg.Dirty == null || arg.Data.IsReplica )
                return;

            await Redis.COMMON.SafeUpdateDDataAsync( RedisConst.GenerateKey( arg.Data.Domain.DomainKey, arg.Data.DataKey ), arg.Dirty );
        }
    }
}
