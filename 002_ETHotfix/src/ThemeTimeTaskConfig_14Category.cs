/*
 * Defines a config category and its lazily loaded row type. The category returns the row class and
 * resource path, and sets the static Instance after base.EndInit. Rows query their seven integer
 * columns by name the first time any property getter runs Initialize.
 */
using ETModel;
using System;
using System.Runtime.CompilerServices;
namespace ETHotfix
{
	[Config(-1073741568)]
	public class ThemeTimeTaskConfig_14Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs. A later EndInit on another object replaces it.
		/// </summary>
		public static ThemeTimeTaskConfig_14Category Instance;
	
		public override Type ConfigType
		{
			get
			{
				return typeof (ThemeTimeTaskConfig_14);
			}
		}

        public override string ConfigFile
        {
            get
            {
                // Resource path loaded for this category, matching the row type above.
                return "Theme/ThemeTimeTaskConfig_14";
            }
        }

        public override void EndInit()
		{
			// Publication of Instance waits until base.EndInit has returned.
			base.EndInit();
			Instance = this;
		}
	}

	public class ThemeTimeTaskConfig_14 : ThemeTaskConfig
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

        public ThemeTimeTaskConfig_14()
        {
			// Set before any column is read, for every row of this type.
			m_HasBonus = true;
        }
        
		public override bool Initialize()
		{
			// A call after initialization returns false and leaves the fields as loaded.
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
			// The setters bypass Initialize, so no re-entry occurs during this fill.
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
