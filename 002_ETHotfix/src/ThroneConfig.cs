/*
 * Defines one throne row as a DecomposeConfig: name, quality, SS flag, skill, job, disable flag,
 * and the decompose item and count, which override the base DItem and DItemNum. Getters load every
 * column on first read through Initialize. The class is partial, and its other part adds
 * IsDisable.
 */
namespace ETHotfix
{
    public partial class ThroneConfig : DecomposeConfig
    {
        /// 石板名称
        protected string m_Name;
        /// 品质
        protected int m_Quality;
        /// SS
        protected bool m_SS;
        /// 技能
        protected int m_Skill;
        /// 分解物品
        protected int m_DItem;
        /// 分解需要数量
        protected int m_DItemNum;
        /// 职业
        protected UnitJob m_Job;
        /// 禁用
        protected bool m_Disable;

        /// 石板名称
        public string Name { 
            get {
                Initialize();
                return m_Name;
            }
            protected set => m_Name = value;
        }
        /// 品质
        public int Quality { 
            get {
                Initialize();
                return m_Quality;
            }
            protected set => m_Quality = value;
        }
        /// SS
        public bool SS { 
            get {
                Initialize();
                return m_SS;
            }
            protected set => m_SS = value;
        }
        /// 技能
        public int Skill { 
            get {
                Initialize();
                return m_Skill;
            }
            protected set => m_Skill = value;
        }
        /// 分解物品
        public override int DItem { 
            // This overrides the DecomposeConfig member, so code holding the row as a
            // DecomposeConfig still reads this column and triggers Initialize here.
            get {
                Initialize();
                return m_DItem;
            }
            protected set => m_DItem = value;
        }
        /// 分解需要数量
        public override int DItemNum { 
            get {
                Initialize();
                return m_DItemNum;
            }
            protected set => m_DItemNum = value;
        }
        /// 职业
        public UnitJob Job { 
            get {
                Initialize();
                return m_Job;
            }
            protected set => m_Job = value;
        }
        /// 禁用
        public bool Disable { 
            get {
                Initialize();
                return m_Disable;
            }
            protected set => m_Disable = value;
        }

        public ThroneConfig() {
            // m_HasBonus is false for throne rows.
            m_HasBonus = false;
        }

        public override bool Initialize() {
            if (m_Initialized) { return false; }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields() {
            m_Name = QueryString("Name");
            m_Quality = QueryInt("Quality");
            m_SS = QueryBoolean("SS");
            m_Skill = QueryInt("Skill");
            // DItem and DItemNum go through the overriding properties' setters, which write
            // m_DItem and m_DItemNum. The other columns are assigned to their fields directly.
            DItem = QueryInt("DItem");
            DItemNum = QueryInt("DItemNum");
            // Job is parsed into the UnitJob enum by QueryEnum. SS and Disable are read as
            // booleans.
            m_Job = QueryEnum<UnitJob>("Job");
            m_Disable = QueryBoolean("Disable");
        }
    }
}
