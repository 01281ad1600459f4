namespace ETHotfix
{
    /// <summary>
    /// 没有配置调度器的活动用的调度器。
    /// </summary>
    [Theme(nameof(Theme_Common))]
    public class Theme_Common : Theme_ExpiredTask
    {
    }
}
