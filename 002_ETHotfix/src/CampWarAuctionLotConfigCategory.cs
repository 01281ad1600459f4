/*
 * Indexes the camp war auction lot table by Rank, and by LimitType for rows with both LimitType
 * and LimitCount positive. Validate logs, without throwing, each row that breaks the table rules.
 * These cover rank and price ranges, a known item, consistent purchase-limit fields, one shared
 * limit type per item bundle, and at least one row for each rank from 1 to 4. GetByRank and
 * GetByLimitType index the dictionaries directly and throw KeyNotFoundException for a key with no
 * rows.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(AsArray.EnableReadValue)]
    public class CampWarAuctionLotConfigCategory: ACategory<CampWarAuctionLotConfig>
    {
        public static CampWarAuctionLotConfigCategory Instance;

        private readonly Dictionary<int, List<CampWarAuctionLotConfig>> m_ByRank =
            new();

        private readonly Dictionary<int, List<int>> m_ByLimitType =
            new();

        /// <summary>
        /// Ranks run from 1 to FactionCount; both the rank range check and the per-rank coverage
        /// loop use it.
        /// </summary>
        private const int FactionCount = 4;

        protected override void OnInitialized()
        {
            base.OnInitialized();

            // Clearing first keeps a second OnInitialized call from duplicating entries in the
            // lists.
            m_ByRank.Clear();
            m_ByLimitType.Clear();

            foreach (CampWarAuctionLotConfig config in dict.Values)
            {
                if (!m_ByRank.TryGetValue(config.Rank, out List<CampWarAuctionLotConfig> rankConfigs))
                {
                    rankConfigs = new List<CampWarAuctionLotConfig>();
                    m_ByRank.Add(config.Rank, rankConfigs);
                }
                rankConfigs.Add(config);

                // A row with LimitType set but LimitCount 0 is indexed by rank only.
                if (config.LimitType > 0 && config.LimitCount > 0)
                {
                    if (!m_ByLimitType.TryGetValue(config.LimitType, out List<int> limitIds))
                    {
                        limitIds = new List<int>();
                        m_ByLimitType.Add(config.LimitType, limitIds);
                    }
                    limitIds.Add(config.Id);
                }
            }
        }

        public override void Validate()
        {
            base.Validate();

            Dictionary<int, CampWarAuctionLotConfig> limitGroups =
                new();
            Dictionary<(int ItemId, int ItemNum), int> sharedLimitByBundle =
                new();

            foreach (CampWarAuctionLotConfig config in dict.Values)
            {
                if (config.Rank < 1 || config.Rank > FactionCount ||
                    config.ItemNum <= 0 || config.StartPrice <= 0 ||
                    ItemConfigCategory.Instance.Get(config.ItemId) == null)
                {
                    Log.Error($"余烬纷争拍品配置非法，id:{config.Id}，rank:{config.Rank}，item:{config.ItemId}，num:{config.ItemNum}，price:{config.StartPrice}");
                }

                // LimitType 0 means no limit, so LimitCount must be 0 too; for example, type 0
                // with count 5 logs an error.
                if (config.LimitType < 0 || config.LimitCount < 0 ||
                    (config.LimitType == 0 && config.LimitCount != 0))
                {
                    Log.Error($"余烬纷争限购配置非法，id:{config.Id}，type:{config.LimitType}，count:{config.LimitCount}");
                }

                if (config.LimitType > 0)
                {
                    // The first row seen for a LimitType is the reference, and each later row of
                    // that type must match its LimitCount, ItemId and ItemNum.
                    if (limitGroups.TryGetValue(config.LimitType, out CampWarAuctionLotConfig source))
                    {
                        if (source.LimitCount != config.LimitCount ||
                            source.ItemId != config.ItemId ||
                            source.ItemNum != config.ItemNum)
                        {
                            Log.Error($"余烬纷争同限购类型的数量或奖励包装不一致，type:{config.LimitType}，ids:{source.Id},{config.Id}");
                        }
                    }
                    else
                    {
                        limitGroups.Add(config.LimitType, config);
                    }

                    if (config.LimitCount > 0)
                    {
                        // Records which limit type each bundle of ItemId and ItemNum uses; a later
                        // row with the same bundle overwrites the entry.
                        sharedLimitByBundle[(config.ItemId, config.ItemNum)] = config.LimitType;
                    }
                }
            }

            foreach (CampWarAuctionLotConfig config in dict.Values)
            {
                // Every row whose bundle was recorded, limited or not, must use that limit type.
                // For example, take two rows for item 5 with ItemNum 2, one with LimitType 3 and
                // LimitCount 1, the other with LimitType 0; the second logs an error.
                if (sharedLimitByBundle.TryGetValue((config.ItemId, config.ItemNum), out int expectedLimit) &&
                    config.LimitType != expectedLimit)
                {
                    Log.Error($"余烬纷争相同奖励包装未共用限购类型，id:{config.Id}，type:{config.LimitType}，expected:{expectedLimit}");
                }
            }

            // Each rank from 1 to 4 needs at least one row, and each missing rank logs its own
            // error.
            for (int rank = 1; rank <= FactionCount; ++rank)
            {
                if (!m_ByRank.TryGetValue(rank, out List<CampWarAuctionLotConfig> configs) ||
                    configs.Count <= 0)
                {
                    Log.Error($"余烬纷争拍品尚未配置第 {rank} 名奖励");
                }
            }
        }

        public IReadOnlyList<int> GetByLimitType(int limitType)
        {
            return m_ByLimitType[limitType];
        }

        public List<CampWarAuctionLotConfig> GetByRank(int rank)
        {
            return m_ByRank[rank];
        }

        public override System.Type ConfigType
        {
            get { return typeof(CampWarAuctionLotConfig); }
        }

        public override string ConfigFile
        {
            get { return "CampWar/CampWarAuctionLotConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
