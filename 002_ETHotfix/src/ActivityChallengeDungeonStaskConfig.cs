/*
 * Defines a task table read from "Activity/ActivityChallengeDungeonStaskConfig", with a category
 * derived from ActivityTaskConfigCategory and rows derived from ActivityTaskConfig. Rows override
 * the base's Group, No and Cond and add two bonus id and count pairs. Any getter runs Initialize,
 * which reads all seven columns the first time and nothing afterwards. The category becomes
 * Instance after EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ÌôÕ½²ØÂ¦»î¶¯·ÒÏû
	/// </summary>
	[Config(-1073741568)]
	public class ActivityChallengeDungeonStaskConfigCategory : ActivityTaskConfigCategory
	{
		public static ActivityChallengeDungeonStaskConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(ActivityChallengeDungeonStaskConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Activity/ActivityChallengeDungeonStaskConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// This is set only after base.EndInit returns. Instance is null before that and
			// replaced if EndInit runs again.
			ActivityChallengeDungeonStaskConfigCategory.Instance = this;
		}
	}

	public class ActivityChallengeDungeonStaskConfig : ActivityTaskConfig
	{
		#region FieldProtoBuf
		protected Int32 m_Group;
		protected Int32 m_No;
		protected Int32 m_Cond;
		protected Int32 m_BonusId1; /// ½±Àø
		protected Int32 m_BonusNum1;
		protected Int32 m_BonusId2;
		protected Int32 m_BonusNum2;
		#endregion

		#region PropertyProtoBuf
		/// <summary>
		/// Overrides the ActivityTaskConfig member, so callers using the base type get this row's
		/// lazily read value.
		/// </summary>
		public override Int32 Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
		}

		public override Int32 No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
			}
		}

		public override Int32 Cond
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

		public Int32 BonusId1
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

		public Int32 BonusNum1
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

		public Int32 BonusId2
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

		public Int32 BonusNum2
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

		#endregion

		public ActivityChallengeDungeonStaskConfig()
		{
			// Sets the inherited m_HasBonus flag to true for these rows.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}

		#region Proto
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, No and Cond are assigned through protected setters, which write the fields
			// without calling Initialize, so loading does not re-enter it.
			this.Group = this.QueryInt("Group");
			this.No = this.QueryInt("No");
			this.Cond = this.QueryInt("Cond");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
		}

		#endregion
	}
}
