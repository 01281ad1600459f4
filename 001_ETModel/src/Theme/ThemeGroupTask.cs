/*
 * Theme entity carrying one boolean flag, NoResetGroupTask, stored under key p1 through Theme's
 * GetBoolean and SetBoolean.
 */
namespace ETModel
{
    /// <summary>
    /// 分组任务
    /// </summary>
    public class ThemeGroupTask : Theme
    {
        public bool NoResetGroupTask
        {
            get { return GetBoolean("p1"); }
            set { SetBoolean("p1", value); }
        }

        public ThemeGroupTask(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
