/*
 * Writes a role container's dirty DData to Redis.USER under the key built from DomainKey and
 * DataKey; a null Dirty skips the write.
 */
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class Redis_RoleContainerFlush : AAsyncEvent<AsyncEvent.RoleContainerFlush>
    {
        protected override async ETTask Run( AsyncEvent.RoleContainerFlush arg )
        {
            if ( arg.Dirty == null )
                return;

            await Redis.USER.SafeUpdateDDataAsync( RedisConst.GenerateKey( arg.Data.Domain.DomainKey, arg.Data.DataKey ), arg.Dirty );
        }
    }
}
