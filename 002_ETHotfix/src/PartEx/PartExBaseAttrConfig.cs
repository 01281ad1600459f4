/*
 * Loads the part base attribute table, whose Atk, Defend and Hp arrays in each row are indexed by
 * quality minus one, and turns a quality into fixed-point base stats. The category sets itself as
 * the static Instance in EndInit, so lookups work only after loading ends. Each row reads its
 * columns lazily, on the first property access, through Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 新组件基础属性: per part level (Id), the attack, defence and hp of a part of each quality
    /// (index quality - 1).
    /// </summary>
    [ConfigAttribute(ConfigAttributeEnum.NoBonus)]
    public class PartExBaseAttrConfigCategory : ACategory<PartExBaseAttrConfig>
    {
        public static PartExBaseAttrConfigCategory Instance;

        public override Type ConfigType => typeof(PartExBaseAttrConfig);

        public override string ConfigFile => "Unit/PartExBaseAttrConfig";

        public PartExBaseAttrConfig GetLevelConfig(int level) => Get(level);

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class PartExBaseAttrConfig : IConfig
    {
        protected int[] m_Atk;
        protected int[] m_Defend;
        protected int[] m_Hp;

        public int[] Atk { get { Initialize(); return m_Atk; } protected set { m_Atk = value; } }
        public int[] Defend { get { Initialize(); return m_Defend; } protected set { m_Defend = value; } }
        public int[] Hp { get { Initialize(); return m_Hp; } protected set { m_Hp = value; } }

        public PartExBaseAttrConfig()
        {
            m_HasBonus = false;
        }

        /// <summary>
        /// The base attributes of the quality; false when the row has none for it.
        /// </summary>
        public bool SelectBaseAttrs(PartExQuality quality, out Fix64 atk, out Fix64 defend, out Fix64 hp)
        {
            // Quality 1 maps to index 0, and any quality below 1 gives a negative index, which
            // fails the check below.
            int index = (int)quality - 1;
            // The outputs are zeroed first, so a false result still leaves them defined.
            atk = defend = hp = Fix64.zero;
            // Each array is checked on its own. For example, a row with three Atk entries but two
            // Hp entries rejects quality 3, because its index 2 is not below an Hp length of 2.
            if (index < 0 || index >= Atk.Length || index >= Defend.Length || index >= Hp.Length)
            {
                return false;
            }
            atk = Atk[index];
            defend = Defend[index];
            hp = Hp[index];
            return true;
        }

        public override bool Initialize()
        {
            // Once m_Initialized is set, later calls return false and do not query the columns
            // again.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        private void InitializeGeneratedFields()
        {
            m_Atk = QueryIntArrayS("Atk");
            m_Defend = QueryIntArrayS("Defend");
            m_Hp = QueryIntArrayS("Hp");
        }
    }
}
