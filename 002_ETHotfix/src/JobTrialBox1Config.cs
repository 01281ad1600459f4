/*
 * Declares the row type of a job-trial box table and its category, which reports the path
 * "JobTrial/JobTrialBox1Config". Rows hold three pairs of bonus id and count. Each getter triggers
 * Initialize, which fills all six fields in one pass on first use and then returns whatever the
 * base Initialize returns.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class JobTrialBox1ConfigCategory : ACategory<JobTrialBox1Config>
	{
		/// <summary>
		/// Remains null until EndInit has completed, and it refers to the category that ran EndInit
		/// most recently.
		/// </summary>
		public static JobTrialBox1ConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof (JobTrialBox1Config);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "JobTrial/JobTrialBox1Config";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// The assignment follows base.EndInit, so the category is published only after its
			// base work is done.
			Instance = this;
		}
	}

	public class JobTrialBox1Config: IConfig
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
		/// Every row of this type starts with the inherited m_HasBonus flag set to true.
		/// </summary>
		public JobTrialBox1Config() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// When the row is already initialized, this returns false without querying again.
			if (m_Initialized)
				return false;

			// All six fields are written before base.Initialize is called, so they are in place by
			// the time the base step runs.
			InitializeGeneratedFields();


			return base.Initialize();
		}

		/// <summary>
		/// These options keep the JIT from inlining or optimizing the column-reading method.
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
