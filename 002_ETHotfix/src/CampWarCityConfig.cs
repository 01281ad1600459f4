/*
 * Holds one city row of the camp war map, plus static helpers that answer questions by city Id.
 * Column values load lazily through Initialize on the first property read, while CityType is
 * computed from the Id instead of read from the row. The static helpers look rows up through
 * CampWarCityConfigCategory.Instance and throw when a city is not configured, so they need the
 * category loaded and Instance set. Base cities are fixed by BaseCityIds, one per faction, and the
 * reachability test is handed to the category's breadth-first search.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 余烬纷争城池静态配置
    /// </summary>
    public class CampWarCityConfig : IConfig
    {
        /// <summary>
        /// 城池类型，初始化时根据 Id 计算，不序列化。
        /// </summary>
        private int m_CityType;

        /// <summary>
        /// 同服内唯一的文本别名（如 BlueCenter、Route1），可作为字典 Key
        /// </summary>
        protected string m_Alias;
        /// <summary>
        /// 同服内唯一的文本别名（如 BlueCenter、Route1），可作为字典 Key
        /// </summary>
        public string Alias
        {
            get
            {
                this.Initialize();
                return m_Alias;
            }
            protected set { m_Alias = value; }
        }
        /// <summary>
        /// 客户端使用的显示名称
        /// </summary>
        protected string m_Name;
        /// <summary>
        /// 客户端使用的显示名称
        /// </summary>
        public string Name
        {
            get
            {
                this.Initialize();
                return m_Name;
            }
            protected set { m_Name = value; }
        }
        /// <summary>
        /// 相邻的城池列表
        /// </summary>
        protected int[] m_NeighborIds;
        /// <summary>
        /// 相邻的城池列表
        /// </summary>
        public int[] NeighborIds
        {
            // Every neighbor Id must be a configured city, because the category maps each one to a
            // topology index and throws on an unknown Id.
            get
            {
                this.Initialize();
                return m_NeighborIds;
            }
            protected set { m_NeighborIds = value; }
        }
        /// <summary>
        /// 驻守人数上限，为 0 时不限制
        /// </summary>
        protected int m_GuardLimit;
        /// <summary>
        /// 驻守人数上限，为 0 时不限制
        /// </summary>
        public int GuardLimit
        {
            get
            {
                this.Initialize();
                return m_GuardLimit;
            }
            protected set { m_GuardLimit = value; }
        }
        /// <summary>
        /// 阵营每分钟获取的荣耀，基地配置 5，争夺点配置 2
        /// </summary>
        protected int m_HonorPerMinute;
        /// <summary>
        /// 阵营每分钟获取的荣耀，基地配置 5，争夺点配置 2
        /// </summary>
        public int HonorPerMinute
        {
            get
            {
                this.Initialize();
                return m_HonorPerMinute;
            }
            protected set { m_HonorPerMinute = value; }
        }
        /// <summary>
        /// 无阵营守军使用的机器人数量
        /// </summary>
        protected int m_NeutralRobotCount;
        /// <summary>
        /// 无阵营守军使用的机器人数量
        /// </summary>
        public int NeutralRobotCount
        {
            get
            {
                this.Initialize();
                return m_NeutralRobotCount;
            }
            protected set { m_NeutralRobotCount = value; }
        }
        /// <summary>
        /// 无阵营守军机器人的固定伤害
        /// </summary>
        protected long m_NeutralRobotDamage;
        /// <summary>
        /// 无阵营守军机器人的固定伤害
        /// </summary>
        public long NeutralRobotDamage
        {
            get
            {
                this.Initialize();
                return m_NeutralRobotDamage;
            }
            protected set { m_NeutralRobotDamage = value; }
        }
        /// <summary>
        /// 城池类型，取值见 GetCityType。
        /// </summary>
        public int CityType
        {
            get
            {
                this.Initialize();
                return m_CityType;
            }
        }

        /// <summary>
        /// 各阵营的基地城池 Id，按阵营顺序排列
        /// </summary>
        public static readonly int[] BaseCityIds = new int[] { 100, 200, 300, 400 };

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // For example, Id 215 gives CityType 2 and Id 300 gives 1.
            m_CityType = GetCityType(Id);
        }

        public static IEnumerable<int> GetCityIds()
        {
            return CampWarCityConfigCategory.Instance.Keys;
        }

        public static int GetBaseCityId(int factionId)
        {
            // Factions are 1-based: faction 2 maps to BaseCityIds[1], which is 200. Zero,
            // negatives and values above 4 give 0.
            if (factionId <= 0 || factionId > BaseCityIds.Length)
            {
                return 0;
            }

            return BaseCityIds[factionId - 1];
        }

        public static int GetBaseCityFactionId(int cityId)
        {
            // Integer division picks the candidate faction, and the Id must then equal that
            // faction's base exactly. 300 gives faction 3; 350 also divides to 3 but is not 300,
            // so it gives 0; 1000 divides to 10, above 4, so it gives 0.
            int factionId = cityId / 100;
            if (factionId <= 0 || factionId > BaseCityIds.Length || BaseCityIds[factionId - 1] != cityId)
            {
                return 0;
            }

            return factionId;
        }

        public static IEnumerable<int> GetBaseCityIds()
        {
            return BaseCityIds;
        }

        /// <summary>
        /// 非负的整百 Id 返回 1（基地），999 返回 5；
        /// 其余按十位数 1/2/3 分别返回 2/3/4，否则返回 0。
        /// </summary>
        public static int GetCityType(int cityId)
        {
            // For example, 400 returns 1 before any other test, and 999 is checked next because it
            // is not a multiple of 100.
            if (cityId >= 0 && cityId % 100 == 0)
            {
                return 1;
            }

            if (cityId == 999)
            {
                return 5;
            }

            // The tens digit picks the type. 215 gives 21 % 10 = 1, type 2; 127 gives 2, type 3;
            // 134 gives 3, type 4; 145 gives 4, type 0. For negative Ids the C# remainder is zero
            // or negative, so they fall to 0.
            return ((cityId / 10) % 10) switch
            {
                1 => 2,
                2 => 3,
                3 => 4,
                _ => 0,
            };
        }

        /// <summary>
        /// 判断城池是否为基地类型，不修改配置中的原始类型。
        /// </summary>
        public static bool IsBaseCity(int cityId)
        {
            // Type 1 covers every non-negative multiple of 100, including ones outside BaseCityIds
            // such as 500.
            if (GetCityType(cityId) != 1)
            {
                return false;
            }

            // 0 returns true without any config lookup.
            if (cityId == 0)
            {
                return true;
            }

            // Called only for its throw: a multiple of 100 that is not configured raises an
            // exception instead of returning false.
            GetRequiredConfig(cityId);
            return true;
        }

        public static int[] GetNeighborIds(int cityId)
        {
            return GetRequiredConfig(cityId).NeighborIds;
        }

        public static bool IsNeighbor(int fromCity, int toCity)
        {
            // Only fromCity's own list is checked, so the answer follows the direction written in
            // the table.
            return ListHelper.Contains(GetNeighborIds(fromCity), toCity);
        }

        /// <summary>
        /// 判断能否在阵营已占城池组成的友方区域内到达。规则只依赖配置拓扑；
        /// context 和 getCityFactionId 由调用方传入。
        /// </summary>
        public static bool CanReachFriendlyCity<TContext>(int fromCityId, int toCityId, int factionId, TContext context, System.Func<TContext, int, int> getCityFactionId)
        {
            // Delegates to the category instance, which searches its prebuilt index-based
            // topology.
            return CampWarCityConfigCategory.Instance.CanReachFriendlyCity(fromCityId, toCityId, factionId, context, getCityFactionId);
        }

        public static int GetGuardLimit(int cityId)
        {
            return GetRequiredConfig(cityId).GuardLimit;
        }

        public static int GetNeutralRobotCount(int cityId)
        {
            return GetRequiredConfig(cityId).NeutralRobotCount;
        }

        public static long GetNeutralRobotDamage(int cityId)
        {
            return GetRequiredConfig(cityId).NeutralRobotDamage;
        }

        public static int GetHonorPerMinute(int cityId)
        {
            return GetRequiredConfig(cityId).HonorPerMinute;
        }

        private static CampWarCityConfig GetRequiredConfig(int cityId)
        {
            CampWarCityConfig config = CampWarCityConfigCategory.Instance.Get(cityId);
            if (config == null)
            {
                // Throws a plain Exception naming the missing city Id.
                throw new System.Exception($"{nameof(CampWarCityConfig)} 未配置城池：{cityId}");
            }

            return config;
        }

        public CampWarCityConfig()
        {
            // m_HasBonus is an inherited flag, set false for every city row.
            this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // After the first load the call returns false without rereading the row.
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.m_Alias = this.QueryString("Alias");
            this.m_Name = this.QueryString("Name");
            // The category reads this array's Length without a null check, so each row must yield
            // an array.
            this.m_NeighborIds = this.QueryIntArrayS("NeighborIds");
            this.m_GuardLimit = this.QueryInt("GuardLimit");
            this.m_HonorPerMinute = this.QueryInt("HonorPerMinute");
            this.m_NeutralRobotCount = this.QueryInt("NeutralRobotCount");
            // NeutralRobotDamage is the only column read as long.
            this.m_NeutralRobotDamage = this.QueryLong("NeutralRobotDamage");
        }
    }
}
