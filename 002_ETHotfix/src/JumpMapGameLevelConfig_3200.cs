/*
 * Declares the row type of a jump-map level table and its category, which reports the path
 * "Theme/JumpMapGameLevelConfig_3200". A row holds a group, a score, and three pairs of bonus id
 * and count. Each getter calls Initialize first, and Initialize reads all eight int columns once
 * and then defers to the base Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class JumpMapGameLevelConfig_3200Category : ACategory<JumpMapGameLevelConfig_3200>
	{
		/// <summary>
		/// Null until EndInit has completed; after that it refers to the category that finished
		/// EndInit last.
		/// </summary>
		public static JumpMapGameLevelConfig_3200Category Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof (JumpMapGameLevelConfig_3200);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/JumpMapGameLevelConfig_3200";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Instance is assigned after base.EndInit, so it is published only once the base step
			// is complete.
			Instance = this;
		}
	}

	public class JumpMapGameLevelConfig_3200: IConfig
	{
		protected int m_Group;
		protected int m_Score;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;

		public int Group {
			get {
				Initialize();
				return this.m_Group;
			}
			protected set {
				this.m_Group = value;
			}
		}

		public int Score {
			get {
				Initialize();
				return this.m_Score;
			}
			protected set {
				this.m_Score = value;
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

		/// <summary>
		/// All rows of this type are created with the inherited m_HasBonus flag set to true.
		/// </summary>
		public JumpMapGameLevelConfig_3200() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// After the first successful pass, this returns false and skips the eight queries.
			if (m_Initialized)
				return false;

			// The fields are filled before base.Initialize runs. Reading any getter inside
			// InitializeGeneratedFields would recurse, since m_Initialized is not yet set there.
			InitializeGeneratedFields();


			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group and Score are read first, followed by the three bonus pairs. Each value goes
			// straight into its backing field.
			this.m_Group = QueryInt("Group");
			this.m_Score = QueryInt("Score");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
