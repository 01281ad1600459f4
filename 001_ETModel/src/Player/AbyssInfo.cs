using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The role's abyss: the attributes and spells it got there (config ids).
    /// </summary>
    public class AbyssInfo : IRoleObject
    {
        public override string DataKey => "abyss";

        public AbyssInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public List<int> AttrList { get => GetIntList("attr"); set => Set("attr", value); }

        public List<int> SpellList { get => GetIntList("spell"); set => Set("spell", value); }
    }
}
