/*
 * Loads the unit power table and answers lookups by unit and quality: OnInitialized indexes every
 * row in m_Powers under one long key built from both numbers, and GetPower reads only that index,
 * so it finds nothing until OnInitialized has run. EndInit registers the category as Instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The fixed power of a non-hero unit at a quality (UnitId, Quality, Power).
    /// </summary>
    [Config(-1073741568)]
    public class UnitPowerConfigCategory : ACategory<UnitPowerConfig>
    {
        public static UnitPowerConfigCategory Instance;

        private readonly Dictionary<long, UnitPowerConfig> m_Powers = new Dictionary<long, UnitPowerConfig>();

        public override Type ConfigType => typeof(UnitPowerConfig);

        public override string ConfigFile => "Unit/UnitPowerConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Clearing first means a second run rebuilds the index from the current rows instead
            // of keeping entries from before.
            m_Powers.Clear();
            foreach (UnitPowerConfig config in dict.Values)
            {
                // UnitId fills the high 32 bits and Quality the low 32; casting Quality to uint
                // stops a negative value from sign-extending over the UnitId bits. UnitId 5 with
                // Quality 3 gives 5 << 32 | 3 = 21474836483. A later row with the same pair
                // replaces the earlier one.
                m_Powers[((long)config.UnitId << 32) | (uint)config.Quality] = config;
            }
        }

        /// <summary>
        /// 0 for a unit and quality the table does not list.
        /// </summary>
        public long GetPower(int unitId, int quality)
        {
            // Builds the key exactly as OnInitialized does, so both must change together; a pair
            // the index lacks gives 0 rather than an exception.
            return m_Powers.TryGetValue(((long)unitId << 32) | (uint)quality, out UnitPowerConfig config) ? config.Power : 0;
        }
    }

    public class UnitPowerConfig : IConfig
    {
        protected int m_UnitId;
        protected int m_Quality;
        protected long m_Power;

        public int UnitId
        {
            get { Initialize(); return m_UnitId; }
            protected set { m_UnitId = value; }
        }

        public int Quality
        {
            get { Initialize(); return m_Quality; }
            protected set { m_Quality = value; }
        }

        public long Power
        {
            get { Initialize(); return m_Power; }
            protected set { m_Power = value; }
        }

        public UnitPowerConfig()
        {
            m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Once the row is initialized, this returns false and skips the three column reads.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_UnitId = QueryInt("UnitId");
            m_Quality = QueryInt("Quality");
            m_Power = QueryLong("Power");
        }
    }
}
