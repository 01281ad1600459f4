/*
 * Every property reads and writes its own short key in the role's legion data, looking it up again
 * on each access. The static flag and fragment values are shared by all instances and keep no
 * state of their own. The Check, Get and Clear methods pass this object to them, so the per-id
 * aid, donate, red-packet and wild-roar values live in this object's data.
 */
namespace ETModel
{
    /// <summary>
    /// The role's side of its guild: the guild it is in (Guid, null for none) and when it left,
    /// its aid, boss, red-packet, shop and wild-roar counters.
    /// </summary>
    public class LegionInfo : IRoleObject
    {
        /// <summary>
        /// These statics hold only a key and a number. Their data is read from and written to the
        /// LegionInfo handed to them, so a single instance serves every role.
        /// </summary>
        private static readonly BitFlagValue s_AidAchieve = new BitFlagValue("aa", 1);

        private static readonly FragmentValue s_DonateTimes = new FragmentValue("dt", 8);

        private static readonly FragmentValue s_RedPackTaskTimes = new FragmentValue("rpt", 8);

        private static readonly FragmentValue s_WildRoarShopTimes = new FragmentValue("wrst", 8);

        /// <summary>
        /// The role stores this object's data under this key.
        /// </summary>
        public override string DataKey => "legion";

        public LegionInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public string Guid { get => GetString("id"); set => SetString("id", value); }

        /// <summary>
        /// Only null is tested, so any stored guild id counts as membership. Leaving a guild means
        /// setting Guid to null.
        /// </summary>
        public bool IsJoin => Guid != null;

        public long QuitTime { get => GetLong("qt"); set => SetLong("qt", value); }

        public DData AidInfo { get => GetData("aid"); set => Set("aid", value); }

        public long AidChatTime { get => GetLong("act"); set => SetLong("act", value); }

        public int WeeklyAidTimes { get => GetInt("wat"); set => SetInt("wat", value); }

        public int FreeAidTimes { get => GetInt("fat"); set => SetInt("fat", value); }

        public int DiamondAidTimes { get => GetInt("dat"); set => SetInt("dat", value); }

        /// <summary>
        /// Boss damage is kept as a long, while difficulty, times and buys are ints.
        /// </summary>
        public long LegionBossDamage { get => GetLong("lbd"); set => SetLong("lbd", value); }

        public int LegionBossDifficulty { get => GetInt("lbf"); set => SetInt("lbf", value); }

        public int LegionBossTimes { get => GetInt("lbt"); set => SetInt("lbt", value); }

        public int LegionBossBuyTimes { get => GetInt("lbb"); set => SetInt("lbb", value); }

        public int DailyRedPacketCount { get => GetInt("drc"); set => SetInt("drc", value); }

        public int DailyRedPacketDiamond { get => GetInt("drd"); set => SetInt("drd", value); }

        public bool DailyShopBargain { get => GetBoolean("dsb"); set => SetBoolean("dsb", value); }

        public bool DailyShopBuy { get => GetBoolean("dsy"); set => SetBoolean("dsy", value); }

        public DData WildRoarItems { get => GetData("wri"); set => Set("wri", value); }

        public int WildRoarRewardStage { get => GetInt("wrs"); set => SetInt("wrs", value); }

        public long WildRoarPlayerScoreD { get => GetLong("wrd"); set => SetLong("wrd", value); }

        public bool CheckAidAchieve(int id) => s_AidAchieve.Check(this, id);

        /// <summary>
        /// Each reset goes through the shared value, with maxId as the largest id the caller
        /// passes.
        /// </summary>
        public void ResetAidAchieve(int maxId) => s_AidAchieve.Clear(this, maxId);

        public void ResetDonateTimes(int maxId) => s_DonateTimes.Clear(this, maxId);

        /// <summary>
        /// Reads the count for this id from the fragment value kept under "rpt" in this object's
        /// data.
        /// </summary>
        public int GetRedPackTaskTimes(int id) => s_RedPackTaskTimes.Get(this, id);

        /// <summary>
        /// What the role bought of each item of the wild-roar shop; the day resets it.
        /// </summary>
        public void ResetWildRoarShop(int maxId) => s_WildRoarShopTimes.Clear(this, maxId);
    }
}
