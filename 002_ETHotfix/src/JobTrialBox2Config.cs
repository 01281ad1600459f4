/*
 * Declares the row type of a second job-trial box table and its category, which reports the path
 * "JobTrial/JobTrialBox2Config". Each row carries three bonus id and count pairs. The getters call
 * Initialize, which reads the six int columns once on the first access and then hands off to the
 * base Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class JobTrialBox2ConfigCategory : ACategory<JobTrialBox2Config>
	{
		/// <summary>
		/// Null before EndInit runs; after that it points to the category that last completed
		/// EndInit.
		/// </summary>
		public static JobTrialBox2ConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof (JobTrialBox2Config);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "JobTrial/JobTrialBox2Config";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Instance is published only once base.EndInit has returned.
			Instance = this;
		}
	}

	public class JobTrialBox2Config: IConfig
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
		/// The constructor marks every row of this type with the inherited m_HasBonus flag set to
		/// true.
		/// </summary>
		public JobTrialBox2Config() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// On repeat calls this returns false, so getters do not query the columns again.
			if (m_Initialized)
				return false;

			// The fields are filled before base.Initialize is called. Calling a getter from inside
			// that fill would recurse, because the flag is not yet set at that point.
			InitializeGeneratedFields();


			return base.Initialize();
		}

		/// <summary>
		/// The JIT is told neither to inline nor to optimize this method.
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
