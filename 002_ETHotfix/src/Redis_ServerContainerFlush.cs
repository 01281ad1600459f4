/*
 * Writes a server container's dirty DData to its ServerDomain's own Redis under the
 * domain-generated key for DataKey; a null Dirty skips the write.
 */
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class Redis_ServerContainerFlush : AAsyncEvent<AsyncEvent.ServerContainerFlush>
    {
        protected override async ETTask Run( AsyncEvent.ServerContainerFlush arg )
        {
            if ( arg.Dirty == null )
                return;

            ServerDomain domain = arg.Data.Domain;

            await domain.Redis.SafeUpdateDDataAsync( domain.GenerateKey( arg.Data.DataKey ), arg.Dirty );
        }
    }
}
