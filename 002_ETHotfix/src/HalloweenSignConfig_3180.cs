/*
 * Holds the same sign-row shape as HalloweenSignConfig but as its own type, bound to
 * Theme/HalloweenSignConfig_3180 with its own static Instance, so the two tables are loaded and
 * read separately. A row carries Group, No, Cond, a description string and three bonus id/count
 * pairs. The first getter call runs Initialize, which reads all ten columns and then calls
 * base.Initialize. Afterwards Initialize returns false and the getters return cached fields.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ";主题活动签署";
	/// </summary>
	public class HalloweenSignConfig_3180 : ThemeConfig
	{
		protected int m_Group;
		/// <summary>
		/// The getter loads the row first. The protected setter skips the load so
		/// InitializeGeneratedFields can use it.
		/// </summary>
		public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }

		protected int m_No;
		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }

		protected int m_Cond;
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }

		protected string m_Desc;
		/// <summary>
		/// 条件描述
		/// </summary>
		public override string Desc { get { Initialize(); return m_Desc; } protected set { m_Desc = value; } }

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
		/// Sets the bonus flag before any column is read.
		/// </summary>
		public HalloweenSignConfig_3180() : base() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Returns false without touching fields once m_Initialized is true.
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The attribute keeps the JIT from inlining or optimizing this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = QueryInt("Group");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			// Read with QueryString, while the surrounding columns use QueryInt.
			Desc = QueryString("Desc");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	[Config(ConfigGroup.Hotfix)]
	public class HalloweenSignConfig_3180Category : ThemeConfigCategory
	{
		public static HalloweenSignConfig_3180Category Instance;
		public override Type ConfigType => typeof(HalloweenSignConfig_3180);
		public override string ConfigFile => "Theme/HalloweenSignConfig_3180";

		public override void EndInit()
		{
			base.EndInit();
			// Assigned after base.EndInit returns, so Instance is not set if that call throws.
			Instance = this;
		}
	}
}
