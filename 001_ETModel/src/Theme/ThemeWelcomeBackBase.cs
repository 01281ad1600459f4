/*
 * Rewardable base for the return themes, holding two long values: StartupTime under p1 and
 * DownTime under p2. Subclasses that add fields start at p3.
 */
namespace ETModel
{
    /// <summary>
    /// 回归活动
    /// </summary>
    public class ThemeWelcomeBackBase : Theme, IPlayRewardable
    {
        public long StartupTime
        {
            get { return GetLong("p1"); }
            set { SetLong("p1", value); }
        }

        public long DownTime
        {
            get { return GetLong("p2"); }
            set { SetLong("p2", value); }
        }

        public ThemeWelcomeBackBase(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
