namespace ETModel
{
    /// <summary>
    /// The role's charging: VIP level and experience, vouchers and what it paid in total.
    /// </summary>
    public class ChargeData : IRoleObject
    {
        public override string DataKey => "charge";

        public ChargeData(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int Level { get => GetInt("lv"); set => SetInt("lv", value); }

        public int Exp { get => GetInt("exp"); set => SetInt("exp", value); }

        public long Voucher { get => GetLong("vc"); set => SetLong("vc", value); }

        public int VoucherTimes { get => GetInt("vct"); set => SetInt("vct", value); }

        public long TotalCharged { get => GetLong("tc"); set => SetLong("tc", value); }

        public long TotalGameCharged { get => GetLong("tgc"); set => SetLong("tgc", value); }

        public long MonthCardDeadLine { get => GetLong("mcd"); set => SetLong("mcd", value); }

        public long SeasonCardDeadLine { get => GetLong("scd"); set => SetLong("scd", value); }

        /// <summary>
        /// The end of a feature card (by its key), a week card (by its dead-line key) and the time
        /// a week card was last paid out (by its balance key).
        /// </summary>
        public long GetFeatureCardDeadLine(string key) => GetLong("fc_" + key);

        public long GetWeekCardDeadLine(string key) => GetLong(key);

        public long GetWeekCardBalance(string key) => GetLong(key);

        public void SetWeekCardBalance(string key, long time) => SetLong(key, time);
    }
}
