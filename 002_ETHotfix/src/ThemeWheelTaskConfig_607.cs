/*
 * Binds one theme task table to a typed row class. The category names the row type and resource
 * path, and sets the static Instance after base.EndInit. A getter triggers Initialize, which on
 * first use loads No, TaskId, Cond, TaskArg, Reset and three BonusId/BonusNum pairs through
 * QueryInt, then calls the base.
 */
using System;

namespace ETHotfix
{
    [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeWheelTaskConfig_607Category : ThemeTaskConfigCategory
	{
		public static ThemeWheelTaskConfig_607Category Instance;
		public override Type ConfigType { get { return typeof(ThemeWheelTaskConfig_607); }}
		public override string ConfigFile { get { return "Theme/ThemeWheelTaskConfig_607"; }}

		public override void EndInit()
		{
			base.EndInit();
			// Runs after base.EndInit, so Instance stays null until the base has finished.
			Instance = this;
		}
	}

	public class ThemeWheelTaskConfig_607 : ThemeTaskConfig
	{
		public ThemeWheelTaskConfig_607()
		{
			m_HasBonus = true;
		}
		protected Int32 m_No;

		public override Int32 No
		{
			// Every getter runs Initialize first, so the first read of any column fills all
			// eleven.
			get { Initialize(); return m_No; }
			protected set { m_No = value; }
		}
		protected Int32 m_TaskId;

		public override Int32 TaskId
		{
			get { Initialize(); return m_TaskId; }
			protected set { m_TaskId = value; }
		}
		protected Int32 m_Cond;

		public override Int32 Cond
		{
			get { Initialize(); return m_Cond; }
			protected set { m_Cond = value; }
		}
		protected Int32 m_TaskArg;

		public override Int32 TaskArg
		{
			get { Initialize(); return m_TaskArg; }
			protected set { m_TaskArg = value; }
		}
		protected Int32 m_Reset;

		public override Int32 Reset
		{
			get { Initialize(); return m_Reset; }
			protected set { m_Reset = value; }
		}
		protected Int32 m_BonusId1;

		public Int32 BonusId1
		{
			get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; }
		}
		protected Int32 m_BonusNum1;

		public Int32 BonusNum1
		{
			get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; }
		}
		protected Int32 m_BonusId2;

		public Int32 BonusId2
		{
			get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; }
		}
		protected Int32 m_BonusNum2;

		public Int32 BonusNum2
		{
			get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; }
		}
		protected Int32 m_BonusId3;

		public Int32 BonusId3
		{
			get { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; }
		}
		protected Int32 m_BonusNum3;

		public Int32 BonusNum3
		{
			get { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; }
		}

		/// <summary>
		/// Returns false with no work when m_Initialized is already set; otherwise fills the fields
		/// and returns base.Initialize's result. Stopping a second load depends on the base, as
		/// nothing here sets the flag.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Keys are literal column names and must change with any renamed property. Don't read
			// getters here: base.Initialize has not run yet, so a getter would call back into
			// Initialize.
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
