/*
 * Per-role data of the 冰雪小屋 theme: diamond-task state packed 16 bits per grid cell under key 0h,
 * plus the Diamond integer under p1.
 */
namespace ETModel
{
    /// <summary>
    /// 冰雪小屋
    /// </summary>
    public class IceSnowHouse : Theme
    {
        /// <summary>
        /// 钻石任务（按格子）
        /// </summary>
        public static readonly FragmentValue32 DiamondTaskFlag = new FragmentValue32("0h", 16);

        public int Diamond
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public IceSnowHouse(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
