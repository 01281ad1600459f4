/*
 * Defines the Activity/ActivityFirstChargeTaskConfig table with the same column layout as the Jp
 * task table: Group, No and Cond, then four bonus slots of id, count and Seed. The category
 * reports ConfigType and ConfigFile to its base and sets the static Instance after base.EndInit.
 * Each row keeps its zero defaults until a getter calls Initialize, whose first pass reads all
 * fifteen columns with QueryInt before calling base.Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ActivityFirstChargeTaskConfigCategory : ActivityTaskConfigCategory
	{
		/// <summary>
		/// Assigned after base.EndInit completes; if EndInit later runs on another instance, that
		/// instance replaces this one.
		/// </summary>
		public static ActivityFirstChargeTaskConfigCategory Instance;
		public override Type ConfigType
		{ 
			get
			{
				return typeof(ActivityFirstChargeTaskConfig);
			}
		}

		public override string ConfigFile
		{ 
			get
			{
				return "Activity/ActivityFirstChargeTaskConfig";
			}
		}

		public override void  EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ActivityFirstChargeTaskConfig: ActivityTaskConfig
	{
		protected int m_Group = 0;

		public override int Group { get { Initialize(); return m_Group;} protected set { m_Group = value; } }
		protected int m_No = 0;

		/// <summary>
		/// Like every getter here, it triggers the full load: on a fresh row, reading No also fills
		/// Group, Cond and all twelve slot fields.
		/// </summary>
		public override int No { get { Initialize(); return m_No;} protected set { m_No = value; } }
		protected int m_Cond = 0;

		public override int Cond { get { Initialize(); return m_Cond;} protected set { m_Cond = value; } }
		protected int m_BonusId1 = 0;
		
		public int BonusId1 { get { Initialize(); return m_BonusId1;} protected set { m_BonusId1 = value; } }
		protected int m_BonusNum1 = 0;
		
		public int BonusNum1 { get { Initialize(); return m_BonusNum1;} protected set { m_BonusNum1 = value; } }
		protected int m_Seed1 = 0;
		
		public int Seed1 { get { Initialize(); return m_Seed1;} protected set { m_Seed1 = value; } }
		protected int m_BonusId2 = 0;
		
		public int BonusId2 { get { Initialize(); return m_BonusId2;} protected set { m_BonusId2 = value; } }
		protected int m_BonusNum2 = 0;
		
		public int BonusNum2 { get { Initialize(); return m_BonusNum2;} protected set { m_BonusNum2 = value; } }
		protected int m_Seed2 = 0;
		
		public int Seed2 { get { Initialize(); return m_Seed2;} protected set { m_Seed2 = value; } }
		protected int m_BonusId3 = 0;
		
		public int BonusId3 { get { Initialize(); return m_BonusId3;} protected set { m_BonusId3 = value; } }
		protected int m_BonusNum3 = 0;
		
		public int BonusNum3 { get { Initialize(); return m_BonusNum3;} protected set { m_BonusNum3 = value; } }
		protected int m_Seed3 = 0;
		
		public int Seed3 { get { Initialize(); return m_Seed3;} protected set { m_Seed3 = value; } }
		protected int m_BonusId4 = 0;
		
		public int BonusId4 { get { Initialize(); return m_BonusId4;} protected set { m_BonusId4 = value; } }
		protected int m_BonusNum4 = 0;
		
		public int BonusNum4 { get { Initialize(); return m_BonusNum4;} protected set { m_BonusNum4 = value; } }
		protected int m_Seed4 = 0;
		
		public int Seed4 { get { Initialize(); return m_Seed4;} protected set { m_Seed4 = value; } }
		public ActivityFirstChargeTaskConfig()
		{
			// Set to true since the row carries bonus slots.
			m_HasBonus = true;		
		}
		
		public override bool Initialize()
		{
			if (this.m_Initialized)
				return false;
			// Fields are filled first so they are in place before base.Initialize runs; its result
			// is returned.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, No and Cond are stored through protected setters, which do not call
			// Initialize, so this cannot recurse into the load.
			Group = base.QueryInt("Group");
			No = base.QueryInt("No");
			Cond = base.QueryInt("Cond");
			m_BonusId1 = base.QueryInt("BonusId1");
			m_BonusNum1 = base.QueryInt("BonusNum1");
			m_Seed1 = base.QueryInt("Seed1");
			m_BonusId2 = base.QueryInt("BonusId2");
			m_BonusNum2 = base.QueryInt("BonusNum2");
			m_Seed2 = base.QueryInt("Seed2");
			m_BonusId3 = base.QueryInt("BonusId3");
			m_BonusNum3 = base.QueryInt("BonusNum3");
			m_Seed3 = base.QueryInt("Seed3");
			m_BonusId4 = base.QueryInt("BonusId4");
			m_BonusNum4 = base.QueryInt("BonusNum4");
			m_Seed4 = base.QueryInt("Seed4");
		}
	}
}
