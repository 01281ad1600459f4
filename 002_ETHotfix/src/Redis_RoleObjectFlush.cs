/*
 * Writes a role object's dirty DData to Redis.USER under the key built from DomainKey and DataKey;
 * a null Dirty skips the write.
 */
using ETModel;
using System;

namespace ETHotfix
{
    [AsyncEvent]
    public class Redis_RoleObjectFlush : AAsyncEvent<AsyncEvent.RoleObjectFlush>
    {
        protected override async ETTask Run( AsyncEvent.RoleObjectFlush arg )
        {
            if ( arg.Dirty == null )
                return;

            await Redis.USER.SafeUpdateDDataAsync( RedisConst.GenerateKey( arg.Data.Domain.DomainKey, arg.Data.DataKey ), arg.Dirty );
        }
    }
}
