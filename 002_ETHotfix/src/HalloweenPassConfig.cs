/*
 * Holds one row of a theme pass table and loads it lazily. Every property getter first calls
 * Initialize. Its first run copies Loops, No, Cond and four bonus id/count pairs out of the row
 * through QueryInt, then hands over to the ThemeConfig base. Once m_Initialized is true,
 * Initialize returns false at once and the getters just return the stored fields. The constructor
 * marks the row as carrying a bonus before any field is read.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ";主题活动通行证";只有HasBonus，Loops，No为true，结构：Loops<No，Loops从高到低，No从低到高
	/// </summary>
	public class HalloweenPassConfig : ThemeConfig
	{
		protected int m_Loops;
		/// <summary>
		/// Overrides the ThemeConfig member. The setter writes the field without calling
		/// Initialize, so InitializeGeneratedFields can assign through it without re-entering the
		/// load.
		/// </summary>
		public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }

		protected int m_No;
		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }

		protected int m_Cond;
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }

		/// <summary>
		/// Bonus slots 1 to 4 are kept as separate id and count fields. Slot n takes its values
		/// from the columns BonusIdn and BonusNumn.
		/// </summary>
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

		protected int m_BonusId4;
		/// <summary>
		/// 奖励4类型
		/// </summary>
		public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }

		protected int m_BonusNum4;
		/// <summary>
		/// 奖励4数量
		/// </summary>
		public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }

		public HalloweenPassConfig() : base() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Once m_Initialized is true, this returns false without reading the row again.
			// Otherwise the result is whatever base.Initialize returns, and the getters discard
			// it.
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// These options stop the JIT from inlining or optimizing this loader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Overriding keys are assigned through their setters and bonus values straight to
			// their fields. Neither path calls Initialize, so the load never recurses.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
		}
	}
}
