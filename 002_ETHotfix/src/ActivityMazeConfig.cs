/*
 * Holds one row of the maze activity config and fills it lazily. Every public getter calls
 * Initialize first. The first call that finds m_Initialized false reads the Loops, No, Cond and
 * three bonus id/count columns by name through QueryInt, then hands on to the base class's
 * Initialize. Setters are protected and only store the field, so loading never goes back through a
 * getter.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace ETHotfix
{
	///<summary>迷宫寻径</summary>
	public class ActivityMazeConfig: ActivityConfig
	{
		///<summary>活动期数</summary>
		protected System.Int32 m_Loops;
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
		///<summary>奖励ID3</summary>
		protected System.Int32 m_BonusId3;
		///<summary>奖励数量3</summary>
		protected System.Int32 m_BonusNum3;


		///<summary>活动期数</summary>
		public override System.Int32 Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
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
		///<summary>奖励ID3</summary>
		public System.Int32 BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
		///<summary>奖励数量3</summary>
		public System.Int32 BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
		

		/// <summary>
		/// Sets the inherited m_HasBonus flag at construction, before any getter can trigger
		/// loading.
		/// </summary>
		public ActivityMazeConfig() { m_HasBonus = true; }
		public override bool Initialize()
		{
			// Once m_Initialized is true this returns false at once, so repeated getter calls do
			// not query the row again.
			if (m_Initialized)
			{
				return false;
			}

			// The fields are filled before base.Initialize runs, so they already hold the queried
			// values during the base step, and its result becomes this method's result.
			InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
