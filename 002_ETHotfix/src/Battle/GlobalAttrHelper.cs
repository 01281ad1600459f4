using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Puts attribute values into attribute groups: a value for a key lands in the group given
    /// (added to what the group holds for that key), so one source can be taken back whole by
    /// clearing its group.
    /// </summary>
    public partial class GlobalAttrHelper : SingleComponent<GlobalAttrHelper>
    {
        public void Invoke(BattleData battleData, string key, Fix64 value, long group)
        {
            Invoke(battleData, key, 0, value, group);
        }

        public void Invoke(BattleData battleData, string key, int subKey, Fix64 value, long group)
        {
            if (battleData == null || string.IsNullOrEmpty(key))
            {
                return;
            }
            battleData.Groups.GetGroup(group, true).AddAttr(key, value);
        }

        public void Invoke(AttrGroups groups, AttribCfg cfg)
        {
            if (groups == null || cfg == null || string.IsNullOrEmpty(cfg.KeyStr))
            {
                return;
            }
            groups.GetGroup(cfg.AttribType, true).AddAttr(cfg.KeyStr, cfg.Value);
        }
    }
}
