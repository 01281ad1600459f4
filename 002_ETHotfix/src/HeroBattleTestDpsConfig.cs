/*
 * Holds one row of a hero battle DPS test table, plus the category that loads it from
 * HeroBattleTestDpsConfig. The row derives from IConfig rather than a theme base and sets
 * m_HasBonus to false. On its first Initialize, triggered by any getter, it reads the boss id,
 * level, test count, a long MaxHp via QueryLong and an int FixHp. Later calls return false.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 数据
	/// </summary>
	public class HeroBattleTestDpsConfig : IConfig
	{
		protected int m_BossId;
		/// <summary>
		/// Boss Id
		/// </summary>
		public int BossId { get { Initialize(); return m_BossId; } protected set { m_BossId = value; } }

		protected int m_Level;
		/// <summary>
		/// 等级
		/// </summary>
		public int Level { get { Initialize(); return m_Level; } protected set { m_Level = value; } }

		protected int m_Count;
		/// <summary>
		/// 测试次数
		/// </summary>
		public int Count { get { Initialize(); return m_Count; } protected set { m_Count = value; } }

		/// <summary>
		/// Stored as a long via QueryLong, so values past int range fit, whereas FixHp is an int.
		/// </summary>
		protected long m_MaxHp;
		/// <summary>
		/// Boss最大血量
		/// </summary>
		public long MaxHp { get { Initialize(); return m_MaxHp; } protected set { m_MaxHp = value; } }

		protected int m_FixHp;
		/// <summary>
		/// 固定血量，如果大于0，则以此值为准
		/// </summary>
		public int FixHp { get { Initialize(); return m_FixHp; } protected set { m_FixHp = value; } }

		public HeroBattleTestDpsConfig() : base() { m_HasBonus = false; }

		public override bool Initialize()
		{
			// Returns false once loaded. Otherwise it returns base.Initialize's result after
			// filling the fields.
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// All five values are written straight to fields, so no lazy getter is entered during
			// the load.
			m_BossId = QueryInt("BossId");
			m_Level = QueryInt("Level");
			m_Count = QueryInt("Count");
			m_MaxHp = QueryLong("MaxHp");
			m_FixHp = QueryInt("FixHp");
		}
	}

	/// <summary>
	/// 配置表类
	/// </summary>
	[Config(ConfigGroup.Hotfix)]
	public class HeroBattleTestDpsConfigCategory : ACategory<HeroBattleTestDpsConfig>
	{
		public static HeroBattleTestDpsConfigCategory Instance;
		public override Type ConfigType => typeof(HeroBattleTestDpsConfig);
		public override string ConfigFile => "HeroBattleTestDpsConfig";

		public override void EndInit()
		{
			base.EndInit();
			// Assigned after base.EndInit returns, so Instance is not set if that call throws.
			Instance = this;
		}
	}
}
