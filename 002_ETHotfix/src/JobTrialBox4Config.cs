/*
 * Declares the row type of a fourth job-trial box table and its category, which reports the path
 * "JobTrial/JobTrialBox4Config". Rows hold three bonus id and count pairs. Reading any getter
 * calls Initialize, which on first use queries all six int columns and then returns what the base
 * Initialize returns.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class JobTrialBox4ConfigCategory : ACategory<JobTrialBox4Config>
	{
		/// <summary>
		/// Remains null until EndInit runs, and it then refers to the instance that ran it most
		/// recently.
		/// </summary>
		public static JobTrialBox4ConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof (JobTrialBox4Config);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "JobTrial/JobTrialBox4Config";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// The instance is published after base.EndInit, so the base step is always finished
			// first.
			Instance = this;
		}
	}

	public class JobTrialBox4Config: IConfig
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
		/// Each row of this type sets the inherited m_HasBonus flag to true at construction.
		/// </summary>
		public JobTrialBox4Config() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// On any call after initialization, this returns false and does no further column
			// reads.
			if (m_Initialized)
				return false;

			// Every field is filled before base.Initialize runs. A getter read inside that fill
			// would re-enter Initialize, because the flag is still unset.
			InitializeGeneratedFields();


			return base.Initialize();
		}

		/// <summary>
		/// The JIT may neither inline nor optimize this method.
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
