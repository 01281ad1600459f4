/*
 * Binds ThemeShopConfig_13Category to its row type ThemeShopConfig_13 and to the path
 * "Theme/ThemeShopConfig_13", and exposes the category through the static Instance after EndInit.
 * Each ThemeShopConfig_13 row fills its m_ fields lazily: the first getter call runs Initialize,
 * which reads every column by name via the inherited Query helpers and then calls base.Initialize.
 * Later reads return the stored values.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;



namespace ETHotfix
{
	/// <summary>
	/// Uses the same attribute value as the other theme shop categories here.
	/// </summary>
	[ConfigAttribute(-1073741568)]
	public class ThemeShopConfig_13Category : ThemeConfigCategory
	{
        /// <summary>
        /// Stays null until EndInit completes. A second initialised category would replace the
        /// first.
        /// </summary>
        public static ThemeShopConfig_13Category Instance;

		public override Type ConfigType
		{
			get { return typeof(ThemeShopConfig_13); }
		}

		public override string ConfigFile
        {
            get
			{
				return "Theme/ThemeShopConfig_13";
			}
        }

		public override void EndInit()
		{
		    // The base step runs before Instance is assigned, so the static field never exposes a
		    // category whose base EndInit has not returned.
		    base.EndInit();

			Instance = this;
		}
	}

	public class ThemeShopConfig_13: ThemeConfig
	{
          //循环次数,第几次循环
		protected int m_Loops;
		//编号,每个编号唯一且不同,不同循环周期的编号关系：第一循环:1~100;第二循环:201~300;第三循环:301~400;第四循环:401~500;第五循环... 30001~30100
		protected int m_No;
		//组,每组只能兑换一次
		protected int m_Group;
		//进度重置类型,1:无限循环,2:日重置,3:赛季重置
		protected int m_Reset;
		//解锁条件,1:已通关的最高关卡,2:累计充值达到设定金额
		protected int m_Cond;
		//图片
		protected string m_Icon;
		//消耗物品表 1001
		protected int[] m_CostItems;
		//消耗数量表 10
		protected int[] m_CostNums;
		//奖励ID1
		protected int m_BonusId1;
		//奖励数量1
		protected int m_BonusNum1;
		/// <summary>
		/// 循环次数,第几次循环
		/// </summary>
		public override int Loops
        {
	      get 
	      {
		      // Loading happens on the first read of any property. The result of Initialize is
		      // dropped, so the field is returned regardless.
		      Initialize();
		      return this.m_Loops;
	      }
	      protected set { this.m_Loops = value; }
        }
		/// <summary>
		/// 编号,每个编号唯一且不同,不同循环周期的编号关系：第一循环:1~100;第二循环:201~300;第三循环:301~400;第四循环:401~500;第五循环... 30001~30100
		/// </summary>
		public override int No
        {
	      get 
	      {
		      Initialize();
		      return this.m_No;
	      }
	      protected set { this.m_No = value; }
        }
		/// <summary>
		/// 组,每组只能兑换一次
		/// </summary>
		public override int Group
        {
	      get 
	      {
		      Initialize();
		      return this.m_Group;
	      }
	      protected set { this.m_Group = value; }
        }
		/// <summary>
		/// 进度重置类型,1:无限循环,2:日重置,3:赛季重置
		/// </summary>
		public override int Reset
        {
	      get 
	      {
		      Initialize();
		      return this.m_Reset;
	      }
	      protected set { this.m_Reset = value; }
        }
		/// <summary>
		/// 解锁条件,1:已通关的最高关卡,2:累计充值达到设定金额
		/// </summary>
		public override int Cond
        {
	      get 
	      {
		      Initialize();
		      return this.m_Cond;
	      }
	      protected set { this.m_Cond = value; }
        }
		/// <summary>
		/// 图片
		/// </summary>
		public override string Icon
        {
	      get 
	      {
		      Initialize();
		      return this.m_Icon;
	      }
	      protected set { this.m_Icon = value; }
        }
		/// <summary>
		/// 消耗物品表 1001
		/// </summary>
		public override int[] CostItems
        {
	      get 
	      {
		      Initialize();
		      // The field's array is returned directly, so modifying an element affects every
		      // later reader of this row.
		      return this.m_CostItems;
	      }
	      protected set { this.m_CostItems = value; }
        }
		/// <summary>
		/// 消耗数量表 10
		/// </summary>
		public override int[] CostNums
        {
	      get 
	      {
		      Initialize();
		      return this.m_CostNums;
	      }
	      protected set { this.m_CostNums = value; }
        }
		/// <summary>
		/// 奖励ID1
		/// </summary>
		public int BonusId1
        {
	      get 
	      {
		      // Declared without override, so it is visible only through a ThemeShopConfig_13
		      // reference.
		      Initialize();
		      return this.m_BonusId1;
	      }
	      protected set { this.m_BonusId1 = value; }
        }
		/// <summary>
		/// 奖励数量1
		/// </summary>
		public int BonusNum1
        {
	      get 
	      {
		      Initialize();
		      return this.m_BonusNum1;
	      }
	      protected set { this.m_BonusNum1 = value; }
        }

		public ThemeShopConfig_13()
		{
			m_HasBonus = true;
		}
		public override bool Initialize()
		{
			// Repeat calls return false without touching the fields once m_Initialized is true.
			// This class does not set that flag.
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
			// Writes use setters or fields only; a getter here would call Initialize again before
			// the flag is set.
			this.Loops = base.QueryInt("Loops");
			this.No = base.QueryInt("No");
			this.Group = base.QueryInt("Group");
			this.Reset = base.QueryInt("Reset");
			this.Cond = base.QueryInt("Cond");
			this.Icon = base.QueryString("Icon");
			this.CostItems = base.QueryIntArrayS("CostItems");
			this.CostNums = base.QueryIntArrayS("CostNums");
			this.m_BonusId1 = base.QueryInt("BonusId1");
			this.m_BonusNum1 = base.QueryInt("BonusNum1");
		}
	}
}
