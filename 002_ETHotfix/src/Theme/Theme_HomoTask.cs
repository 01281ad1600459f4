namespace ETHotfix
{
    /// <summary>
    /// 任务进度取活动进度值的活动（ThemeHomoTask、商店等级任务）。
    /// </summary>
    [Theme(nameof(Theme_HomoTask))]
    public class Theme_HomoTask : Theme_ExpiredTask
    {
    }
}
