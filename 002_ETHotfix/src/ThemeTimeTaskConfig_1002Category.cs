/*
 * Declares a config category and its row type. The category names the row class and the resource
 * path to load, and stores itself in the static Instance once base loading finishes. Each row
 * reads its seven integer columns lazily, on the first property access.
 */
using ETModel;
using System;
using System.Runtime.CompilerServices;
namespace ETHotfix
{
	[Config(-1073741568)]
	public class ThemeTimeTaskConfig_1002Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit runs. A later EndInit on another category object replaces it.
		/// </summary>
		public static ThemeTimeTaskConfig_1002Category Instance;
	
		public override Type ConfigType
		{
			get
			{
				return typeof (ThemeTimeTaskConfig_1002);
			}
		}

        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeTimeTaskConfig_1002";
            }
        }

        public override void EndInit()
		{
			// Instance is assigned only after base.EndInit returns.
			base.EndInit();
			Instance = this;
		}
	}

	public class ThemeTimeTaskConfig_1002 : ThemeTaskConfig
	{
		protected int m_No;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_TaskArg;
		protected int m_Reset;
 	    protected int m_BonusId1;
		protected int m_BonusNum1;

		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public override int TaskArg { get { Initialize(); return m_TaskArg; } protected set { m_TaskArg = value; } }
		public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }

        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        public ThemeTimeTaskConfig_1002()
        {
			// Set in the constructor, before any column is queried.
			m_HasBonus = true;
        }
        
		public override bool Initialize()
		{
			// Once m_Initialized is set, the call returns false and the columns are not re-read.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// These setters do not call Initialize, so assigning through them cannot re-enter it.
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			Reset = QueryInt("Reset");
            m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
        }
		
	 }
}
