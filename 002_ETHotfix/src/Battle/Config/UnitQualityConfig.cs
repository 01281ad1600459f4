using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// One quality step of units: Quality and the highest level (MaxLevel) a unit of that quality
    /// reaches.
    /// </summary>
    public class UnitQualityConfig : IConfig
    {
        protected int m_Quality;
        protected int m_MaxLevel;
        protected int m_WorldTreeCoin;

        public int Quality
        {
            get { Initialize(); return m_Quality; }
            protected set { m_Quality = value; }
        }

        public int MaxLevel
        {
            get { Initialize(); return m_MaxLevel; }
            protected set { m_MaxLevel = value; }
        }

        /// <summary>
        /// The world tree coins a hero reaching this quality gives (0: none).
        /// </summary>
        public int WorldTreeCoin
        {
            get { Initialize(); return m_WorldTreeCoin; }
            protected set { m_WorldTreeCoin = value; }
        }

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            m_Quality = QueryInt("Quality");
            m_MaxLevel = QueryInt("MaxLevel");
            m_WorldTreeCoin = QueryInt("WorldTreeCoin");
            return base.Initialize();
        }
    }

    /// <summary>
    /// The quality table (Unit/UnitQualityConfig), in ascending quality.
    /// </summary>
    [Config(-1073741568)]
    public class UnitQualityConfigCategory : ACategory<UnitQualityConfig>
    {
        public static UnitQualityConfigCategory Instance;

        public override Type ConfigType => typeof(UnitQualityConfig);

        public override string ConfigFile => "Unit/UnitQualityConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        private List<UnitQualityConfig> Sorted()
        {
            List<UnitQualityConfig> list = new List<UnitQualityConfig>(dict.Values);
            list.Sort((a, b) => a.Quality.CompareTo(b.Quality));
            return list;
        }

        /// <summary>
        /// The lowest quality that reaches level lv; a level past the highest quality's MaxLevel is
        /// cut down to it.
        /// </summary>
        public int GetQualityByLv(int unitId, ref int lv)
        {
            List<UnitQualityConfig> list = Sorted();
            if (list.Count == 0)
            {
                return 0;
            }
            foreach (UnitQualityConfig config in list)
            {
                if (lv <= config.MaxLevel)
                {
                    return config.Quality;
                }
            }
            UnitQualityConfig last = list[list.Count - 1];
            lv = last.MaxLevel;
            return last.Quality;
        }

        /// <summary>
        /// The quality's number in the order of qualities, the ex quality (SS, SSS) ranking
        /// above it within the same quality.
        /// </summary>
        public int GetQualityNo(int quality, ExQuality exQuality)
        {
            return SingleComponent<CollectionUtil>.Instance.GetQualityNo(quality) * 3 + (int)exQuality;
        }

        public int GetMaxQuality(int unitId)
        {
            int max = 0;
            foreach (UnitQualityConfig config in dict.Values)
            {
                max = Math.Max(max, config.Quality);
            }
            return max;
        }

        /// <summary>
        /// The world tree coins of the quality's row (its WorldTreeCoin column); 0 for a quality the
        /// table lacks.
        /// </summary>
        public int GetWorldTreeCoin(UnitConfig config, int quality)
        {
            return GetByQuality(quality)?.WorldTreeCoin ?? 0;
        }

        /// <summary>
        /// The top level of the quality (its row's MaxLevel); 0 for a quality the table lacks.
        /// </summary>
        public int GetMaxLevelByQuality(int unitId, int quality)
        {
            return GetByQuality(quality)?.MaxLevel ?? 0;
        }

        /// <summary>
        /// The quality rows by quality. The table has no force column, so every force has them all.
        /// </summary>
        public Dictionary<int, UnitQualityConfig> GetConfigs(UnitForce force)
        {
            Dictionary<int, UnitQualityConfig> configs = new Dictionary<int, UnitQualityConfig>();
            foreach (UnitQualityConfig row in Sorted())
            {
                configs[row.Quality] = row;
            }
            return configs;
        }

        private UnitQualityConfig GetByQuality(int quality)
        {
            foreach (UnitQualityConfig row in dict.Values)
            {
                if (row.Quality == quality)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// The quality is above the highest quality the unit can have.
        /// </summary>
        public bool GetExceedMaxQuality(int unitId, int quality)
        {
            return quality.IsQualityGreater(GetMaxQuality(unitId));
        }
    }

    /// <summary>
    /// Quality comparisons by tier: a suffixed quality (BluePlus 11, Red2 42 …) ranks by its tens
    /// digit and step, a base one (Blue 1, Red 4 …) as its tier with step 0, so Purple (2) ranks
    /// above BluePlus (11).
    /// </summary>
    public static partial class QualityExtension
    {
        private static int Rank(int quality)
        {
            return quality >= 10 ? quality : quality * 10;
        }

        public static bool IsQualityGreater(this int quality, int other)
        {
            return Rank(quality) > Rank(other);
        }

        public static bool IsQualityGreater(this int quality, Quality other)
        {
            return IsQualityGreater(quality, (int)other);
        }

        public static bool IsQualitySmaller(this int quality, int other)
        {
            return Rank(quality) < Rank(other);
        }

        public static bool IsQualityGreaterOrEqual(this int quality, int other)
        {
            return Rank(quality) >= Rank(other);
        }

        public static bool IsQualityGreaterOrEqual(this int quality, Quality other)
        {
            return IsQualityGreaterOrEqual(quality, (int)other);
        }

        public static bool IsQualitySmallerOrEqual(this int quality, int other)
        {
            return Rank(quality) <= Rank(other);
        }

        public static bool IsQualitySmallerOrEqual(this int quality, Quality other)
        {
            return IsQualitySmallerOrEqual(quality, (int)other);
        }
    }
}
