/*
 * Describes one row of a theme wish table and its category. A row carries Group, No and a
 * description that override ThemeConfig members, a HasLock flag read with QueryBoolean, and three
 * bonus id/count pairs. Each getter calls Initialize first. Its first run loads all ten columns
 * and defers to base.Initialize, and any later call returns false at once. The category points at
 * Theme/HalloweenWishConfig and sets the static Instance after base.EndInit.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ";主题活动心愿";
	/// </summary>
	public class HalloweenWishConfig : ThemeConfig
	{
		protected int m_Group;
		/// <summary>
		/// The getter forces the one-time load. The setter writes directly so the loader can call
		/// it without recursion.
		/// </summary>
		public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }

		protected int m_No;
		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }

		protected string m_Desc;
		/// <summary>
		/// 描述
		/// </summary>
		public override string Desc { get { Initialize(); return m_Desc; } protected set { m_Desc = value; } }

		protected bool m_HasLock;
		/// <summary>
		/// 显示锁头，必须领取，才能领取下一个
		/// </summary>
		public bool HasLock { get { Initialize(); return m_HasLock; } protected set { m_HasLock = value; } }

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

		protected int m_BonusId2;
		/// <summary>
		/// 奖励2类型
		/// </summary>
		public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }

		protected int m_BonusNum2;
		/// <summary>
		/// 奖励2数量
		/// </summary>
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }

		protected int m_BonusId3;
		/// <summary>
		/// 奖励3类型
		/// </summary>
		public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }

		protected int m_BonusNum3;
		/// <summary>
		/// 奖励3数量
		/// </summary>
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }

		/// <summary>
		/// Marks this row type as bonus-bearing before any lazy load runs.
		/// </summary>
		public HalloweenWishConfig() : base() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Guard so that repeat calls, including from every getter, return false without
			// rereading the row.
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = QueryInt("Group");
			No = QueryInt("No");
			Desc = QueryString("Desc");
			// The only boolean column here, written straight to its field.
			m_HasLock = QueryBoolean("HasLock");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	[Config(ConfigGroup.Hotfix)]
	public class HalloweenWishConfigCategory : ThemeConfigCategory
	{
		public static HalloweenWishConfigCategory Instance;
		public override Type ConfigType => typeof(HalloweenWishConfig);
		public override string ConfigFile => "Theme/HalloweenWishConfig";

		public override void EndInit()
		{
			base.EndInit();
			// Stays null until EndInit has completed base.EndInit.
			Instance = this;
		}
	}
}
