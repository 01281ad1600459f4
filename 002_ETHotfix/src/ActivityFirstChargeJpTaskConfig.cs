/*
 * Supplies the Activity/ActivityFirstChargeJpTaskConfig table. Its category gives the base
 * ActivityTaskConfigCategory the row type and resource path, and it publishes itself as the static
 * Instance after base.EndInit. A row holds Group, No, Cond and four bonus slots, each made of an
 * id, a count and a Seed value. None of these are read at construction. The first getter call runs
 * Initialize, which fills all fifteen fields through QueryInt and then calls base.Initialize, and
 * later reads return the stored values.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ActivityFirstChargeJpTaskConfigCategory : ActivityTaskConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs, so code that reaches it earlier gets null.
		/// </summary>
		public static ActivityFirstChargeJpTaskConfigCategory Instance;
		public override Type ConfigType
		{ 
			get
			{
				return typeof(ActivityFirstChargeJpTaskConfig);
			}
		}

		public override string ConfigFile
		{ 
			get
			{
				return "Activity/ActivityFirstChargeJpTaskConfig";
			}
		}

		public override void  EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ActivityFirstChargeJpTaskConfig: ActivityTaskConfig
	{
		protected int m_Group = 0;

		public override int Group { get { Initialize(); return m_Group;} protected set { m_Group = value; } }
		protected int m_No = 0;

		public override int No { get { Initialize(); return m_No;} protected set { m_No = value; } }
		protected int m_Cond = 0;

		public override int Cond { get { Initialize(); return m_Cond;} protected set { m_Cond = value; } }
		protected int m_BonusId1 = 0;
		
		public int BonusId1 { get { Initialize(); return m_BonusId1;} protected set { m_BonusId1 = value; } }
		protected int m_BonusNum1 = 0;
		
		public int BonusNum1 { get { Initialize(); return m_BonusNum1;} protected set { m_BonusNum1 = value; } }
		protected int m_Seed1 = 0;
		
		/// <summary>
		/// Each slot's Seed sits beside its id and count and is loaded with them; the property just
		/// returns m_Seed1 after Initialize.
		/// </summary>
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
		public ActivityFirstChargeJpTaskConfig()
		{
			// True because four bonus slots are read.
			m_HasBonus = true;		
		}
		
		public override bool Initialize()
		{
			// Once m_Initialized is set, this returns false and leaves the loaded fields as they
			// are.
			if (this.m_Initialized)
				return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// The JIT may neither inline nor optimize this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = base.QueryInt("Group");
			No = base.QueryInt("No");
			Cond = base.QueryInt("Cond");
			// Slot columns are read as id, count, then Seed, from slot 1 to slot 4; for example,
			// slot 2 uses BonusId2, BonusNum2 and Seed2.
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
