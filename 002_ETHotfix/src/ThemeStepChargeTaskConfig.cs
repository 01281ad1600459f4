/*
 * Maps step-charge task tables into typed rows, with one category class per table that names the
 * row type and resource path and exposes itself through a static Instance after base.EndInit. Task
 * rows load lazily, like the step-charge config rows. Each getter calls Initialize, which, unless
 * m_Initialized is set, reads Group, No, Cond, Desc, Worth and three bonus id/count pairs through
 * QueryInt and QueryString and then calls base.Initialize. Unlike those rows, Worth is a string
 * column here.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	/// <summary>
	/// 玩法通用任务配置类
	/// </summary>
	[ETModel.Config(-1073741568)]
	public class ThemeStepChargeTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Static handle to this category, null until EndInit has run. Each category class in this
		/// file has its own.
		/// </summary>
		public static ThemeStepChargeTaskConfigCategory Instance;

		public override Type ConfigType
		{
			get
			{
				// Names ThemeStepChargeTaskConfig as the row class built for each entry of the
				// table.
				return typeof (ThemeStepChargeTaskConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				// Table path without suffix, matching the unnumbered row class returned by
				// ConfigType.
				return "Theme/ThemeStepChargeTaskConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Set only after base.EndInit has returned.
			Instance = this;
		}
	}
	/// <summary>
	/// 玩法通用任务配置类
	/// </summary>
	public class ThemeStepChargeTaskConfig : ThemeTaskConfig
	{
		/// <summary>
		/// Backing fields for the eleven task columns. They keep default values until the first
		/// getter call runs Initialize.
		/// </summary>
		protected Int32 m_Group;
	    protected Int32 m_No;
	    protected Int32 m_Cond;
	    protected String m_Desc;
	    /// <summary>
	    /// Worth is a string here, while the charge config rows store it as an Int32. Its override
	    /// matches the String type declared by ThemeTaskConfig.
	    /// </summary>
	    protected String m_Worth;
	    protected Int32 m_BonusId1;
	    protected Int32 m_BonusNum1;
	    protected Int32 m_BonusId2;
	    protected Int32 m_BonusNum2;
	    protected Int32 m_BonusId3;
	    protected Int32 m_BonusNum3;

		public override Int32 Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}

		public override Int32 No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set { m_No = value; }
		}

		/// <summary>
		/// Like every getter in this class, it loads all columns on first use before returning its
		/// own field.
		/// </summary>
		public override Int32 Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set { m_Cond = value; }
		}

		public override String Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set { m_Desc = value; }
		}

		public override String Worth
		{
			get
			{
				Initialize();
				return m_Worth;
			}
			protected set { m_Worth = value; }
		}

		/// <summary>
		/// Declared without override, so the bonus columns are reachable only through a
		/// ThemeStepChargeTaskConfig reference.
		/// </summary>
		public Int32 BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set { m_BonusId1 = value; }
		}

		public Int32 BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set { m_BonusNum1 = value; }
		}

		public Int32 BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set { m_BonusId2 = value; }
		}

		public Int32 BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set { m_BonusNum2 = value; }
		}

		public Int32 BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set { m_BonusId3 = value; }
		}

		public Int32 BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set { m_BonusNum3 = value; }
		}

		/// <summary>
		/// Every task row of this type starts with the inherited m_HasBonus flag set to true.
		/// </summary>
		public ThemeStepChargeTaskConfig() : base()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Returns false if m_Initialized is already true. Otherwise it fills the eleven fields and
		/// returns base.Initialize's result.
		/// </summary>
		public override Boolean Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The JIT is told not to inline or optimize this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{ 
			// Assigning through the protected setters only stores values, so Initialize is not
			// re-entered. Group is queried before No here, the reverse of the config rows.
			Group = QueryInt("Group"); 
			No = QueryInt("No"); 
			Cond = QueryInt("Cond"); 
			Desc = QueryString("Desc"); 
			// Worth is read with QueryString, matching its string type in this class.
			Worth = QueryString("Worth"); 
			m_BonusId1 = QueryInt("BonusId1"); 
			m_BonusNum1 = QueryInt("BonusNum1"); 
			m_BonusId2 = QueryInt("BonusId2"); 
			m_BonusNum2 = QueryInt("BonusNum2"); 
			m_BonusId3 = QueryInt("BonusId3"); 
			m_BonusNum3 = QueryInt("BonusNum3"); 
		}
	}

	/// <summary>
	/// 玩法通用任务配置类
	/// </summary>
	[ETModel.Config(-1073741568)]
	public class ThemeStepChargeTaskConfig_506Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Category for the _506 task table, with its own static Instance.
		/// </summary>
		public static ThemeStepChargeTaskConfig_506Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof (ThemeStepChargeTaskConfig_506);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeStepChargeTaskConfig_506";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	/// <summary>
	/// 玩法通用任务配置类
	/// </summary>
	public class ThemeStepChargeTaskConfig_506 : ThemeTaskConfig
	{
		/// <summary>
		/// Same eleven columns as ThemeStepChargeTaskConfig. This task variant has no fourth bonus
		/// pair.
		/// </summary>
		protected Int32 m_Group;
	    protected Int32 m_No;
	    protected Int32 m_Cond;
	    protected String m_Desc;
	    protected String m_Worth;
	    protected Int32 m_BonusId1;
	    protected Int32 m_BonusNum1;
	    protected Int32 m_BonusId2;
	    protected Int32 m_BonusNum2;
	    protected Int32 m_BonusId3;
	    protected Int32 m_BonusNum3;

		public override Int32 Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}

		public override Int32 No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set { m_No = value; }
		}

		public override Int32 Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set { m_Cond = value; }
		}

		public override String Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set { m_Desc = value; }
		}

		public override String Worth
		{
			get
			{
				Initialize();
				return m_Worth;
			}
			protected set { m_Worth = value; }
		}

		public Int32 BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set { m_BonusId1 = value; }
		}

		public Int32 BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set { m_BonusNum1 = value; }
		}

		public Int32 BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set { m_BonusId2 = value; }
		}

		public Int32 BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set { m_BonusNum2 = value; }
		}

		public Int32 BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set { m_BonusId3 = value; }
		}

		public Int32 BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set { m_BonusNum3 = value; }
		}

		public ThemeStepChargeTaskConfig_506() : base()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Same lazy guard: false when already initialized, otherwise load the columns and defer to
		/// base.Initialize.
		/// </summary>
		public override Boolean Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{ 
			Group = QueryInt("Group"); 
			No = QueryInt("No"); 
			Cond = QueryInt("Cond"); 
			Desc = QueryString("Desc"); 
			Worth = QueryString("Worth"); 
			m_BonusId1 = QueryInt("BonusId1"); 
			m_BonusNum1 = QueryInt("BonusNum1"); 
			m_BonusId2 = QueryInt("BonusId2"); 
			m_BonusNum2 = QueryInt("BonusNum2"); 
			m_BonusId3 = QueryInt("BonusId3"); 
			// Last of the eleven reads, after which base.Initialize runs.
			m_BonusNum3 = QueryInt("BonusNum3"); 
		}
	}

	/// <summary>
	/// 玩法通用任务配置类
	/// </summary>
	[ETModel.Config(-1073741568)]
	public class ThemeStepChargeTaskConfig_519Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Category for the _519 task table, structured like the other task categories.
		/// </summary>
		public static ThemeStepChargeTaskConfig_519Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof (ThemeStepChargeTaskConfig_519);
			}
		}

		public override string ConfigFile
		{
			get
			{
				// Path suffix _519 matches the row class named by ConfigType.
				return "Theme/ThemeStepChargeTaskConfig_519";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Instance is published last, after the base category's end-of-load step.
			Instance = this;
		}
	}
}
