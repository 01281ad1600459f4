/*
 * Represents one row of a fireworks draw-card table with six values: group, number, grade, hero
 * id, name and icon. Reading any property first calls Initialize, which on its first pass loads
 * all six values from the row via QueryInt and QueryString. After that, the getters return the
 * cached fields. The protected setters assign the backing fields directly and do not trigger
 * loading.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public class FireworksDrawCardConfig : ETModel.IConfig
    {
        //配置属性
        protected int m_Group;
        protected int m_No;
        protected int m_Grade;
        protected int m_HeroId;
        protected string m_Name;
        protected string m_Icon;

        /// <summary>
        /// 活动编号
        /// </summary>
        public int Group
        {
            get
            {
                Initialize();
                return m_Group;
            }
            protected set
            {
                m_Group = value;
            }
        }

        /// <summary>
        /// 编号
        /// </summary>
        public int No
        {
            get
            {
                Initialize();
                return m_No;
            }
            protected set
            {
                m_No = value;
            }
        }
        /// <summary>
        /// 品级（1~3）
        /// </summary>
        public int Grade
        {
            get
            {
                Initialize();
                return m_Grade;
            }
            protected set
            {
                m_Grade = value;
            }
        }
        /// <summary>
        /// 英雄id
        /// </summary>
        public int HeroId
        {
            get
            {
                Initialize();
                return m_HeroId;
            }
            protected set
            {
                m_HeroId = value;
            }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                Initialize();
                return m_Name;
            }
            protected set
            {
                m_Name = value;
            }
        }
        /// <summary>
        /// 图标
        /// </summary>
        public string Icon
        {
            get
            {
                Initialize();
                return m_Icon;
            }
            protected set
            {
                m_Icon = value;
            }
        }
        /// <summary>
        /// Sets m_HasBonus to false, as FeatureRightConfig does; this class declares no bonus id or
        /// count fields.
        /// </summary>
        public FireworksDrawCardConfig()
        {
            m_HasBonus = false;
        }
        /// <summary>
        /// Guarded by m_Initialized: once it is true a call returns false at once. So the six
        /// fields are read from the row only while the flag is false, and base.Initialize then
        /// decides the return value.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }

            //给变量赋值
            InitializeGeneratedFields();

            return base.Initialize();
        }

        /// <summary>
        /// 给变量赋值
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
        {
            // Writes go straight to fields rather than through getters, because a getter would
            // call Initialize again mid-load. Grade is stored as read, and nothing here holds it
            // to the 1 to 3 range named in its summary.
            m_Group = QueryInt("Group");
            m_No = QueryInt("No");
            m_Grade = QueryInt("Grade");
            m_HeroId = QueryInt("HeroId");
            m_Name = QueryString("Name");
            m_Icon = QueryString("Icon");
        }

    }
}
