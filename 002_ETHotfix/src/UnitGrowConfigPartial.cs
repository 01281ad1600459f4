/*
 * Holds one daily growth row whose columns load lazily. Each getter calls Initialize(); its first
 * call reads every column via QueryFix64, QueryString, QueryInt, QueryIntArrayS and QueryFloat,
 * and later calls return false at once. UnitGrowConfig.GetValue reads the seven Fix64 stat
 * properties by name.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	///     英雄每日养成配置表
	/// </summary>
	public partial class UnitGrowConfig : IConfig
	{
		//生命成长值
		protected Fix64 m_Hp;

		//攻击成长值
		protected Fix64 m_Atn;

		//智力成长值
		protected Fix64 m_Int;

		//护甲成长值
		protected Fix64 m_Def;

		//魔抗成长值
		protected Fix64 m_Res;

		//命中成长值
		protected Fix64 m_HitValue;

		//闪避成长值
		protected Fix64 m_DodgeValue;

		//代指某一属性，用于砍副本乘以系数
		protected string m_GrowChild;

		//代指某一属性，用于砍副本乘以系数
		protected int m_MaxGrowChild;

		//每日培养成长倍率集合
		protected string m_Num;

		//每日培养成长倍率集合
		protected int m_MaxNum;

		/// <summary>
		/// The Model column is read through QueryIntArrayS, and the getter returns the stored array
		/// itself, so a caller's changes persist on the row.
		/// </summary>
		protected int[] m_Model;

		//spine缩放参数（spineScale * 0.001）
		protected float m_Scale;
		
        #region 属性
		/// <summary>
		///     生命成长值
		/// </summary>
		public Fix64 Hp
		{
			// Stat growth values are Fix64, not float, and GetValue returns them unchanged.
			get
			{
				Initialize();
				return m_Hp;
			}
			protected set { m_Hp = value; }
		}

		/// <summary>
		///     攻击成长值
		/// </summary>
		public Fix64 Atn
		{
			get
			{
				Initialize();
				return m_Atn;
			}
			protected set { m_Atn = value; }
		}

		/// <summary>
		///     智力成长值
		/// </summary>
		public Fix64 Int
		{
			get
			{
				Initialize();
				return m_Int;
			}
			protected set { m_Int = value; }
		}

		/// <summary>
		///     护甲成长值
		/// </summary>
		public Fix64 Def
		{
			get
			{
				Initialize();
				return m_Def;
			}
			protected set { m_Def = value; }
		}

		/// <summary>
		///     魔抗成长值
		/// </summary>
		public Fix64 Res
		{
			get
			{
				Initialize();
				return m_Res;
			}
			protected set { m_Res = value; }
		}

		/// <summary>
		///     命中成长值
		/// </summary>
		public Fix64 HitValue
		{
			get
			{
				Initialize();
				return m_HitValue;
			}
			protected set { m_HitValue = value; }
		}

		/// <summary>
		///     闪避成长值
		/// </summary>
		public Fix64 DodgeValue
		{
			get
			{
				Initialize();
				return m_DodgeValue;
			}
			protected set { m_DodgeValue = value; }
		}

		/// <summary>
		///     代指某一属性，用于砍副本乘以系数
		/// </summary>
		public string GrowChild
		{
			get
			{
				Initialize();
				return m_GrowChild;
			}
			protected set { m_GrowChild = value; }
		}

		/// <summary>
		///     代指某一属性，用于砍副本乘以系数
		/// </summary>
		public int MaxGrowChild
		{
			get
			{
				Initialize();
				return m_MaxGrowChild;
			}
			protected set { m_MaxGrowChild = value; }
		}

		/// <summary>
		///     每日培养成长倍率集合
		/// </summary>
		public string Num
		{
			get
			{
				Initialize();
				return m_Num;
			}
			protected set { m_Num = value; }
		}

		/// <summary>
		///     每日培养成长倍率集合
		/// </summary>
		public int MaxNum
		{
			get
			{
				Initialize();
				return m_MaxNum;
			}
			protected set { m_MaxNum = value; }
		}

		public int[] Model
		{
			get
			{
				Initialize();
				return m_Model;
			}
			protected set { m_Model = value; }
		}

		/// <summary>
		///     spine缩放参数（spineScale * 0.001）
		/// </summary>
		public float Scale
		{
			get
			{
				Initialize();
				return m_Scale;
			}
			protected set { m_Scale = value; }
		}
		#endregion
		
		/// <summary>
		/// m_HasBonus starts false for every growth row.
		/// </summary>
		public UnitGrowConfig()
		{
			m_HasBonus = false;
		}
		
		/// <summary>
		/// An already initialized row returns false with no reads; the first call loads the fields
		/// and then returns the result of base.Initialize().
		/// </summary>
		public override bool Initialize()
        {
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
        }

        /// <summary>
        /// The attribute stops the JIT from inlining or optimizing this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Each string is the column name read into the field beside it.
			m_Hp = QueryFix64("Hp");
			m_Atn = QueryFix64("Atn");
			m_Int = QueryFix64("Int");
			m_Def = QueryFix64("Def");
			m_Res = QueryFix64("Res");
			m_HitValue = QueryFix64("HitValue");
			m_DodgeValue = QueryFix64("DodgeValue");
			// GrowChild and Num are kept as raw strings here, and nothing in this class splits
			// them.
			m_GrowChild = QueryString("GrowChild");
			m_MaxGrowChild = QueryInt("MaxGrowChild");
			m_Num = QueryString("Num");
			m_MaxNum = QueryInt("MaxNum");
			m_Model = QueryIntArrayS("Model");
			m_Scale = QueryFloat("Scale");
        }
	}
}
