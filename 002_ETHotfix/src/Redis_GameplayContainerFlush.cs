/*
 * Writes a gameplay container's dirty DData to its GameplayDomain's own Redis under the
 * domain-generated key for DataKey; a null Dirty skips the write.
 */
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class Redis_GameplayContainerFlush : AAsyncEvent<AsyncEvent.GameplayContainerFlush>
    {
        protected override async ETTask Run( AsyncEvent.GameplayContainerFlush arg )
        {
            if ( arg.Dirty == null )
                return;

            GameplayDomain domain = arg.Data.Domain;

            await domain.Redis.SafeUpdateDDataAsync( domain.GenerateKey( arg.Data.DataKey ), arg.Dirty );
        }
    }
}
