/*
 * Sign-in theme entity holding a static DailyValue flag descriptor and a base make-up count
 * constant of 1. It also stores a make-up count as an int under p1 and a boolean under p2.
 */
namespace ETModel
{
    /// <summary>
    /// 新春签到
    /// </summary>
    public class ThemeNewSpringSign : Theme
    {
        /// <summary>
        /// 初始补签次数
        /// </summary>
        public const int BASE_RETROACTIVE = 1;
        /// <summary>
        /// 签到标记（按天）
        /// </summary>
        public static readonly BitFlagValue32 DailyValue = new BitFlagValue32("0h", 1);

        public int Retroactive
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public bool IsAdd
        {
            get { return GetBoolean("p2"); }
            set { SetBoolean("p2", value); }
        }

        public ThemeNewSpringSign(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
