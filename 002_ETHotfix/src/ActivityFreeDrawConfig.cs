/*
 * Maps the Activity/ActivityFreeDrawConfig resource to a row type whose category sets the static
 * Instance after base.EndInit. Each row has only No, Cond and one bonus id and count pair, all
 * loaded together on the first getter call through Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ActivityFreeDrawConfigCategory : ActivityConfigCategory
	{
		public static ActivityFreeDrawConfigCategory Instance;
		public override Type ConfigType
		{ 
			get
			{
				return typeof(ActivityFreeDrawConfig);
			}
		}

		public override string ConfigFile
		{ 
			get
			{
				return "Activity/ActivityFreeDrawConfig";
			}
		}

		public override void  EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ActivityFreeDrawConfig: ActivityConfig
	{
		protected int m_No = 0;

		public override int No { get { Initialize(); return m_No;} protected set { m_No = value; } }
		protected int m_Cond = 0;

		public override int Cond { get { Initialize(); return m_Cond;} protected set { m_Cond = value; } }
		protected int m_BonusId1 = 0;
		
		public int BonusId1 { get { Initialize(); return m_BonusId1;} protected set { m_BonusId1 = value; } }
		protected int m_BonusNum1 = 0;
		
		public int BonusNum1 { get { Initialize(); return m_BonusNum1;} protected set { m_BonusNum1 = value; } }
		public ActivityFreeDrawConfig()
		{
			// True, covering the single BonusId1/BonusNum1 pair.
			m_HasBonus = true;		
		}
		
		public override bool Initialize()
		{
			// Later calls stop here and return false once m_Initialized is set.
			if (this.m_Initialized)
				return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			No = base.QueryInt("No");
			Cond = base.QueryInt("Cond");
			// Only one bonus pair is read, and the row has no Loops, Product or text columns.
			m_BonusId1 = base.QueryInt("BonusId1");
			m_BonusNum1 = base.QueryInt("BonusNum1");
		}
	}
}
