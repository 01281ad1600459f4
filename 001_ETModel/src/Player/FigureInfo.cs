namespace ETModel
{
    /// <summary>
    /// The part of a role's figure a guild member shows too (LegionInfoExtension syncs a member
    /// from it): head frame, powers and when the role came and left.
    /// </summary>
    public abstract class FigureInfo : IRoleObject
    {
        protected FigureInfo(DDomain domain, DData db) : base(domain, db)
        {
        }

        public int Frame { get => GetInt("frame"); set => SetInt("frame", value); }

        public long MaxPower { get => GetLong("power"); set => SetLong("power", value); }

        public long PvpPower { get => GetLong("pvp"); set => SetLong("pvp", value); }

        public long LastOnlineTime { get => GetLong("lon"); set => SetLong("lon", value); }

        public long LastOfflineTime { get => GetLong("loff"); set => SetLong("loff", value); }
    }
}
