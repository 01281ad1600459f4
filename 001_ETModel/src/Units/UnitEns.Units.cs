namespace ETModel
{
    public partial class UnitEns
    {
        /// <summary>
        /// The quality of a unit class as its config gives it (set by the hotfix's
        /// UnitContainerExtension.Awake); read when the unit stores no quality of its own.
        /// </summary>
        public static System.Func<int, int> ConfigQuality;

        /// <summary>
        /// The kind of the entity (Role.AddUnit's ensType); 0 when the unit is a plain one.
        /// </summary>
        public int EnsType { get => GetInt("t"); set => SetInt("t", value); }

        /// <summary>
        /// The awaken level the unit reached (Player.RollbackAwaken takes it back to 0).
        /// </summary>
        public int Awaken { get => GetInt("aw"); set => SetInt("aw", value); }

        /// <summary>
        /// The step reached within the unit's level (the grow table's LevelStep).
        /// </summary>
        public int LevelStep { get => GetInt("ls"); set => SetInt("ls", value); }

        /// <summary>
        /// The iid of the unit this one is linked to, and of the unit linked to this one.
        /// </summary>
        public long Link { get => GetLong("lk"); set => SetLong("lk", value); }

        public long Linked { get => GetLong("lkd"); set => SetLong("lkd", value); }

        /// <summary>
        /// The spirit realm's link: the iid this unit follows, and the iid that follows it.
        /// </summary>
        public long SpiritRealmLink { get => GetLong("srl"); set => SetLong("srl", value); }

        public long SpiritRealmLinked { get => GetLong("srld"); set => SetLong("srld", value); }
    }
}
