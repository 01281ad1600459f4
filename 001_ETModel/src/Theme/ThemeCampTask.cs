/*
 * Theme entity that adds no state; its constructor only forwards to Theme.
 */
namespace ETModel
{
    /// <summary>
    /// 阵营战任务
    /// </summary>
    public class ThemeCampTask : Theme
    {
        public ThemeCampTask(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
