namespace ETModel
{
    /// <summary>
    /// A unit of the role (hero, part…): its class (UnitId), quality, level and count, and the
    /// forged part's attributes (PartEx*). IID comes from the index.
    /// </summary>
    public partial class UnitEns : IRoleEntity
    {
        public static UnitEns Create(DContainer container, string index, DData db, bool isDirty)
        {
            return new UnitEns(container, index, db, isDirty);
        }

        public long IID { get; private set; }

        public int UnitId { get => GetInt("UnitId"); set => SetInt("UnitId", value); }

        /// <summary>
        /// Stored only when it differs from the class's own quality (Role.AddUnit/AddPart write "Q"
        /// so); ConfigQuality gives that default.
        /// </summary>
        public int Quality { get => GetInt("Q", ConfigQuality?.Invoke(UnitId) ?? 0); set => SetInt("Q", value); }

        public int Level { get => GetInt("lv", 1); set => SetInt("lv", value); }

        public int Num { get => GetInt("num", 1); set => SetInt("num", value); }

        public int PartExQuality { get => GetInt("pq"); set => SetInt("pq", value); }

        public int PartExRevision { get => GetInt("pr"); set => SetInt("pr", value); }

        public int PartExScore { get => GetInt("ps"); set => SetInt("ps", value); }

        public int PartExSchemaVersion { get => GetInt("pv"); set => SetInt("pv", value); }

        public long PartExSourceResultId { get => GetLong("prid"); set => SetLong("prid", value); }

        public DData PartExBaseAttrs { get => GetData("pba"); set => SetData("pba", value); }

        public DData[] PartExRefineAttrs { get => GetDataArray("pra"); set => Set("pra", value); }

        public UnitEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            IID = RadixHelper.UID(Index);
        }
    }
}
