/*
 * Units for step lengths; TimeScheduler.SetStep converts Second through Week and treats None and
 * Month as no step.
 */
namespace ETModel
{
    /// <summary>
    /// 时间单位（配置列按名字读取）。
    /// </summary>
    public enum TimeUnitType
    {
        None = 0,
        Second = 1,
        Minute = 2,
        Hour = 3,
        Day = 4,
        Week = 5,
        Month = 6,
    }
}
