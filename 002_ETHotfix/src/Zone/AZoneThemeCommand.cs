/*
 * Routes an inner command to a cross-server activity handler. Handle looks the handler up by id
 * and answers an error at once when none exists; otherwise it defers to the subclass's Run.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 跨服活动的命令：按 "id"（活动编号）找到 T 类型的调度器，交给 Run；没有这个活动的调度器时
    /// 为 Activity_Over（与 activity_oper 的跨服重置相同）。
    /// </summary>
    public abstract class AZoneThemeCommand<T> : AInnerCommand where T : AZoneThemeHandler
    {
        public override ETTask<DData> Handle(DData args)
        {
            var handler = ZoneThemeComponentSystem.GetHandler<T>(SingleComponent<ZoneThemeComponent>.Instance, args.QueryInt("id"));
            if (handler == null)
                return ETTask<DData>.FromResult(ResponseUtil.CommonError("Activity_Over"));
            // Run always gets a non-null handler, so subclasses need not check it.
            return Run(handler, args);
        }

        protected abstract ETTask<DData> Run(T handler, DData args);
    }
}
