/*
 * Ties a theme task table to a typed row class. The category reports the row type and resource
 * path, and publishes Instance once base.EndInit is done. Every getter calls Initialize, which on
 * first use reads No, TaskId, Cond, TaskArg, Reset and three BonusId/BonusNum pairs with QueryInt,
 * then defers to the base.
 */
using System;

namespace ETHotfix
{
    [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeWheelTaskConfig_536Category : ThemeTaskConfigCategory
	{
		public static ThemeWheelTaskConfig_536Category Instance;
		public override Type ConfigType { get { return typeof(ThemeWheelTaskConfig_536); }}
		public override string ConfigFile { get { return "Theme/ThemeWheelTaskConfig_536"; }}

		public override void EndInit()
		{
			base.EndInit();
			// Set only after the base finishes EndInit, so Instance reads null before then.
			Instance = this;
		}
	}

	public class ThemeWheelTaskConfig_536 : ThemeTaskConfig
	{
		public ThemeWheelTaskConfig_536()
		{
			m_HasBonus = true;
		}
		protected Int32 m_No;

		public override Int32 No
		{
			// Because each getter calls Initialize, reading any single column loads all eleven at
			// once.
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
		/// Short-circuits to false when m_Initialized is set; otherwise fills the fields and
		/// returns base.Initialize's result. This class never sets the flag itself.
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
			// Each key string must match its column name. Reading a getter here would re-enter
			// Initialize, since base.Initialize has not run yet.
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
