/*
 * Defines one row of a themed wheel task table and the category that registers that table. Each
 * property getter calls Initialize before returning its backing field. As a result, a row's
 * columns are read through the inherited QueryInt helper on first access, not at construction.
 * Initialize skips the load when m_Initialized is already true and otherwise ends in
 * base.Initialize. The category publishes itself through the static Instance only after
 * base.EndInit has run.
 */
using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ConfigType and ConfigFile tell the inherited category code which row class to create and
	/// which table path to use.
	/// </summary>
	[ConfigAttribute(-1073741568)]
	public class ThemeWheelTaskConfig_627Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit runs. A later EndInit on another instance replaces it.
		/// </summary>
		public static ThemeWheelTaskConfig_627Category Instance;
		
		public override Type ConfigType { get { return typeof(ThemeWheelTaskConfig_627); } }
		
		public override string ConfigFile { get { return "Theme/ThemeWheelTaskConfig_627"; } }
		
		/// <summary>
		/// base.EndInit runs first, so Instance is never visible before the base setup finishes.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			
			Instance = this;
		}
	}

	/// <summary>
	/// Row type with eleven integer columns: five override ThemeTaskConfig members and six form
	/// three BonusId/BonusNum pairs.
	/// </summary>
	public class ThemeWheelTaskConfig_627 : ThemeTaskConfig
	{
		protected int m_No;

		protected int m_TaskId;

		protected int m_Cond;

		protected int m_TaskArg;

		protected int m_Reset;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		protected int m_BonusId2;

		protected int m_BonusNum2;

		protected int m_BonusId3;

		protected int m_BonusNum3;

		public override int No
		{
			get
			{
				// Lazy load: the first read of any property fills every field, and later reads
				// return the stored values.
				Initialize();
				return m_No;
			}
			
			// Setters do not call Initialize, which lets InitializeGeneratedFields assign through
			// them without re-entering the load.
			protected set
			{
				m_No = value;
			}
		}

		public override int TaskId
		{
			get
			{
				Initialize();
				return m_TaskId;
			}
			
			protected set
			{
				m_TaskId = value;
			}
		}

		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			
			protected set
			{
				m_Cond = value;
			}
		}

		public override int TaskArg
		{
			get
			{
				Initialize();
				return m_TaskArg;
			}
			
			protected set
			{
				m_TaskArg = value;
			}
		}

		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			}
			
			protected set
			{
				m_Reset = value;
			}
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			
			protected set
			{
				m_BonusId1 = value;
			}
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			
			protected set
			{
				m_BonusNum1 = value;
			}
		}

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			
			protected set
			{
				m_BonusId2 = value;
			}
		}

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			
			protected set
			{
				m_BonusNum2 = value;
			}
		}

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			
			protected set
			{
				m_BonusId3 = value;
			}
		}

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			
			protected set
			{
				m_BonusNum3 = value;
			}
		}

		/// <summary>
		/// Sets the inherited m_HasBonus flag before any column is read.
		/// </summary>
		public ThemeWheelTaskConfig_627()
        {
			m_HasBonus = true;
        }

		public override bool Initialize()
		{
			// Returns false and reloads nothing once the row is marked initialized.
			if (m_Initialized)
			{
				return false;
			}

			// Fields are filled before base.Initialize runs, so they already hold column values by
			// then.
			InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// Keeps the JIT from inlining or optimizing this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			Reset = QueryInt("Reset");

			// Bonus columns are written straight to the fields; either path ends in the same
			// storage. For example, a BonusNum2 column of 3 gives BonusNum2 == 3.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
