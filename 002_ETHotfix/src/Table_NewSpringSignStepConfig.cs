/*
 * Uses the same columns and the same lazy loading as the sign table, but binds them to the
 * "Theme/NewSpringSignStepConfig" file and to its own static Instance. The two tables are
 * therefore loaded and looked up separately. Reading any row property calls Initialize, which on
 * its first run fills the six fields and then calls the base Initialize.
 */
using System;
using ETModel;
using SVector3 = ETModel.SVector3;
using SQuaternion = ETModel.SQuaternion;
using FP = Fix64;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class NewSpringSignStepConfigCategory : ThemeConfigCategory
	{
		public static NewSpringSignStepConfigCategory Instance;

		public override Type ConfigType { get { return typeof(NewSpringSignStepConfig); } }
		public override string ConfigFile { get { return "Theme/NewSpringSignStepConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			// Stored after base.EndInit, so this Instance is independent of the sign table's
			// Instance.
			Instance = this;
		}
	}

	public class NewSpringSignStepConfig: ThemeConfig
	{
		protected int m_Group;
		protected int m_No;
		protected int m_Cond;
		protected string m_Desc;
		protected int m_BonusId1;
		protected int m_BonusNum1;

		/// <summary>
		/// Overrides the ThemeConfig member, so base-typed callers get this row's Group value.
		/// </summary>
		public override int Group
		{
			get
			{
				Initialize();
				return this.m_Group;
			}
			protected set
			{
				this.m_Group = value;
			}
		}

		public override int No
		{
			get
			{
				Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}

		public override int Cond
		{
			get
			{
				Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}

		public override string Desc
		{
			get
			{
				Initialize();
				return this.m_Desc;
			}
			protected set
			{
				this.m_Desc = value;
			}
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}

		public NewSpringSignStepConfig() 
		{
			// Set to true, matching the single bonus id and count pair in this row.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Later calls return false without querying again.
			if(m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization
			| System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// The setters store directly and never call Initialize, so they cannot loop back into
			// this method.
			Group = QueryInt("Group");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			Desc = QueryString("Desc");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
