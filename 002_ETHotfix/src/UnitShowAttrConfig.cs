/*
 * Builds, for each displayable unit type, an ordered list of the attributes to show for it. Each
 * row names an attribute, a sort value and the unit type codes it applies to. OnInitialized copies
 * the row into the buckets for those types, expanding Hero and Part into several buckets, then
 * sorts each bucket by the sort value. GetUnitAttr returns a bucket, and Instance is set in
 * EndInit.
 */
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// Pairs an attribute with its display sort value. Create is called once per bucket, so every
    /// bucket holds its own instance.
    /// </summary>
    public class UAttrInfo
    {
        public UnitAttribute UnitAttribute;
        public int Sort;


        public static UAttrInfo Create(UnitAttribute unitAttribute, int sort)
        {
            UAttrInfo uAttrInfo = new UAttrInfo();
            uAttrInfo.UnitAttribute = unitAttribute;
            uAttrInfo.Sort = sort;
            return uAttrInfo;
        }
    }

    [Config(-1073741568)]
    public class UnitShowAttrConfigCategory : ACategory<UnitShowAttrConfig>
    {
        private Dictionary<UnitType, List<UAttrInfo>> m_UnitAttrs;

        public static UnitShowAttrConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Exactly these six keys exist. Any code not covered by the switch below must map to
            // one of them, because indexing a missing key throws KeyNotFoundException.
            m_UnitAttrs = new Dictionary<UnitType, List<UAttrInfo>>
            {
                { UnitType.Castle, new List<UAttrInfo>() },
                { UnitType.Guard, new List<UAttrInfo>() },
                { UnitType.Charger, new List<UAttrInfo>() },
                { UnitType.Army, new List<UAttrInfo>() },
                { UnitType.Armor, new List<UAttrInfo>() },
                { UnitType.Turret, new List<UAttrInfo>() },
            };

            this.dict.Foreach((key) =>
            {
                UnitShowAttrConfig config = this.dict[key];
                // Rows without unit types are skipped and appear in no bucket.
                if (config.UnitTypes == null || config.UnitTypes.Length == 0)
                {
                    return;
                }

                foreach (var unitType in config.UnitTypes)
                {
                    UnitType type = (UnitType)unitType;
                    switch (type)
                    {
                        // A Hero row is shown for both Guard and Charger units.
                        case UnitType.Hero:
                            m_UnitAttrs[UnitType.Guard].Add(UAttrInfo.Create(config.Attr, config.Sort));
                            m_UnitAttrs[UnitType.Charger].Add(UAttrInfo.Create(config.Attr, config.Sort));
                            break;
                        // A Part row is shown for Army, Armor and Turret units.
                        case UnitType.Part:
                            m_UnitAttrs[UnitType.Army].Add(UAttrInfo.Create(config.Attr, config.Sort));
                            m_UnitAttrs[UnitType.Armor].Add(UAttrInfo.Create(config.Attr, config.Sort));
                            m_UnitAttrs[UnitType.Turret].Add(UAttrInfo.Create(config.Attr, config.Sort));
                            break;
                        default:
                            m_UnitAttrs[type].Add(UAttrInfo.Create(config.Attr, config.Sort));
                            break;
                    }
                }
            });

            // Sorting runs after all rows are added, so the order in each list is set by Sort
            // rather than by insertion.
            foreach (var item in m_UnitAttrs)
            {
                item.Value.SortQ(GetSortScore);
            }
        }

        /// <summary>
        /// The score is built from Sort alone, placed by SetSortValueBits at offset 0 with width
        /// 20, as its arguments give.
        /// </summary>
        private ulong GetSortScore(UAttrInfo data)
        {
            ulong value = 0;
            value.SetSortValueBits(0, 20, data.Sort);
            return value;
        }

        /// <summary>
        /// Returns the cached list itself, so a caller that changes it changes what later callers
        /// see. Hero, Part, or any type without a bucket gives null.
        /// </summary>
        public List<UAttrInfo> GetUnitAttr(UnitType unitType)
        {
            if (m_UnitAttrs.TryGetValue(unitType, out var attrs))
            {
                return attrs;
            }
            return null;
        }

        public override System.Type ConfigType
        {
            get { return typeof(UnitShowAttrConfig); }
        }

        public override string ConfigFile
        {
            get { return "UnitShowAttrConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// One row, read lazily on first getter access. UnitTypes holds int codes that are cast to
    /// UnitType when the buckets are filled.
    /// </summary>
    public class UnitShowAttrConfig : IConfig
    {
        protected UnitAttribute m_Attr;

        protected int m_Sort;


        protected int[] m_UnitTypes;

        public UnitAttribute Attr
        {
            get
            {
                Initialize();
                return m_Attr;
            }
            protected set { m_Attr = value; }
        }
        public int Sort
        {
            get
            {
                Initialize();
                return m_Sort;
            }
            protected set { m_Sort = value; }
        }
        public int[] UnitTypes
        {
            get
            {
                Initialize();
                return m_UnitTypes;
            }
            protected set { m_UnitTypes = value; }
        }

        public UnitShowAttrConfig()
        {
            this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Attr = base.QueryEnum<UnitAttribute>("Attr");
            m_Sort = base.QueryInt("Sort");
            m_UnitTypes = base.QueryIntArrayS("UnitTypes");
        }
    }
}
