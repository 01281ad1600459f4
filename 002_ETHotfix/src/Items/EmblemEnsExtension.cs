using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static class EmblemEnsExtension
    {
        /// <summary>
        /// A stigma's key packs its emblem id (below 100000) with its skill: skill * 100000 + id.
        /// </summary>
        private const int KEY_BASE = 100000;

        public static int BuildKey(int classId, int subKey)
        {
            return subKey * KEY_BASE + classId;
        }

        public static int GetMainKey(long key)
        {
            return (int)(key % KEY_BASE);
        }

        public static int GetSubKey(long key)
        {
            return (int)(key / KEY_BASE);
        }

        public static EmblemConfig GetConfig(this EmblemEns self)
        {
            return EmblemConfigCategory.Instance.GetConfig(self.ClassId);
        }

        public static int GetQuality(this EmblemEns self)
        {
            return self.GetConfig()?.Quality ?? 0;
        }

        /// <summary>
        /// The skills as the logs show them: their ids joined by ','.
        /// </summary>
        public static string GetLogSkills(this EmblemEns self)
        {
            List<int> skills = self.Skills;
            return skills == null ? "" : string.Join(",", skills);
        }

        /// <summary>
        /// Sets the skill of a slot (slots from 0; the skill's level is the skill row's own).
        /// </summary>
        public static void AddSkill(this EmblemEns self, int slot, int skill, int level)
        {
            List<int> skills = self.Skills ?? new List<int>();
            while (skills.Count <= slot)
                skills.Add(0);
            skills[slot] = skill;
            self.Skills = skills;
        }

        /// <summary>
        /// Rolls the emblem's skills from the pool of its quality for the reset type
        /// (EmblemResetType); an emblem without a pool keeps its skills.
        /// </summary>
        public static void Generate(this EmblemEns self, int resetType, bool keepLevel)
        {
            EmblemPoolGroupConfig group = EmblemPoolConfigCategory.Instance.GetConfig(self.GetQuality(), resetType);
            EmblemPoolConfig pool = group?.GetRandomConfig(RandomX.I);
            if (pool == null)
                return;
            self.Skills = new List<int>(pool.Skills);
        }
    }
}
