/*
 * Copies the dirty keys that are also in LegionFigureType.BasicTypes into a new DData and sends it
 * with the legion's Guid to SyncZoneFigure.
 */
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class SyncDirty_LegionFigureFlush : AAsyncEvent<AsyncEvent.LegionFigureFulsh>
    {
        protected override async ETTask Run( AsyncEvent.LegionFigureFulsh arg )
        {
            Legion legion = arg.Data.Domain;

            if ( arg.Dirty == null || legion == null )
                return;

            DData d = null;

            foreach ( var p in LegionFigureType.BasicTypes )
            {
                if ( arg.Dirty.ContainsKey( p ) )
                {
                    // The DData is created only on the first match, so if no basic type is dirty d
                    // stays null and no sync call is made.
                    if ( d == null )
                        d = new DData();

                    d.Set( p, arg.Dirty.Query( p ) );
                }
            }

            if ( d != null )
                LegionSystem.SyncZoneFigure( SingleComponent<LegionComponent>.Instance, legion.Guid, d );

            await ETTask.CompletedTask;
        }
    }
}
