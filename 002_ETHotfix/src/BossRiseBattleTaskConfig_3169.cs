/*
 * Holds one row of the _3169 boss-rise task table, with the same integer columns as the other
 * BossRiseBattleTaskConfig classes. Any getter runs Initialize, which on the first pass pulls each
 * column with QueryInt into its protected field and then calls ThemeTaskConfig.Initialize. No,
 * TaskId, Cond, TaskArg and Reset override base properties, and three BonusId/BonusNum pairs are
 * extra.
 */
using System.Runtime.CompilerServices;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	public class BossRiseBattleTaskConfig_3169 : ThemeTaskConfig
	{
		// 行数
		protected int m_No;
		/// <summary>
		/// Each getter calls Initialize before it returns, so the first read of any column loads
		/// them all. Writing a property does not start loading.
		/// </summary>
		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }

		// 工作因子
		protected int m_TaskId;
		public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }

		// 开启条件
		protected int m_Cond;
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }

		// 工作参数
		protected int m_TaskArg;
		public override int TaskArg { get { Initialize(); return m_TaskArg; } protected set { m_TaskArg = value; } }

		// 刷新方式
		protected int m_Reset;
		public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }

		// 配置名：BonusId1
		protected int m_BonusId1;
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

		// 配置名：BonusNum1
		protected int m_BonusNum1;
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

		// 配置名：BonusId2
		protected int m_BonusId2;
		public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }

		// 配置名：BonusNum2
		protected int m_BonusNum2;
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }

		// 配置名：BonusId3
		protected int m_BonusId3;
		public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }

		// 配置名：BonusNum3
		protected int m_BonusNum3;
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }

		public BossRiseBattleTaskConfig_3169()
		{
			// Sets the inherited m_HasBonus flag to true for this row type.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Gives false and skips loading once the inherited m_Initialized flag is set. Nothing
			// in this class sets that flag.
			if (m_Initialized)
			{
				return false;
			}
			// Column values are stored before base.Initialize is called, so the base sees them
			// already loaded.
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The attribute stops the JIT from inlining or optimizing this method. The five
		/// base-declared columns are written through their protected setters, which do not re-enter
		/// Initialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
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
}
