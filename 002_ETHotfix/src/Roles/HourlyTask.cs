using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 每小时事件: at the start of each hour (game time) every role runs the [Event("Hourly")]
    /// handlers with the time and the hour of the day (TA_HourlyEvent).
    /// </summary>
    [TimeTask(AppType.All)]
    public class HourlyTask : ATimeTask
    {
        public override string Name { get => "Hourly"; }

        protected override void Setup()
        {
            int now = DateMgr.Game.Now;
            m_Scheduler.SetTime(now - now % DateMgr.SECONDS_OF_HOUR).SetStep(1, TimeUnitType.Hour);
        }

        protected override void OnStep(TimeScheduler scheduler)
        {
            Publish(DateMgr.Game.Now);
        }

        public static void Publish(long now)
        {
            int hour = (int)((now - DateMgr.Game.GetDayStartTime(now)) / DateMgr.SECONDS_OF_HOUR);
            Game.EventSystem.Run("Hourly", now, hour);
        }
    }
}
