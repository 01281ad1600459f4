/*
 * Holds one row of a theme table with a group, a sequence number, a condition, a description and
 * three item id/count pairs. Each getter calls Initialize. On the first call, Initialize fills all
 * ten fields by column key through InitializeGeneratedFields and then runs base.Initialize; later
 * calls return early. The constructor sets m_HasBonus first, and the bonus pairs, unlike the other
 * four properties, are not overrides.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	public class SpringSignConfig : ThemeConfig
	{
		/// <summary>
		/// 所属组
		/// </summary>
		protected int m_Group;
		/// <summary>
		/// 序号
		/// </summary>
		protected int m_No;
		/// <summary>
		/// 领取条件
		/// </summary>
		protected int m_Cond;
		/// <summary>
		/// 描述
		/// </summary>
		protected string m_Desc;
		/// <summary>
		/// 道具ID1
		/// </summary>
		protected int m_BonusId1;
		/// <summary>
		/// 道具数量1
		/// </summary>
		protected int m_BonusNum1;
		/// <summary>
        /// 道具ID2
		/// </summary>
		protected int m_BonusId2;
		/// <summary>
		/// 道具数量2
		/// </summary>
		protected int m_BonusNum2;
		/// <summary>
		/// 道具ID3
		/// </summary>
		protected int m_BonusId3;
		/// <summary>
		/// 道具数量3
		/// </summary>
		protected int m_BonusNum3;
		#region Properties
		/// <summary>
		/// 所属组
		/// </summary>
		public override int Group
		{
			get
			{
				// Loads the whole row on the first read of any property; afterwards only the
				// m_Initialized check runs.
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}
		/// <summary>
		/// 序号
		/// </summary>
		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set { m_No = value; }
		}
		/// <summary>
		/// 领取条件
		/// </summary>
		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set { m_Cond = value; }
		}
		/// <summary>
		/// 描述
		/// </summary>
		public override string Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set { m_Desc = value; }
		}
		/// <summary>
		/// 道具ID1
		/// </summary>
		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set { m_BonusId1 = value; }
		}
		/// <summary>
		/// 道具数量1
		/// </summary>
		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set { m_BonusNum1 = value; }
		}
		/// <summary>
		/// 道具ID2
		/// </summary>
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set { m_BonusId2 = value; }
		}
		/// <summary>
		/// 道具数量2
		/// </summary>
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set { m_BonusNum2 = value; }
		}
		/// <summary>
		/// 道具ID3
		/// </summary>
		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set { m_BonusId3 = value; }
		}
		/// <summary>
		/// 道具数量3
		/// </summary>
		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set { m_BonusNum3 = value; }
		}
		#endregion Properties

		public SpringSignConfig()
		{
            m_HasBonus = true;
        }
		
		#region Methods
		public override bool Initialize()
		{
			// Returns false when already loaded; otherwise returns the base result after the
			// fields are filled.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		/// <summary>
		/// Stops the JIT from inlining or optimizing this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Setters, not getters, are used here so the load does not call Initialize again
			// before base.Initialize runs. The bonus pairs are written straight to the fields by
			// matching column key.
			Group = QueryInt("Group");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			Desc = QueryString("Desc");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
		#endregion Methods
	}
}
