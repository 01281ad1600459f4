/*
 * Describes one row of a theme puzzle reward-claim task table, plus the category that loads it
 * from Theme/HalloweenPuzzleTaskConfig. The task keys No, TaskId, Cond, TaskArg and Reset override
 * ThemeTaskConfig members, while the three bonus id/count pairs belong only to this class. Any
 * getter triggers Initialize. Its first run fills all eleven fields through QueryInt and then
 * calls base.Initialize; after that, m_Initialized short-circuits it. The category sets its static
 * Instance only after base.EndInit completes, so code reading Instance before then sees null.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ";主题活动解密奖励领取"
	/// </summary>
	public class HalloweenPuzzleTaskConfig : ThemeTaskConfig
	{
		protected int m_No;
		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }

		protected int m_TaskId;
		/// <summary>
		/// The setter bypasses Initialize, which lets InitializeGeneratedFields assign through the
		/// property without recursion.
		/// </summary>
		public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }

		protected int m_Cond;
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }

		protected int m_TaskArg;
		public override int TaskArg { get { Initialize(); return m_TaskArg; } protected set { m_TaskArg = value; } }

		protected int m_Reset;
		public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }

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
		/// Marks this row type as carrying bonuses, before any lazy load happens.
		/// </summary>
		public HalloweenPuzzleTaskConfig() : base() { m_HasBonus = true; }

		public override bool Initialize()
		{
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Task keys go through the overriding setters, while bonus values are written straight
			// to their fields. Both have the same effect, since neither a setter nor a field write
			// triggers Initialize.
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			Reset = QueryInt("Reset");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	[Config(ConfigGroup.Hotfix)]
	public class HalloweenPuzzleTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Stays null until this category's EndInit has run past base.EndInit.
		/// </summary>
		public static HalloweenPuzzleTaskConfigCategory Instance;
		public override Type ConfigType => typeof(HalloweenPuzzleTaskConfig);
		public override string ConfigFile => "Theme/HalloweenPuzzleTaskConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
