/*
 * Holds one row of the vitality training camp side tasks, built on ActivityTaskConfig. Every
 * getter calls Initialize, which on a call made while m_Initialized is false reads No, Cond and
 * two bonus id/count pairs by column name, then runs base.Initialize.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace ETHotfix
{
	///<summary>活力特训营支线任务</summary>
	public class ActivityPFightStaskConfig: ActivityTaskConfig
	{
		///<summary>编号</summary>
		protected System.Int32 m_No;
		///<summary>前置条件</summary>
		protected System.Int32 m_Cond;
		///<summary>奖励ID1</summary>
		protected System.Int32 m_BonusId1;
		///<summary>奖励数量1</summary>
		protected System.Int32 m_BonusNum1;
		///<summary>奖励ID2</summary>
		protected System.Int32 m_BonusId2;
		///<summary>奖励数量2</summary>
		protected System.Int32 m_BonusNum2;


		///<summary>编号</summary>
		public override System.Int32 No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		///<summary>前置条件</summary>
		public override System.Int32 Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		///<summary>奖励ID1</summary>
		public System.Int32 BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		///<summary>奖励数量1</summary>
		public System.Int32 BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		///<summary>奖励ID2</summary>
		public System.Int32 BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
		///<summary>奖励数量2</summary>
		public System.Int32 BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }

	    /// <summary>
	    /// Sets the inherited m_HasBonus flag when the row is constructed.
	    /// </summary>
	    public ActivityPFightStaskConfig() { m_HasBonus = true; }
		public override bool Initialize()
		{
			// A row already marked initialized returns false without reading any column again.
			if (m_Initialized)
			{
				return false;
			}

			// Columns are loaded before the base step so it sees filled fields; its result is
			// returned as is.
			InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Values are written through setters or fields, never through getters, because a
			// getter would call Initialize again during the load.
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
		}
	}
}
