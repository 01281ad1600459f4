/*
 * Defines a theme puzzle row and the category that loads it. The row's No and its single bonus
 * currency/amount pair are read lazily from the row on first property access. The category names
 * the table file and exposes itself through Instance after base.EndInit.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ";主题活动解密";
	/// </summary>
	public class HalloweenPuzzleConfig : ThemeConfig
	{
		protected int m_No;
		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }

		protected int m_BonusId1;
		/// <summary>
		/// 奖励币种
		/// </summary>
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

		protected int m_BonusNum1;
		/// <summary>
		/// 奖励数量
		/// </summary>
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

		public HalloweenPuzzleConfig() : base() { m_HasBonus = true; }

		public override bool Initialize()
		{
			if (m_Initialized) { return false; }
			// Reads No and the bonus pair, then defers to ThemeConfig's own initialization.
			// Getters ignore the returned bool.
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			No = QueryInt("No");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}

	[Config(ConfigGroup.Hotfix)]
	public class HalloweenPuzzleConfigCategory : ThemeConfigCategory
	{
		public static HalloweenPuzzleConfigCategory Instance;
		public override Type ConfigType => typeof(HalloweenPuzzleConfig);
		public override string ConfigFile => "Theme/HalloweenPuzzleConfig";

		public override void EndInit()
		{
			base.EndInit();
			// Instance stays null until EndInit runs. A later EndInit on another instance replaces
			// it.
			Instance = this;
		}
	}
}
