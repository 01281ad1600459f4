using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The temporary battle data of a unit: free values (SetOther/Query…), its attribute groups
    /// (bound to the unit's attributes) and the counters skills and buffs keep.
    /// </summary>
    public class BattleData
    {
        /// <summary>
        /// Group holding the unit's base values (config and level); SetSpecialAttr writes into it.
        /// </summary>
        public const long BaseGroup = 30L;

        private readonly DData m_Other = new DData();

        public AttrGroups Groups { get; }

        /// <summary>
        /// Normal attacks made so far.
        /// </summary>
        public int AtkNums;

        /// <summary>
        /// While above zero the unit releases no skill (silence).
        /// </summary>
        public int CantRelease;

        /// <summary>
        /// While above zero the unit's skill cooldowns stand still.
        /// </summary>
        public int CantCooldown;

        public BattleData(CharacterAttr attr)
        {
            Groups = AttrGroups.Create((key, value) => attr.Refresh(key, value), false);
        }

        public bool QueryBoolean(string key, bool defaultValue = false)
        {
            return m_Other.QueryBoolean(key, defaultValue);
        }

        public long QueryLong(string key, long defaultValue = 0)
        {
            return m_Other.QueryLong(key, defaultValue);
        }

        public Fix64 QueryFix64(string key)
        {
            return m_Other.QueryFix64(key);
        }

        public void SetBoolean(string key, bool value)
        {
            m_Other.SetBoolean(key, value);
        }

        public void SetOther(string key, object value)
        {
            m_Other.Set(key, value);
        }

        /// <summary>
        /// Replaces (or with isAdd raises) the base value of an attribute, e.g. a boss's HP from its
        /// step config.
        /// </summary>
        public void SetSpecialAttr(string key, Fix64 value, bool isAdd)
        {
            AttrGroup group = Groups.GetGroup(BaseGroup, true);
            if (isAdd)
            {
                group.AddAttr(key, value);
            }
            else
            {
                group.SetAttr(key, value);
            }
        }

        /// <summary>
        /// True once the skill has been released as often as its "MaxCount" allows (counted in
        /// "SkillCount{id}"); a skill without a limit never reaches it.
        /// </summary>
        public bool IsSkillMaxLimit(int skillId)
        {
            UnitSkillConfig config = UnitSkillConfigCategory.Instance.Get(skillId);
            int max = config?.Other.QueryInt("MaxCount", 0) ?? 0;
            return max > 0 && m_Other.QueryInt($"SkillCount{skillId}") >= max;
        }

        public void AddSkillCount(int skillId)
        {
            m_Other.AddInt($"SkillCount{skillId}", 1);
        }
    }
}
