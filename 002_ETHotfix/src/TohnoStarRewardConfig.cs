/*
 * Holds one row of the star reward table: a chapter, the star count it needs and three bonus slots
 * of ItemType, item id and amount. Each getter calls Initialize first, so the first property read
 * pulls every column through the base Query helpers into the protected fields, and later reads
 * return the stored values once m_Initialized is true. TohnoStarRewardConfigCategory groups these
 * rows by Chapter and compares NeedStar with the stars a player holds in that chapter.
 */
namespace ETHotfix
{
	using ETModel;

	public class TohnoStarRewardConfig: IConfig
	{
		protected int m_Chapter;

		/// <summary>
		/// Compared in TohnoStarRewardConfigCategory.IsCanReward with the chapter's star total; the
		/// row qualifies when the total is at least this value.
		/// </summary>
		protected int m_NeedStar;

		protected ItemType m_BonusType1;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		protected ItemType m_BonusType2;

		protected int m_BonusId2;

		protected int m_BonusNum2;

		protected ItemType m_BonusType3;

		protected int m_BonusId3;

		protected int m_BonusNum3;

		public int Chapter
		{
			get
			{
				this.Initialize();
				return this.m_Chapter;
			}

			protected set
			{
				this.m_Chapter = value;
			}
		}

		public int NeedStar
		{
			get
			{
				this.Initialize();
				return this.m_NeedStar;
			}

			// Writes only the field; if Initialize has not run yet, the next getter call replaces
			// this value with the column's.
			protected set
			{
				this.m_NeedStar = value;
			}
		}

		public ItemType BonusType1
		{
			get
			{
				this.Initialize();
				return this.m_BonusType1;
			}

			protected set
			{
				this.m_BonusType1 = value;
			}
		}

		public int BonusId1
		{
			get
			{
				this.Initialize();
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
				this.Initialize();
				return this.m_BonusNum1;
			}

			protected set
			{
				this.m_BonusNum1 = value;
			}
		}

		public ItemType BonusType2
		{
			get
			{
				this.Initialize();
				return this.m_BonusType2;
			}

			protected set
			{
				this.m_BonusType2 = value;
			}
		}

		public int BonusId2
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}

			protected set
			{
				this.m_BonusId2 = value;
			}
		}

		public int BonusNum2
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}

			protected set
			{
				this.m_BonusNum2 = value;
			}
		}

		public ItemType BonusType3
		{
			get
			{
				this.Initialize();
				return this.m_BonusType3;
			}

			protected set
			{
				this.m_BonusType3 = value;
			}
		}

		public int BonusId3
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}

			protected set
			{
				this.m_BonusId3 = value;
			}
		}

		public int BonusNum3
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}

			protected set
			{
				this.m_BonusNum3 = value;
			}
		}

		public TohnoStarRewardConfig()
		{
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Returns false without touching the fields once m_Initialized is true.
			if (this.m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this loader.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_Chapter = this.QueryInt("Chapter");

			this.m_NeedStar = this.QueryInt("NeedStar");

			this.m_BonusType1 = this.QueryEnum<ItemType>("BonusType1");

			this.m_BonusId1 = this.QueryInt("BonusId1");

			this.m_BonusNum1 = this.QueryInt("BonusNum1");

			this.m_BonusType2 = this.QueryEnum<ItemType>("BonusType2");

			this.m_BonusId2 = this.QueryInt("BonusId2");

			this.m_BonusNum2 = this.QueryInt("BonusNum2");

			this.m_BonusType3 = this.QueryEnum<ItemType>("BonusType3");

			this.m_BonusId3 = this.QueryInt("BonusId3");

			this.m_BonusNum3 = this.QueryInt("BonusNum3");
		}
	}
}
