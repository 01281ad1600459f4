/*
 * Loads the rebate config rows and indexes them by Account, so GetConfig can look up a row in one
 * step. The row type also keeps a static table of group ranges that IsDistSupport checks. The
 * static Instance is assigned in EndInit, after base loading.
 */
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    [Config(4095)]
    public class RebateConfigCategory : ACategory<RebateConfig>
    {
        Dictionary<string, RebateConfig> m_Configs;

        public static RebateConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();

            // Sized to Count, the number of loaded rows, because each row adds exactly one entry.
            m_Configs = new Dictionary<string, RebateConfig>(Count);

            foreach (var config in dict.Values)
            {
                // Dictionary.Add throws on a duplicate Account and on a null Account, so every row
                // must have its own non-null account.
                m_Configs.Add(config.Account, config);
            }
        }

        public RebateConfig GetConfig(string account)
        {
            // Returns null for an unknown account. A null account throws from TryGetValue.
            if (m_Configs.TryGetValue(account, out var config))
                return config;

            return null;
        }

        public override System.Type ConfigType { get { return typeof(RebateConfig); } }

        public override string ConfigFile { get { return "Cluster/Config/RebateConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class RebateConfig : IConfig
    {
        protected string m_Account = default;
        public string Account { get { Initialize(); return m_Account; } protected set { m_Account = value; } }

        protected int m_Charged = default;
        public int Charged { get { Initialize(); return m_Charged; } protected set { m_Charged = value; } }

        protected int m_BonusId1 = default;
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

        protected int m_BonusNum1 = default;
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        protected int m_BonusId2 = default;
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }

        protected int m_BonusNum2 = default;
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }

        /// <summary>
        /// Maps a group to a (from, to) pair. IsDistSupport reads the keys and the ranges.
        /// </summary>
        static Dictionary<int, (int from, int to)> s_Dists = new Dictionary<int, (int from, int to)>
        {
            {1, (1, 50) },
            {2, (1, 50) },
        };

        /// <summary>
        /// Returns true when group has an entry in s_Dists and no lies within its from-to range.
        /// </summary>
        public static bool IsDistSupport(int group, int no)
        {
            if (!s_Dists.TryGetValue(group, out var val))
                return false;
            // Both ends are inclusive. Example: group 1 with no 50 gives true, no 51 gives false,
            // and group 3 gives false because it has no entry.
            return no >= val.from && no <= val.to;
        }

        public RebateConfig()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Returns false without work when already initialized. Otherwise it fills the generated
        /// fields and then runs base.Initialize.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized) return false;

            InitializeGeneratedFields();

            return base.Initialize();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Account = QueryString("Account");
            m_Charged = QueryInt("Charged");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
        }
    }
}
