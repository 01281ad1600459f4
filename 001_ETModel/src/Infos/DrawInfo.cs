namespace ETModel
{
    /// <summary>
    /// The role's draw counters: normal and race draws, the draws toward the diamond guarantee,
    /// the limits of the reward board's red tasks and what the random boxes still hold back.
    /// </summary>
    public class DrawInfo : IRoleObject
    {
        public override string DataKey => "draw";

        public DrawInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int TotalNormalTimes { get => GetInt("tn"); set => SetInt("tn", value); }

        public int TotalRaceTimes { get => GetInt("tr"); set => SetInt("tr", value); }

        public int DiamondTotalTimes { get => GetInt("dt"); set => SetInt("dt", value); }

        public int RewardBoardRedLimit { get => GetInt("rbr"); set => SetInt("rbr", value); }

        public int RewardBoardRedDiamondLimit { get => GetInt("rbd"); set => SetInt("rbd", value); }

        /// <summary>
        /// Random record id → the boxes still to open before its limited item may come again.
        /// </summary>
        public DData BoxRandomRecord { get => GetData("brr"); set => Set("brr", value); }
    }
}
