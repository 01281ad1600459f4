/*
 * Declares a second jump-map rank row and its category, which reports the path
 * "Theme/JumpMapGameRankConfig_3200". Both sit on the rank-group bonus base types. The row
 * overrides the inherited Group, Max and Min and adds five pairs of bonus id and count. Each
 * getter triggers Initialize, which reads the thirteen int columns on first use and then returns
 * the result of the base Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(1073742080)]
	public class JumpMapGameRankConfig_3200Category : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Null before EndInit completes. Afterwards it holds the instance that ran EndInit most
		/// recently.
		/// </summary>
		public static JumpMapGameRankConfig_3200Category Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof (JumpMapGameRankConfig_3200);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/JumpMapGameRankConfig_3200";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// This assignment follows base.EndInit, so readers of Instance see a category whose
			// base step is done.
			Instance = this;
		}
	}

	public class JumpMapGameRankConfig_3200: RankBonusConfig
	{
		/// <summary>
		/// The overridden Group, Max and Min properties are backed by these fields declared in this
		/// class.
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
		/// Because the override calls Initialize, a caller holding this row as the base type still
		/// gets the loaded Group.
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
		/// The constructor sets the inherited m_HasBonus flag to true for every row of this type.
		/// </summary>
		public JumpMapGameRankConfig_3200() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// On repeat calls this returns false and leaves the fields as they are.
			if (m_Initialized)
				return false;

			// The fields are filled first, so the base Initialize sees Group, Max and Min already
			// populated.
			InitializeGeneratedFields();


			return base.Initialize();
		}

		/// <summary>
		/// These options keep the JIT from inlining or optimizing this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// These assignments use the protected setters, which write the fields without calling
			// Initialize. Reading these properties here instead would re-enter Initialize before
			// the flag is set.
			this.Group = QueryInt("Group");
			this.Max = QueryInt("Max");
			this.Min = QueryInt("Min");
			// The remaining ten bonus columns are stored directly into their fields.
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
