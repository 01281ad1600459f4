/*
 * Writes a legion object's dirty DData to Redis.COMMON under the DomainKey plus DataKey key,
 * except when Dirty is null or the object is a replica.
 */
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class Redis_LegionObjectFlush : AAsyncEvent<AsyncEvent.LegionObjectFlush>
    {
        protected override async ETTask Run( AsyncEvent.LegionObjectFlush arg )
        {
            if ( arg.Dirty == null || arg.Data.IsReplica )
                return;

            await Redis.COMMON.SafeUpdateDDataAsync( RedisConst.GenerateKey( arg.Data.Domain.DomainKey, arg.Data.DataKey ), arg.Dirty );
        }
    }
}
