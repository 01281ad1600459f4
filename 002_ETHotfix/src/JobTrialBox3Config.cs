/*
 * Declares the row type of a third job-trial box table and its category, which reports the path
 * "JobTrial/JobTrialBox3Config". A row stores three pairs of bonus id and count. The getters route
 * through Initialize, which fills every field from its named column once and then returns the
 * result of the base Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class JobTrialBox3ConfigCategory : ACategory<JobTrialBox3Config>
	{
		/// <summary>
		/// Holds null until EndInit finishes, and it is overwritten whenever another instance
		/// finishes EndInit.
		/// </summary>
		public static JobTrialBox3ConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof (JobTrialBox3Config);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "JobTrial/JobTrialBox3Config";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// This runs after base.EndInit, so readers of Instance never see a category whose base
			// step is still pending.
			Instance = this;
		}
	}

	public class JobTrialBox3Config: IConfig
	{
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;

		public int BonusId1 {
			get {
				Initialize();
				return this.m_BonusId1;
			}
			protected set {
				this.m_BonusId1 = value;
			}
		}

		public int BonusNum1 {
			get {
				Initialize();
				return this.m_BonusNum1;
			}
			protected set {
				this.m_BonusNum1 = value;
			}
		}

		public int BonusId2 {
			get {
				Initialize();
				return this.m_BonusId2;
			}
			protected set {
				this.m_BonusId2 = value;
			}
		}

		public int BonusNum2 {
			get {
				Initialize();
				return this.m_BonusNum2;
			}
			protected set {
				this.m_BonusNum2 = value;
			}
		}

		public int BonusId3 {
			get {
				Initialize();
				return this.m_BonusId3;
			}
			protected set {
				this.m_BonusId3 = value;
			}
		}

		public int BonusNum3 {
			get {
				Initialize();
				return this.m_BonusNum3;
			}
			protected set {
				this.m_BonusNum3 = value;
			}
		}

		/// <summary>
		/// Each row of this type is created with the inherited m_HasBonus flag already true.
		/// </summary>
		public JobTrialBox3Config() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// If the row is already initialized, the method returns false and leaves the fields
			// untouched.
			if (m_Initialized)
				return false;

			// The fields are written here first; only then does control pass to base.Initialize.
			InitializeGeneratedFields();


			return base.Initialize();
		}

		/// <summary>
		/// These options prevent the JIT from inlining or optimizing this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
