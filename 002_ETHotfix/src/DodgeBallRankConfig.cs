/*
 * Defines the dodge-ball rank table. Its category derives from RankGroupBonusConfigCategory, while
 * its rows derive from RankBonusConfig. Each row overrides Group, Max and Min and adds five bonus
 * id/count column pairs, thirteen columns in all. The category is the only one here tagged
 * HasBonus. It publishes itself as Instance after base.EndInit. The first getter call on a row
 * loads every column, and later reads return the cached fields.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Tagged HasBonus, unlike the NoBonus categories elsewhere. The rows also set m_HasBonus to
	/// true.
	/// </summary>
	[ConfigAttribute((int)ConfigAttributeEnum.HasBonus)]
	public class DodgeBallRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <inheritdoc cref="Instance"/>
		public static DodgeBallRankConfigCategory Instance;
		/// <inheritdoc cref="ETModel.ACategory.ConfigType"/>
		public override Type ConfigType => typeof(DodgeBallRankConfig);
		/// <inheritdoc cref="ETModel.ACategory.ConfigFile"/>
		public override string ConfigFile => "Theme/DodgeBallRankConfig";
		/// <inheritdoc cref="ETModel.ACategory.EndInit"/>
		public override void EndInit()
		{
			base.EndInit();
			// Published after the base setup, so readers never see a category whose base setup has
			// not finished.
			Instance = this;
		}
	}
    public  class DodgeBallRankConfig: RankBonusConfig
	{
		protected int m_Group;
		protected int m_Max;
		protected int m_Min;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;
		protected int m_BonusId5;
		protected int m_BonusNum5;
		public override  int Group
		{
			// Group is an override, so base code that reads a row's Group gets this loaded value.
			get{Initialize();return m_Group;}
			protected set{m_Group = value;}
		}
		public override  int Max
		{
			get{Initialize();return m_Max;}
			protected set{m_Max = value;}
		}
		public override  int Min
		{
			get{Initialize();return m_Min;}
			protected set{m_Min = value;}
		}
		public  int BonusId1
		{
			get{Initialize();return m_BonusId1;}
			protected set{m_BonusId1 = value;}
		}
		public  int BonusNum1
		{
			get{Initialize();return m_BonusNum1;}
			protected set{m_BonusNum1 = value;}
		}
		public  int BonusId2
		{
			get{Initialize();return m_BonusId2;}
			protected set{m_BonusId2 = value;}
		}
		public  int BonusNum2
		{
			get{Initialize();return m_BonusNum2;}
			protected set{m_BonusNum2 = value;}
		}
		public  int BonusId3
		{
			get{Initialize();return m_BonusId3;}
			protected set{m_BonusId3 = value;}
		}
		public  int BonusNum3
		{
			get{Initialize();return m_BonusNum3;}
			protected set{m_BonusNum3 = value;}
		}
		public  int BonusId4
		{
			get{Initialize();return m_BonusId4;}
			protected set{m_BonusId4 = value;}
		}
		public  int BonusNum4
		{
			get{Initialize();return m_BonusNum4;}
			protected set{m_BonusNum4 = value;}
		}
		public  int BonusId5
		{
			get{Initialize();return m_BonusId5;}
			protected set{m_BonusId5 = value;}
		}
		public  int BonusNum5
		{
			get{Initialize();return m_BonusNum5;}
			protected set{m_BonusNum5 = value;}
		}
		public DodgeBallRankConfig() : base()
		{
            // Each row declares bonus data through the inherited flag.
            m_HasBonus = true;
		}
		/// <summary>
		/// 初始化数据
		/// <see cref="IConfig.Initialize"/>
		/// </summary>
		public  override  bool Initialize()
		{
			// Returns false on a repeat call. Otherwise it fills the fields and then returns the
			// result of base.Initialize.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
            return base.Initialize();
		}
		[MethodImplAttribute(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Group, Max and Min are set through protected setters, which skip Initialize. Reading
			// their getters here would re-enter this load before m_Initialized is set.
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			// The five bonus pairs are read as plain ints, from BonusId1/BonusNum1 through
			// BonusId5/BonusNum5.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
			m_BonusId5 = QueryInt("BonusId5");
			m_BonusNum5 = QueryInt("BonusNum5");
		}
	}
}
