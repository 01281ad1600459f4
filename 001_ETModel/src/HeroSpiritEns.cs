/*
 * Holds one hero-spirit record whose ID packs a plan number and a config id. Active, star and wish
 * values are kept in the entity's stored data under short keys. A static callback lets outside
 * code react each time a record is refreshed.
 */
namespace ETModel
{
    public class HeroSpiritEns : IRoleEntity
    {
        /// <summary>
        /// Shared by every instance. It is invoked after the base refresh has applied the new data,
        /// and skipped when nothing is subscribed.
        /// </summary>
        public static System.Action<HeroSpiritEns, DData, bool> AfterEnsRefresh;

        /// <summary>
        /// Packs the two values as plan*10000+configId, e.g. plan 3 and config 42 give 30042. Plan
        /// and ClassId split it back, which only round-trips while configId stays between 0 and
        /// 9999.
        /// </summary>
        public static int GetEnsId(int plan,int configId)
        {
            return plan * 10000 + configId;
        }

        public int Plan => ID / 10000;
        public int ClassId => ID % 10000;
        public int ID { get; protected set; }
        /// <summary>
        /// A plain property that is not written to the stored data, so it starts at 0 whenever the
        /// record is created.
        /// </summary>
        public int Achieve { get; set; }

        public bool IsActive
        {
            get
            {
                return GetBoolean("a");
            }
            set
            {
                SetBoolean("a", value);
            }
        }
        
        public int Star
        {
            get
            {
                return GetInt("st");
            }
            set
            {
                SetInt("st",value);
            }
        }
        
        public bool IsWish
        {
            get
            {
                return GetBoolean("w");
            }
            set
            {
                SetBoolean("w", value);
            }
        }
        
        public HeroSpiritEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            // The numeric ID comes from RadixHelper.UID applied to the raw index, narrowed to int.
            ID = (int)RadixHelper.UID(m_Index);
            Achieve = 0;
        }

        protected override void OnRefresh(DData data, bool incremental)
        {
            base.OnRefresh(data, incremental);
            AfterEnsRefresh?.Invoke(this, data, incremental);
        }

        public override void Init()
        {
            base.Init();
        }

        public static HeroSpiritEns Create(DContainer container, string index, DData db, bool isDirty)
        {
            return new HeroSpiritEns(container, index, db, isDirty);
        }
    }
}
