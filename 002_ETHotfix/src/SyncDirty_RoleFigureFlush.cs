/*
 * Reacts to a role's figure flush by flagging the role dirty in the figure component, then copying
 * each dirty entry whose key is in FigureType.LegionMemberFigures onto the role's member entry in
 * its zone legion.
 */
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class SyncDirty_RoleFigureFlush : AAsyncEvent<AsyncEvent.RoleFigureFulsh>
    {
        protected override async ETTask Run( AsyncEvent.RoleFigureFulsh arg )
        {
            if ( arg.Dirty == null )
                return;

            Role role = arg.Data.Domain;

            // 设置角色脏数据标志
            FigureComponentSystem.SetSyncDirty( SingleComponent<FigureComponent>.Instance, role.Guid );

            Legion legion = LegionSystem.GetZoneLegion( SingleComponent<LegionComponent>.Instance, role.Legion.Guid );

            // If the legion or member lookup returns null, only the dirty flag set above takes
            // effect.
            if ( legion != null )
            {
                LegionMember m = legion.GetMember( role.Guid );

                if ( m != null )
                    foreach ( var p in arg.Dirty )
                        if ( FigureType.LegionMemberFigures.Contains( p.Key ) )
                            m.Set( p.Key, p.Value );
            }

            await ETTask.CompletedTask;
        }
    }
}
