/*
 * Auto-hosting rule choices for normal and tower content, where 0 means no rule is selected.
 */
namespace ETHotfix
{
    public enum HangTypeNormal
    {
        No          = 0, //未选择任何托管规则
        Normal_1    = 1, //每隔1小时且在1小时内，每10分钟，托管1次
        /// <summary>
        /// Per its comment, this differs from Normal_1 only by refreshing at the fifth minute.
        /// </summary>
        Normal_5    = 2, //每隔1小时且在1小时内，每10分钟，托管1次,只在第5分钟刷新
    }

    public enum HangTypeTower
    {
        No          = 0, //未选择任何托管规则
        Tower_1     = 1, //每隔2小时且在1小时内，每5分钟，托管1次
        Tower_5     = 2, //每隔2小时且在1小时内，每5分钟，托管1次,只在第5分钟刷新
    }
}
