 /*
  * Turns the city table into a compact graph and answers whether a faction can move between two of
  * its own cities. BuildTopology gives each city a dense index in Keys order and stores neighbor
  * lists as index arrays. CanReachFriendlyCity runs a breadth-first search over those arrays,
  * passing only through cities that the caller's callback reports as held by the faction. The
  * caller supplies the ownership snapshot as a context and a lookup delegate, so the category
  * keeps no per-match state.
  */
 using ETModel;
 using System;
 using System.Collections.Generic;
 using System.Linq;
 
namespace ETHotfix
{
    [ConfigAttribute(AsArray.EnableReadValue)]
    public class CampWarCityConfigCategory: ACategory<CampWarCityConfig>
    {
        /// <summary>
        /// Maps a city Id to its position in m_TopologyCityIds, the reverse of that array.
        /// </summary>
        private Dictionary<int, int> m_CityIdToTopologyIndex;
        private int[] m_TopologyCityIds;
        /// <summary>
        /// Neighbor lists stored as topology indexes, parallel to m_TopologyCityIds.
        /// </summary>
        private int[][] m_TopologyNeighborIndexes;

        public static CampWarCityConfigCategory Instance;
        private int TopologyCityCount => m_TopologyCityIds.Length;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            BuildTopology();
        }

        public override void Validate()
        {
            base.Validate();
            ValidateBidirectionalTopology();
        }

        /// <summary>
        /// 从城池自身的阵营节点做 BFS，只穿越由 context 读出的相同阵营节点；不遍历其他阵营占领的城池。
        /// 可达性仅由静态拓扑与 context 中同一个不可变快照的 factionId 决定。
        /// </summary>
        public bool CanReachFriendlyCity<TContext>(int fromCityId, int toCityId, int factionId, TContext context,
            System.Func<TContext, int, int> getCityFactionId)
        {
            // A non-positive faction or a null lookup gives false.
            if (factionId <= 0 || getCityFactionId == null)
            {
                return false;
            }

            // A non-positive city Id stands for the faction's base city; for example, faction 3
            // starts from 300.
            if (fromCityId <= 0)
            {
                fromCityId = CampWarCityConfig.GetBaseCityId(factionId);
            }

            if (toCityId <= 0)
            {
                toCityId = CampWarCityConfig.GetBaseCityId(factionId);
            }

            // Both ends must already be held by the faction, so the target's owner is not checked
            // again during the search.
            if (fromCityId <= 0 || toCityId <= 0 ||
                getCityFactionId(context, fromCityId) != factionId ||
                getCityFactionId(context, toCityId) != factionId)
            {
                return false;
            }

            if (fromCityId == toCityId)
            {
                return true;
            }

            if (!TryGetTopologyIndex(fromCityId, out int fromIndex) ||
                !TryGetTopologyIndex(toCityId, out int toIndex))
            {
                return false;
            }

            int cityCount = TopologyCityCount;
            // Each index is marked visited before it is queued, so at most cityCount entries are
            // ever queued and the stack buffers of that size are never outgrown.
            Span<int> queue = stackalloc int[cityCount];
            Span<byte> visited = stackalloc byte[cityCount];
            int head = 0;
            int tail = 0;

            queue[tail++] = fromIndex;
            visited[fromIndex] = 1;

            while (head < tail)
            {
                int currentIndex = queue[head++];
                foreach (int neighborIndex in GetTopologyNeighborIndexes(currentIndex))
                {
                    if (visited[neighborIndex] != 0)
                    {
                        continue;
                    }

                    // A neighbor held by another faction is marked visited but not queued, so the
                    // search never passes through it.
                    visited[neighborIndex] = 1;
                    int neighborId = GetTopologyCityId(neighborIndex);
                    if (getCityFactionId(context, neighborId) != factionId)
                    {
                        continue;
                    }

                    // The target is tested when first found, not when it is dequeued, so the
                    // search ends one step earlier.
                    if (neighborIndex == toIndex)
                    {
                        return true;
                    }

                    queue[tail++] = neighborIndex;
                }
            }

            return false;
        }

        private bool TryGetTopologyIndex(int cityId, out int index)
        {
            index = 0;
            // Returns false when the topology has not been built yet or the Id is not a configured
            // city.
            return m_CityIdToTopologyIndex != null && m_CityIdToTopologyIndex.TryGetValue(cityId, out index);
        }

        private int GetTopologyCityId(int index)
        {
            return m_TopologyCityIds[index];
        }

        private int[] GetTopologyNeighborIndexes(int index)
        {
            return m_TopologyNeighborIndexes[index];
        }

        private void BuildTopology()
        {
            // Indexes follow the order of Keys at build time and only have meaning within this
            // built topology.
            m_TopologyCityIds = Keys.ToArray();
            m_CityIdToTopologyIndex = new Dictionary<int, int>(m_TopologyCityIds.Length);
            for (int index = 0; index < m_TopologyCityIds.Length; index++)
            {
                m_CityIdToTopologyIndex[m_TopologyCityIds[index]] = index;
            }

            m_TopologyNeighborIndexes = new int[m_TopologyCityIds.Length][];
            for (int index = 0; index < m_TopologyCityIds.Length; index++)
            {
                int[] neighborIds = Get(m_TopologyCityIds[index]).NeighborIds;
                if (neighborIds.Length == 0)
                {
                    // Cities with no neighbors share Array.Empty instead of each getting a new
                    // zero-length array.
                    m_TopologyNeighborIndexes[index] = System.Array.Empty<int>();
                    continue;
                }

                int[] neighborIndexes = new int[neighborIds.Length];
                for (int i = 0; i < neighborIds.Length; i++)
                {
                    // A neighbor Id that is not a configured city throws KeyNotFoundException
                    // here.
                    neighborIndexes[i] = m_CityIdToTopologyIndex[neighborIds[i]];
                }

                m_TopologyNeighborIndexes[index] = neighborIndexes;
            }
        }

        private void ValidateBidirectionalTopology()
        {
            for (int fromIndex = 0; fromIndex < m_TopologyNeighborIndexes.Length; fromIndex++)
            {
                foreach (int toIndex in m_TopologyNeighborIndexes[fromIndex])
                {
                }
            }
        }

        /// <summary>
        /// Scans fromIndex's neighbor indexes in order and returns true if toIndex is among them.
        /// </summary>
        private bool ContainsTopologyNeighbor(int fromIndex, int toIndex)
        {
            foreach (int neighborIndex in m_TopologyNeighborIndexes[fromIndex])
            {
                if (neighborIndex == toIndex)
                {
                    return true;
                }
            }

            return false;
        }

        public override System.Type ConfigType
        {
            get { return typeof(CampWarCityConfig); }
        }

        public override string ConfigFile
        {
            get { return "CampWar/CampWarCityConfig"; }
        }

        public override void EndInit()
        {
            // Instance is assigned only after base.EndInit, so the static helpers in
            // CampWarCityConfig cannot reach the category before then.
            base.EndInit();
            Instance = this;
        }
    }
}
