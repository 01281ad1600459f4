/*
 * Declares a row type for a job-trial battle table and the category that serves it. The category
 * reports the row type and the path "JobTrial/JobTrialBattle4Config", and it publishes itself
 * through the static Instance. Each row fills its fields lazily. Every getter calls Initialize,
 * which queries the columns by name on the first call and then defers to the base Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class JobTrialBattle4ConfigCategory : ACategory<JobTrialBattle4Config>
	{
		/// <summary>
		/// Stays null until EndInit has run, and a later EndInit on another instance overwrites it.
		/// </summary>
		public static JobTrialBattle4ConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof (JobTrialBattle4Config);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "JobTrial/JobTrialBattle4Config";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// This is set only after base.EndInit returns, so anything that reads Instance sees a
			// category whose base step has finished.
			Instance = this;
		}
	}

	public class JobTrialBattle4Config: IConfig
	{
		/// <summary>
		/// The getters return these arrays by reference, so a caller that writes into an element
		/// changes the data for every later reader of this row.
		/// </summary>
		protected int[] m_Battles;
		protected long[] m_Powers;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;

		public int[] Battles {
			get {
				Initialize();
				return this.m_Battles;
			}
			protected set {
				this.m_Battles = value;
			}
		}

		public long[] Powers {
			get {
				Initialize();
				return this.m_Powers;
			}
			protected set {
				this.m_Powers = value;
			}
		}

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

		public JobTrialBattle4Config() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Once the flag is set, later getter calls return false here and skip the column
			// queries.
			if (m_Initialized)
				return false;

			// Nothing shown sets m_Initialized before base.Initialize runs. Reading a getter
			// inside InitializeGeneratedFields would therefore re-enter this method.
			InitializeGeneratedFields();


			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization stop the JIT from inlining or optimizing this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Battles and Powers are read with the array queries, and the six bonus columns are
			// read as single ints.
			this.m_Battles = QueryIntArrayS("Battles");
			this.m_Powers = QueryLongArrayS("Powers");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
