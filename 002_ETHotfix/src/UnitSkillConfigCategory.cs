/*
 * Serves skill rows by id, falling back to BehaviourComponent when the table has no row, and
 * derives from an id the string key used for that fallback. GetSkill(id, level) and GetAwakenSkill
 * first turn an id and level into a full id through SkillHelper. GetSkillKind classifies a skill
 * by release type and then by id ranges. Initialize must run before GetSkillKey, since it creates
 * the cache that method locks on.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class UnitSkillConfigCategory: ACategory<UnitSkillConfig>
    {
        private Dictionary<int, string> m_Id2String;

        public static UnitSkillConfigCategory Instance;

        /// <summary>
        /// Creates the key cache only once, so a repeated Initialize keeps the cached keys, and
        /// then runs the base load.
        /// </summary>
        public override int Initialize()
        {
            if(m_Id2String == null)
            {
                m_Id2String = new Dictionary<int, string>();
            }

            return base.Initialize();
        }

        #region -BindSkill-

        /// <summary>
        /// Builds a row from DData through Import; the row is separate from the loaded table.
        /// </summary>
        public UnitSkillConfig Create(DData data)
        {
            UnitSkillConfig skillConfig = new UnitSkillConfig();
            skillConfig.Import(data);
            return skillConfig;
        }

        #endregion

        /// <summary>
        /// Results are cached per id under a lock, so each id's key is computed once even with
        /// concurrent callers.
        /// </summary>
        public string GetSkillKey(int skillId)
        {
            lock (m_Id2String)
            {
                if (!m_Id2String.ContainsKey(skillId))
                {
                    string key;
                    // For seven-digit ids, last two digits of 90 or more give a HolyItem key, e.g.
                    // 1200392 gives HolyItem_1200392. Otherwise the last two digits lead, e.g.
                    // 1200305 gives 5_1200305.
                    if (skillId >= 1100000 && skillId < 1900100)
                    {
                        if (skillId % 100 >= 90)
                        {
                            key = $"HolyItem_{skillId}";
                        }
                        else
                        {
                            key = $"{skillId % 100}_{skillId}";
                        }
                    } 
                    else if (skillId >= 11000000 && skillId < 19001000)
                    {
                        // Eight-digit ids drop the last digit before taking two digits, e.g.
                        // 12003051 gives 5_12003051.
                        key = $"{(skillId / 10) % 100}_{skillId}";
                    }
                    else
                    {
                        key = skillId.ToString();
                    }

                    m_Id2String[skillId] = key;
                }

                return m_Id2String[skillId];
            }
        }

        public UnitSkillConfig GetSkill(int skillId, int level)
        {
            return GetSkill(SkillHelper.GetSkillId(skillId, level));
        }

        public UnitSkillConfig GetAwakenSkill(int skillId)
        {
            return GetSkill(SkillHelper.GetSkillId(skillId, 4));
        }

        public UnitSkillConfig GetSkill(int skillId)
        {
            var config = this.Get(skillId);

            // The fallback runs only when the table has no row and the BehaviourComponent
            // singleton exists; otherwise the result is null.
            if(config == null && SingleComponent<BehaviourComponent>.Instance != null)
            {
                config = SingleComponent<BehaviourComponent>.Instance.ExportSkillConfig(GetSkillKey(skillId), false);
            }

            return config;
        }

        /// <summary>
        /// Release type is checked first, and only other skills are classified by MainID. A missing
        /// row or a MainID below 100101 gives AE.
        /// </summary>
        public int GetSkillKind(int skillId)
        {
            UnitSkillConfig skillConfig = GetSkill(skillId);
            if (skillConfig != null)
            {
                if(skillConfig.SkillReleaseType == SkillReleaseType.NormalAtk
                    || skillConfig.Other.QueryBoolean("NormalAtk", false))
                    return (int)SkillEventType.NormalAtk;
                else if (skillConfig.SkillReleaseType == SkillReleaseType.ShapeSkill)
                    return (int)SkillEventType.ShapeSkill;
                else
                {
                    int id = skillConfig.MainID;
                    if (id >= 1100000)
                    {
                        // Last two digits of 1 give AntecedentSkill, 2 to 4 give AwakenSkill, and
                        // 0 or 5 and above give Skill. For example, MainID 1200303 is AwakenSkill.
                        int level = id % 100;
                        if (level == 1)
                            return (int)SkillEventType.AntecedentSkill;
                        else if (level < 5)
                        {
                            return (int)SkillEventType.AwakenSkill;
                        }

                        return (int)SkillEventType.Skill;
                    }
                    // Thresholds are checked from highest down, so an id takes the first band it
                    // reaches. For example, 100600 is DualSkill2.
                    if (id >= 103001)
                        return (int)SkillEventType.Ult;
                    if (id >= 102001)
                        return (int)SkillEventType.SuperSkill;
                    if (id >= 101101)
                        return (int)SkillEventType.DualSkill3;
                    if (id >= 100501)
                        return (int)SkillEventType.DualSkill2;
                    if (id >= 100301)
                        return (int)SkillEventType.DualSkill1;
                    if (id >= 100101)
                        return (int)SkillEventType.ActiveSkill;
                }
            }
            return (int)SkillEventType.AE;
        }

        public static string AnalyticsNameKey(int id)
        {
            return "Skill_" + id.ToString();
        }

        public static bool AnalyticsExists(int id)
        {
            return false;
        }

        public override System.Type ConfigType
        {
            get { return typeof(UnitSkillConfig); }
        }

        public override string ConfigFile
        {
            get { return "Unit/UnitSkillConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
