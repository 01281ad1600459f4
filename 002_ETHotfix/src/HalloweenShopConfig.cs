/*
 * Describes one row of a theme shop table and the category that loads it. Besides the overriding
 * keys Loops, No, Group, Reset and Cond, a row holds a display icon string, a worth value, two
 * cost arrays parsed with QueryIntArrayS and one bonus id/count pair. All eleven values are copied
 * from the row on the first Initialize, which any getter triggers; later calls return false
 * without rereading. The category publishes itself through Instance after base.EndInit.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ";主题活动商店";只有HasBonus，Loops，No为true，结构：Loops<No，Loops从高到低，No从低到高
	/// </summary>
	public class HalloweenShopConfig : ThemeConfig
	{
		protected int m_Loops;
		/// <summary>
		/// Like every getter here, this runs Initialize before reading the field. The setter does
		/// not, which keeps the loader from recursing.
		/// </summary>
		public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }

		protected int m_No;
		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }

		protected int m_Group;
		public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }

		protected int m_Reset;
		public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }

		protected int m_Cond;
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }

		protected string m_Icon;
		/// <summary>
		/// 图标
		/// </summary>
		public override string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }

		protected int m_Worth;
		/// <summary>
		/// 价值
		/// </summary>
		public override int Worth { get { Initialize(); return m_Worth; } protected set { m_Worth = value; } }

		protected int[] m_CostItems;
		/// <summary>
		/// 消耗物品类型
		/// </summary>
		public override int[] CostItems { get { Initialize(); return m_CostItems; } protected set { m_CostItems = value; } }

		protected int[] m_CostNums;
		/// <summary>
		/// 消耗物品数量
		/// </summary>
		public override int[] CostNums { get { Initialize(); return m_CostNums; } protected set { m_CostNums = value; } }

		protected int m_BonusId1;
		/// <summary>
		/// 奖励1类型
		/// </summary>
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

		protected int m_BonusNum1;
		/// <summary>
		/// 奖励1数量
		/// </summary>
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

		/// <summary>
		/// Flags the row as bonus-bearing at construction, before any lazy load.
		/// </summary>
		public HalloweenShopConfig() : base() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Once loaded, this returns false immediately. Otherwise it fills the fields and
			// returns base.Initialize's result.
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Group = QueryInt("Group");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			// Icon uses QueryString and the two cost columns use QueryIntArrayS, unlike the
			// integer keys around them.
			Icon = QueryString("Icon");
			Worth = QueryInt("Worth");
			CostItems = QueryIntArrayS("CostItems");
			CostNums = QueryIntArrayS("CostNums");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}

	[Config(ConfigGroup.Hotfix)]
	public class HalloweenShopConfigCategory : ThemeConfigCategory
	{
		public static HalloweenShopConfigCategory Instance;
		public override Type ConfigType => typeof(HalloweenShopConfig);
		public override string ConfigFile => "Theme/HalloweenShopConfig";

		public override void EndInit()
		{
			base.EndInit();
			// Set only after base.EndInit returns, so Instance stays null if that call throws.
			Instance = this;
		}
	}
}
