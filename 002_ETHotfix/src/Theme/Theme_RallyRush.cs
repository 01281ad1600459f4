/*
 * Runs the rally rush schedule. A ChainTimer built from StartTime and Config.Duration ticks
 * through the period, and each tick writes fresh seeds into the module's working RallyRushData for
 * this theme.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 拉力赛竞猜：活动期间按 RallyRushConfig 的定时器推进每天的比赛轮次，轮次到达时把已开赛轮次的
    /// 比赛种子写进全服模块。
    /// </summary>
    [Theme("RallyRush")]
    public class Theme_RallyRush : Theme_RankTask
    {
        protected RallyRushModule m_Module;

        public ChainTimer Timer { get; private set; }

        protected override void OnInitialized()
        {
            // The module is fetched once, at initialization. OnTimer checks it for null.
            m_Module = ThemeComponentSystem.GetModule<RallyRushModule>(SingleComponent<ThemeComponent>.Instance, "RallyRush");
        }

        protected override void OnStart(TimeScheduler scheduler)
        {
            ThemeModuleSystem.Start(m_Module, this);
            // Any timer left from an earlier start is disposed before this period's timer is
            // created.
            Timer?.Dispose();
            Timer = RallyRushConfig.CreateTimer(StartTime, Config.Duration).SetHandler(OnTimer);
            Timer.Start();
        }

        protected override void OnStop(TimeScheduler scheduler)
        {
            // The timer is disposed and cleared first; the module is stopped after it.
            Timer?.Dispose();
            Timer = null;
            ThemeModuleSystem.Stop(m_Module, this);
        }

        protected override void OnDispose()
        {
            Timer?.Dispose();
            Timer = null;
        }

        private void OnTimer(ChainTimer timer)
        {
            // If there is no working data for this theme id, the tick is ignored. Otherwise the
            // seed list is replaced, not merged.
            RallyRushData data = m_Module?.GetWorking(ID);
            if (data != null)
            {
                data.Seeds = RallyRushConfig.GenerateSeeds(timer);
            }
        }
    }
}
