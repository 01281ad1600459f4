/*
 * Holds one task row of the power sprint activity, built on ActivityTaskConfig and loaded on first
 * use. Each getter calls Initialize, which, while m_Initialized is false, reads the group, number,
 * task id, task threshold, condition and four bonus id/count pairs by column name, then runs
 * base.Initialize. Group, No, TaskId, TaskArg and Cond override base members, so code that reads
 * them through the base type also triggers this load.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace ETHotfix
{
	///<summary>电力冲刺任务</summary>
	public class ActivityPowerSprintTaskConfig: ActivityTaskConfig
	{
		///<summary>分组</summary>
		protected System.Int32 m_Group;
		///<summary>编号</summary>
		protected System.Int32 m_No;
		///<summary>任务ID</summary>
		protected System.Int32 m_TaskId;
		///<summary>任务阈值</summary>
		protected System.Int32 m_TaskArg;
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
		///<summary>奖励ID3</summary>
		protected System.Int32 m_BonusId3;
		///<summary>奖励数量3</summary>
		protected System.Int32 m_BonusNum3;
		///<summary>奖励ID4</summary>
		protected System.Int32 m_BonusId4;
		///<summary>奖励数量4</summary>
		protected System.Int32 m_BonusNum4;


		///<summary>分组</summary>
		public override System.Int32 Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
		///<summary>编号</summary>
		public override System.Int32 No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		///<summary>任务ID</summary>
		public override System.Int32 TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }
		///<summary>任务阈值</summary>
		public override System.Int32 TaskArg { get { Initialize(); return m_TaskArg; } protected set { m_TaskArg = value; } }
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
		///<summary>奖励ID3</summary>
		public System.Int32 BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
		///<summary>奖励数量3</summary>
		public System.Int32 BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
		///<summary>奖励ID4</summary>
		public System.Int32 BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
		///<summary>奖励数量4</summary>
		public System.Int32 BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }

	    /// <summary>
	    /// Sets the inherited m_HasBonus flag at construction, ahead of any load.
	    /// </summary>
	    public ActivityPowerSprintTaskConfig() { m_HasBonus = true; }
		public override bool Initialize()
		{
			// Rows that are already initialized return false immediately, so the columns are
			// queried only while m_Initialized is false.
			if (m_Initialized)
			{
				return false;
			}

			// Task columns are filled before base.Initialize, so the base step runs on a loaded
			// row; its result is returned unchanged.
			InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep this method as a separate call that the JIT leaves
		/// unoptimized.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The five overridden members go through their protected setters, which only store the
			// field and do not call Initialize, so the load does not re-enter itself.
			Group = QueryInt("Group");
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			TaskArg = QueryInt("TaskArg");
			Cond = QueryInt("Cond");
			// The four bonus pairs are this class's own members and are assigned to their fields
			// directly, id before count for each slot.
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
