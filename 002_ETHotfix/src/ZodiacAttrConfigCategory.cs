/*
 * Loads zodiac attribute configs, gathers them into one ZodiacAttrGroupConfig per Group, and sorts
 * each group by Level after all are added so that level N sits at list index N-1. Each
 * ZodiacAttrConfig turns its numbered attribute columns into an Infos list when initialized,
 * checks whether its unlock task is met for a player or a ZodiacInfo, and can be cloned with cost
 * and task values scaled by a loop count. The category is reachable through Instance once EndInit
 * has run.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(Common.ConfigType.Config)]
    public class ZodiacAttrConfigCategory : BaseAttrConfigCategory
    {
        private Dictionary<int, ZodiacAttrGroupConfig> m_Groups;

        public static ZodiacAttrConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Groups = new Dictionary<int, ZodiacAttrGroupConfig>();
            // The first config seen for a group creates the group object; later ones are appended
            // in dictionary order and are put in order only by the sort below.
            dict.Foreach(key =>
            {
                var cfg = dict[key] as ZodiacAttrConfig;
                if (!m_Groups.ContainsKey(cfg.Group))
                {
                    var g = ZodiacAttrGroupConfig.Create(cfg);
                    m_Groups.Add(cfg.Group, g);
                }
                else
                {
                    m_Groups[cfg.Group].AddAttr(cfg);
                }
            });

            // Sorting must follow all additions, because GetConfig and GetAttr index by level and
            // would otherwise read configs in load order.
            m_Groups.Foreach(key =>
            {
                m_Groups[key].SortConfigs();
            });
        }

        /// <summary>
        /// Max is the number of configs in the group, so this equals the highest level only when
        /// levels run from 1 without gaps; an unknown group gives 0.
        /// </summary>
        public int GetGroupMaxLevel(int group)
        {
            var g = GetGroupAttrs(group);
            return g?.Max ?? 0;
        }

        public ZodiacAttrGroupConfig GetGroupAttrs(int group)
        {
            if (m_Groups.TryGetValue(group, out var cfg))
            {
                return cfg;
            }
            return null;
        }

        public ZodiacAttrConfig GetConfig(int group, int level)
        {
            ZodiacAttrGroupConfig g = GetGroupAttrs(group);
            if (g == null)
            {
                Log.Error($"not exist attr group config : {group}-{level}");
                return null;
            }
            // Level 1 maps to index 0; level 0 or a level above the group's count makes the List
            // indexer throw ArgumentOutOfRangeException.
            return g.Attrs[level - 1];
        }

        public override Type ConfigType => typeof(ZodiacAttrConfig);
        public override string ConfigFile => "Attr/ZodiacAttrConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    [Config]
    public partial class ZodiacAttrConfig : BaseAttrConfig
    {
        public List<AttrInfo> Infos { get; private set; }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            BuildAtts();
        }

        private void BuildAtts()
        {
            // The primary Attr/Value pair is always added. Attr2 to Attr8 follow, stopping at the
            // first empty name, while a name whose value is zero or negative is skipped without
            // ending the scan. With Attr2 set and Value2 = 0, then Attr3 set with Value3 = 5,
            // Infos holds the primary entry and the Attr3 entry.
            Infos = new List<AttrInfo>
            {
                AttrInfo.New(Attr, Value)
            };
            int max = 8;
            for (int i = 2; i <= max; ++i)
            {
                var att = QueryString($"Attr{i}");
                if (string.IsNullOrEmpty(att))
                {
                    break;
                }
                Fix64 val = QueryFix64($"Value{i}");
                if (val > Fix64.zero)
                {
                    Infos.Add(AttrInfo.New(att, val));
                }
            }
        }

        /// <summary>
        /// A Task of zero or less means no requirement. GodProgress compares the job's total level
        /// with TaskValue. RoleJobGodprog needs every non-SkillStar attribute of the job at
        /// TaskValue or above and fails at the first lower one. RoleOutWarTask reads role task
        /// progress keyed by the task type and the job. Any other task type returns false.
        /// </summary>
        public bool CheckAttrTask(Player player, UnitJob unitJob)
        {
            if (Task <= 0)
            {
                return true;
            }

            switch (Task)
            {
                case RoleTaskType.GodProgress:
                    {
                        int total = ZodiacConfigCategory.Instance.GetJobLevel(player, unitJob);
                        return total >= TaskValue;
                    }
                case RoleTaskType.RoleJobGodprog:
                    {
                        var success = true;
                        var attrs = ZodiacConfigCategory.Instance.GetJobAttrs(unitJob);
                        foreach (var cfg in attrs)
                        {
                            if (cfg.Type == ZodiacType.SkillStar)
                            {
                                continue;
                            }
                            if (player.Zodiac.GetLevel(cfg.Id) < TaskValue)
                            {
                                success = false;
                                break;
                            }
                        }
                        return success;
                    }
                case RoleTaskType.RoleOutWarTask:
                    {
                        return player.Role.GetTaskProg(Task, (int)unitJob) >= TaskValue;
                    }
            }
            return false;
        }

        /// <summary>
        /// Mirrors the Player overload against a ZodiacInfo, but has no RoleOutWarTask case, so
        /// that task type returns false here.
        /// </summary>
        public bool CheckAttrTask(ZodiacInfo info, UnitJob unitJob)
        {
            if (Task <= 0)
            {
                return true;
            }

            switch (Task)
            {
                case RoleTaskType.GodProgress:
                    {
                        int total = ZodiacConfigCategory.Instance.GetJobLevel(info, unitJob);
                        return total >= TaskValue;
                    }
                case RoleTaskType.RoleJobGodprog:
                    {
                        var success = true;
                        var attrs = ZodiacConfigCategory.Instance.GetJobAttrs(unitJob);
                        foreach (var cfg in attrs)
                        {
                            if (cfg.Type == ZodiacType.SkillStar)
                            {
                                continue;
                            }
                            if (info.GetLevel(cfg.Id) < TaskValue)
                            {
                                success = false;
                                break;
                            }
                        }
                        return success;
                    }
            }
            return false;
        }

        /// <summary>
        /// Starts from an import of this config's DB, then sets CostNum to CostNum * loop + costNum
        /// and TaskValue in the same way; a CostNum of 10 with loop 3 and costNum 5 becomes 35.
        /// </summary>
        public ZodiacAttrConfig Clone(int loop, int costNum, int taskValue)
        {
            var cfg = new ZodiacAttrConfig();
            cfg.Import(DB);

            cfg.CostNum *= loop;
            cfg.CostNum += costNum;

            cfg.TaskValue *= loop;
            cfg.TaskValue += taskValue;

            return cfg;
        }

        public ZodiacAttrConfig()
        {
            m_HasBonus = false;
        }
    }

    public class ZodiacAttrGroupConfig
    {
        public int Group;
        public List<ZodiacAttrConfig> Attrs;

        public int Max => Attrs.Count;

        public static ZodiacAttrGroupConfig Create(ZodiacAttrConfig cfg)
        {
            var g = new ZodiacAttrGroupConfig();
            g.Attrs = new List<ZodiacAttrConfig>();
            g.AddAttr(cfg);
            return g;
        }

        public void AddAttr(ZodiacAttrConfig cfg)
        {
            Attrs.Add(cfg);
        }

        public void SortConfigs()
        {
            Attrs.SortQ(GetScore);
        }

        public List<AttrInfo> GetAttr(int level)
        {
            // Level 0 or below reads the first entry, level 3 reads index 2, and a level above Max
            // throws.
            level = level > 0 ? level - 1 : 0;
            return Attrs[level].Infos;
        }

        /// <summary>
        /// The sort key is built from Level alone through SetSortValueBits.
        /// </summary>
        private ulong GetScore(ZodiacAttrConfig cfg)
        {
            ulong score = 0;
            score.SetSortValueBits(0, 10, cfg.Level);
            return score;
        }
    }
}
