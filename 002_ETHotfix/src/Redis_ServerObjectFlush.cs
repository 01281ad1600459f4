/*
 * Writes a server object's dirty DData to its ServerDomain's own Redis under the domain-generated
 * key for DataKey; a null Dirty skips the write.
 */
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class Redis_ServerObjectFlush : AAsyncEvent<AsyncEvent.ServerObjectFlush>
    {
        protected override async ETTask Run( AsyncEvent.ServerObjectFlush arg )
        {
            if ( arg.Dirty == null )
                return;

            ServerDomain domain = arg.Data.Domain;

            await domain.Redis.SafeUpdateDDataAsync( domain.GenerateKey( arg.Data.DataKey ), arg.Dirty );
        }
    }
}
