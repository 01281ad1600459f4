using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 奇遇(VIP)等级: one row per level (Id), the cumulative Exp it needs and the attributes the
    /// level gives in all (Attr/Value columns side by side).
    /// </summary>
    [Config(-1073741568)]
    public class AdventureConfigCategory : ACategory<AdventureConfig>
    {
        public static AdventureConfigCategory Instance;

        public override Type ConfigType => typeof(AdventureConfig);

        public override string ConfigFile => "Charge/AdventureConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        /// <summary>
        /// The value of an attribute at the final (highest) level; 0 when it gives none.
        /// </summary>
        public int GetFinalAttr(string attr)
        {
            AdventureConfig config = GetMax();
            if (config == null)
            {
                return 0;
            }
            Fix64 value = Fix64.zero;
            foreach (AttrInfo info in config.GetBattleAttrs())
            {
                if (info.Attr == attr)
                {
                    value += info.Value;
                }
            }
            return value.int_value;
        }
    }

    public class AdventureConfig : IConfig
    {
        protected int m_Exp;
        protected string[] m_Attr;
        protected Fix64[] m_Value;

        public int Exp
        {
            get { Initialize(); return m_Exp; }
            protected set { m_Exp = value; }
        }

        public string[] Attr
        {
            get { Initialize(); return m_Attr; }
            protected set { m_Attr = value; }
        }

        public Fix64[] Value
        {
            get { Initialize(); return m_Value; }
            protected set { m_Value = value; }
        }

        public AdventureConfig()
        {
            m_HasBonus = false;
        }

        /// <summary>
        /// The level's attributes as name/value pairs (none when the row lists none).
        /// </summary>
        public List<AttrInfo> GetBattleAttrs()
        {
            List<AttrInfo> attrs = new List<AttrInfo>();
            for (int i = 0, len = Attr?.Length ?? 0; i < len; i++)
            {
                attrs.Add(AttrInfo.New(Attr[i], Value != null && i < Value.Length ? Value[i] : Fix64.zero));
            }
            return attrs;
        }

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Exp = QueryInt("Exp");
            m_Attr = QueryStringArrayS("Attr");
            m_Value = QueryFix64ArrayS("Value");
        }
    }
}
