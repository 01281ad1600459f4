using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The live skill releases of a battle by release id: each is a DData (SkillData, Config,
    /// Position, …) held while something refers to it (an arrow, a running tree); RefRelease drops
    /// one reference and the release goes with the last.
    /// </summary>
    public class SkillRelease
    {
        private readonly Dictionary<long, DData> m_Releases = new Dictionary<long, DData>();
        private readonly Dictionary<long, int> m_Refs = new Dictionary<long, int>();

        public DData Get(long releaseId)
        {
            m_Releases.TryGetValue(releaseId, out DData data);
            return data;
        }

        public bool Contains(long releaseId)
        {
            return m_Releases.ContainsKey(releaseId);
        }

        public void Add(long releaseId, DData data)
        {
            m_Releases[releaseId] = data;
            m_Refs[releaseId] = 1;
        }

        public void Retain(long releaseId)
        {
            if (m_Refs.ContainsKey(releaseId))
            {
                m_Refs[releaseId]++;
            }
        }

        public void RefRelease(long releaseId)
        {
            if (!m_Refs.TryGetValue(releaseId, out int count))
            {
                return;
            }
            if (count > 1)
            {
                m_Refs[releaseId] = count - 1;
                return;
            }
            m_Refs.Remove(releaseId);
            m_Releases.Remove(releaseId);
        }
    }
}
