/*
 * Declares a jump-map rank row and its category, which reports the path
 * "Theme/JumpMapGameRankConfig". Both derive from the rank-group bonus base types instead of the
 * generic ones. The row overrides the inherited Group, Max and Min properties and adds five bonus
 * id and count pairs. Every getter, including the overridden ones, calls Initialize before
 * reading. Initialize fills all thirteen fields once and then defers to the base Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(1073742080)]
	public class JumpMapGameRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Null until EndInit has run, and a later EndInit on another instance replaces it.
		/// </summary>
		public static JumpMapGameRankConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof (JumpMapGameRankConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/JumpMapGameRankConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// The category is published only after base.EndInit has returned.
			Instance = this;
		}
	}

	public class JumpMapGameRankConfig: RankBonusConfig
	{
		/// <summary>
		/// These shadow nothing visible here. The overridden Group, Max and Min properties read and
		/// write these subclass fields, not anything in the base.
		/// </summary>
		protected int m_Group;
		protected int m_Max;
		protected int m_Min;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;
		protected int m_BonusId5;
		protected int m_BonusNum5;

		/// <summary>
		/// The override sends every read through Initialize, so code that asks the base type for
		/// Group gets the lazily loaded value.
		/// </summary>
		public override int Group {
			get {
				Initialize();
				return this.m_Group;
			}
			protected set {
				this.m_Group = value;
			}
		}

		public override int Max {
			get {
				Initialize();
				return this.m_Max;
			}
			protected set {
				this.m_Max = value;
			}
		}

		public override int Min {
			get {
				Initialize();
				return this.m_Min;
			}
			protected set {
				this.m_Min = value;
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

		public int BonusId4 {
			get {
				Initialize();
				return this.m_BonusId4;
			}
			protected set {
				this.m_BonusId4 = value;
			}
		}

		public int BonusNum4 {
			get {
				Initialize();
				return this.m_BonusNum4;
			}
			protected set {
				this.m_BonusNum4 = value;
			}
		}

		public int BonusId5 {
			get {
				Initialize();
				return this.m_BonusId5;
			}
			protected set {
				this.m_BonusId5 = value;
			}
		}

		public int BonusNum5 {
			get {
				Initialize();
				return this.m_BonusNum5;
			}
			protected set {
				this.m_BonusNum5 = value;
			}
		}

		/// <summary>
		/// Each row of this type starts with the inherited m_HasBonus flag set to true.
		/// </summary>
		public JumpMapGameRankConfig() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Once initialized, the row returns false here and does not query again.
			if (m_Initialized)
				return false;

			// All fields are set before base.Initialize runs, so the overridden Group, Max and Min
			// already hold column values when the base step executes.
			InitializeGeneratedFields();


			return base.Initialize();
		}

		/// <summary>
		/// The JIT is barred from inlining or optimizing this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, Max and Min are assigned through their protected setters. The setters write
			// the fields directly and do not call Initialize, so these assignments cannot recurse.
			// Reading through the getters here would recurse.
			this.Group = QueryInt("Group");
			this.Max = QueryInt("Max");
			this.Min = QueryInt("Min");
			// The ten bonus columns go straight into their backing fields, without using the
			// properties.
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
			this.m_BonusId4 = QueryInt("BonusId4");
			this.m_BonusNum4 = QueryInt("BonusNum4");
			this.m_BonusId5 = QueryInt("BonusId5");
			this.m_BonusNum5 = QueryInt("BonusNum5");
		}
	}
}
