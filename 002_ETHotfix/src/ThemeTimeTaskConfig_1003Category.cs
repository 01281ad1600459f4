/*
 * Pairs a config category with its row class. The category supplies the row type and the resource
 * path, then publishes itself through the static Instance after base.EndInit. A row fills its
 * fields on first access: any getter calls Initialize, which queries each column by name and then
 * defers to base.Initialize.
 */
using ETModel;
using System;
using System.Runtime.CompilerServices;
namespace ETHotfix
{
	[Config(-1073741568)]
	public class ThemeTimeTaskConfig_1003Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Null until EndInit has run on a category object. The most recent EndInit wins.
		/// </summary>
		public static ThemeTimeTaskConfig_1003Category Instance;
	
		public override Type ConfigType
		{
			get
			{
				return typeof (ThemeTimeTaskConfig_1003);
			}
		}

        public override string ConfigFile
        {
            get
            {
                // Resource path read for this category, paired with the row type returned above.
                return "Theme/ThemeTimeTaskConfig_1003";
            }
        }

        public override void EndInit()
		{
			// The base step runs first, so Instance is published only after it completes.
			base.EndInit();
			Instance = this;
		}
	}

	public class ThemeTimeTaskConfig_1003 : ThemeTaskConfig
	{
		protected int m_No;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_TaskArg;
		protected int m_Reset;
 	    protected int m_BonusId1;
		protected int m_BonusNum1;

		/// <summary>
		/// Reading any one property fills all seven fields on first access.
		/// </summary>
		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public override int TaskArg { get { Initialize(); return m_TaskArg; } protected set { m_TaskArg = value; } }
		public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }

        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        public ThemeTimeTaskConfig_1003()
        {
			m_HasBonus = true;
        }
        
		public override bool Initialize()
		{
			// Later calls skip the column reads and report false.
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
