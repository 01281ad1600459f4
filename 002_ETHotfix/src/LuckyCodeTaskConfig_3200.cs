/*
 * Mirrors the lucky-code task table for the Theme/LuckyCodeTaskConfig_3200 resource, with the same
 * five integer columns and the same lazy loading. It has its own category type and static
 * Instance, so both tables can be loaded side by side.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class LuckyCodeTaskConfig_3200Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Independent of LuckyCodeTaskConfigCategory.Instance; assigned only after base.EndInit
		/// returns.
		/// </summary>
		public static LuckyCodeTaskConfig_3200Category Instance;

		public override Type ConfigType { get => typeof(LuckyCodeTaskConfig_3200); }
		public override string ConfigFile { get => "Theme/LuckyCodeTaskConfig_3200"; }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class LuckyCodeTaskConfig_3200 : ThemeTaskConfig
	{
		protected int m_No;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_TaskArg;
		protected int m_Reset;

		public override int No
		{
			get
			{
				// The getter runs Initialize first, so a row read before any explicit load still
				// returns table values.
				Initialize();
				return m_No;
			}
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
		public LuckyCodeTaskConfig_3200()
		{
			// Task rows have no bonus columns.
			m_HasBonus = false;
		}
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				// A repeat call returns false and leaves the values already read in place.
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// These column strings must stay in step with the resource's headers; the property
			// names are not used for lookup.
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			Reset = QueryInt("Reset");
		}
	}
}
