/*
 * Server object stored under data key "p7" that holds one integer at its inner key "p1", read with
 * a default of 0. It also holds four shared FragmentValue definitions, each built from a short key
 * and the number 12.
 */
namespace ETModel
{
    // 充值活动自定义
    public class GameChargeProfile : AServerObject
    {
        public override string DataKey => "p7";

        /// <summary>
        /// 某种BUFF玩法
        /// </summary>
        public int PassFight
        {
            get => GetInt("p1", 0);
            set => SetInt("p1", value);
        }

        public GameChargeProfile(DDomain domain, DData db = null) : base(domain, db, false)
        {
        }

        public static readonly FragmentValue FundTower = new FragmentValue("0a", 12);
        public static readonly FragmentValue FundChapter = new FragmentValue("0b", 12);
        public static readonly FragmentValue FundTitle = new FragmentValue("0c", 12);
        public static readonly FragmentValue FundFishing = new FragmentValue("0d", 12);
    }
}
