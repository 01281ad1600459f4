/*
 * Describes one prize row of the fireworks draw pool, built on ThemeDrawPropConfig. Group, No,
 * Weight, Prop, IsShow and IsBroadcast override base members. The two bonus id/count pairs,
 * quality, name, shape, grade and flip value are added here. Every getter calls Initialize first,
 * which on its first pass loads all fifteen values from the row, so the first property read of any
 * kind fills the whole object.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public class FireworksDrawPropConfig : ThemeDrawPropConfig
    {
        //配置属性
        protected int m_Group;
        protected int m_No;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_Weight;
        protected float m_Prop;
        protected bool m_IsShow;
        protected bool m_IsBroadcast;
		protected int m_Quality;
		protected string m_Name;
        protected int m_Shape;
        protected int m_Grade;
        protected int m_FlipValue;

        /// <summary>
        /// 活动编号
        /// </summary>
        public override int Group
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
        public override int No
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
        /// 奖励id
        /// </summary>
        public int BonusId1
        {
            get
            {
                Initialize();
                return m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }
        /// <summary>
        /// 奖品数
        /// </summary>
        public int BonusNum1
        {
            get
            {
                Initialize();
                return m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }
        /// <summary>
        /// 奖励id
        /// </summary>
        public int BonusId2
        {
            get
            {
                Initialize();
                return m_BonusId2;
            }
            protected set
            {
                m_BonusId2 = value;
            }
        }
        /// <summary>
        /// 奖品数
        /// </summary>
        public int BonusNum2
        {
            get
            {
                Initialize();
                return m_BonusNum2;
            }
            protected set
            {
                m_BonusNum2 = value;
            }
        }
        /// <summary>
        /// 字典随机权重
        /// </summary>
        public override int Weight
        {
            get
            {
                Initialize();
                return m_Weight;
            }
            protected set
            {
                m_Weight = value;
            }
        }
        /// <summary>
        /// 固定概率
        /// </summary>
        public override float Prop
        {
            get
            {
                Initialize();
                return m_Prop;
            }
            protected set
            {
                m_Prop = value;
            }
        }
        /// <summary>
        /// 是否显示
        /// </summary>
        public override bool IsShow
        {
            get
            {
                Initialize();
                return m_IsShow;
            }
            protected set
            {
                m_IsShow = value;
            }
        }
        /// <summary>
        /// 是否传说播报
        /// </summary>
        public override bool IsBroadcast
        {
            get
            {
                Initialize();
                return m_IsBroadcast;
            }
            protected set
            {
                m_IsBroadcast = value;
            }
        }
        /// <summary>
        /// 类型品质
        /// </summary>
        public int Quality
		{
			get
			{
                Initialize();
                return m_Quality;
			}
			protected set
			{
				m_Quality = value;
			}
		}

		/// <summary>
		/// 名字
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
        /// 形状id(1~3)
        /// </summary>
        public int Shape
        {
            get
            {
                Initialize();
                return m_Shape;
            }
            protected set
            {
                m_Shape = value;
            }
        }
        /// <summary>
        /// 品级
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
        /// 个数翻牌的值
        /// </summary>
        public int FlipValue
        {
            get
            {
                Initialize();
                return m_FlipValue;
            }
            protected set
            {
                m_FlipValue = value;
            }
        }
        /// <summary>
        /// Sets m_HasBonus to true, in contrast to the card and feature-right configs, which set it
        /// to false.
        /// </summary>
        public FireworksDrawPropConfig()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Loads on the first call only. If m_Initialized is already true it returns false without
        /// rereading; otherwise it runs the field loader and then returns base.Initialize's result.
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
            // Overridden members are assigned through their protected setters and the rest
            // straight to fields. Both paths only store the value, since the setters never call
            // Initialize, so loading cannot recurse. The MethodImpl flags keep this method from
            // being inlined or optimized.
            Group = QueryInt("Group");
            No = QueryInt("No");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            // Weight is read as an int while Prop is the one float column, read through
            // QueryFloat. A row with Weight 0 or Prop 0 still loads, because nothing here checks
            // either value.
            Weight = QueryInt("Weight");
            Prop = QueryFloat("Prop");
            IsShow = QueryBoolean("IsShow");
            IsBroadcast = QueryBoolean("IsBroadcast");
			m_Quality = QueryInt("Quality");
			m_Name = QueryString("Name");
            // Shape and Grade are stored exactly as queried, and no check holds Shape to the 1 to
            // 3 range its summary names.
            m_Shape = QueryInt("Shape");
            m_Grade = QueryInt("Grade");
            m_FlipValue = QueryInt("FlipValue");
        }

    }
}
