/*
 * Defines a task table read from "Activity/ActivityChallengeDungeonTaskConfig", pairing a category
 * derived from ActivityTaskConfigCategory with rows derived from ActivityTaskConfig. Rows override
 * Group, No, TaskId and Cond and add three bonus id and count pairs, ten columns in all. The first
 * getter call on a row runs Initialize, which reads every column, and later calls return the
 * stored fields. After loading, the category is reachable through its static Instance.
 */
using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ÌôÕ½²ØÂ¦ÈÎÎñ´¦Àí
	/// </summary>
	[Config(-1073741568)]
	public class ActivityChallengeDungeonTaskConfigCategory : ActivityTaskConfigCategory
	{
		public static ActivityChallengeDungeonTaskConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(ActivityChallengeDungeonTaskConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Activity/ActivityChallengeDungeonTaskConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// This is assigned after base.EndInit, so Instance is null during loading.
			ActivityChallengeDungeonTaskConfigCategory.Instance = this;
		}
	}

	public class ActivityChallengeDungeonTaskConfig : ActivityTaskConfig
	{
		#region FieldProtoBuf
		protected Int32 m_Group;
		protected Int32 m_No;
		/// <summary>
		/// TaskId is the one column this row overrides beyond those in
		/// ActivityChallengeDungeonStaskConfig.
		/// </summary>
		protected Int32 m_TaskId;
		protected Int32 m_Cond;
		protected Int32 m_BonusId1; /// ½±Àø
		protected Int32 m_BonusNum1;
		protected Int32 m_BonusId2;
		protected Int32 m_BonusNum2;
		protected Int32 m_BonusId3;
		protected Int32 m_BonusNum3;
		#endregion

		#region PropertyProtoBuf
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

		/// <summary>
		/// Overrides the ActivityTaskConfig member and, like every getter here, calls Initialize
		/// before returning.
		/// </summary>
		public override Int32 TaskId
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

		public Int32 BonusId3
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

		public Int32 BonusNum3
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

		#endregion

		public ActivityChallengeDungeonTaskConfig()
		{
			// Sets the inherited m_HasBonus flag to true for these rows.
			m_HasBonus = true;
		}

		/// <summary>
		/// Once m_Initialized is true, this returns false at once. Otherwise the ten columns are
		/// read before base.Initialize supplies the result.
		/// </summary>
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
		/// <summary>
		/// The JIT may not inline or optimize this method. The four overridden columns go through
		/// protected setters, and the bonus columns go straight to their fields.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Group = this.QueryInt("Group");
			this.No = this.QueryInt("No");
			this.TaskId = this.QueryInt("TaskId");
			this.Cond = this.QueryInt("Cond");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
		}

		#endregion
	}
}
