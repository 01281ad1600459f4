/*
 * Holds one row of the Tohno level table and loads it lazily: every public getter calls Initialize
 * first, and the first such call pulls each column by name through the base Query helpers into the
 * matching protected field. Once m_Initialized is true, Initialize returns at once and the getters
 * return the stored values. The row has a chapter and sub id, an int array of battles, a position
 * string, two star type and value pairs and three bonus slots.
 */
namespace ETHotfix
{
	using ETModel;

	public class TohnoLevelConfig: IConfig
	{
		protected int m_SubId;

		protected int m_Chapter;

		/// <summary>
		/// Filled by QueryIntArrayS; the getter returns this same array, so editing its elements
		/// changes the row for every reader.
		/// </summary>
		protected int[] m_Battles;

		protected string m_Pos;

		protected int m_StarType2;

		protected int[] m_StarValue2;

		protected int m_StarType3;

		protected int[] m_StarValue3;

		/// <summary>
		/// First of three bonus slots, each an ItemType, an item id and an amount.
		/// </summary>
		protected ItemType m_BonusType1;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		protected ItemType m_BonusType2;

		protected int m_BonusId2;

		protected int m_BonusNum2;

		protected ItemType m_BonusType3;

		protected int m_BonusId3;

		protected int m_BonusNum3;

		public int SubId
		{
			get
			{
				// This call makes loading lazy: the first read of any property fills all seventeen
				// fields together.
				this.Initialize();
				return this.m_SubId;
			}

			// Setters write the field only, so a value set before the first getter call is
			// overwritten when Initialize loads the columns while m_Initialized is still false.
			protected set
			{
				this.m_SubId = value;
			}
		}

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

		public int[] Battles
		{
			get
			{
				this.Initialize();
				return this.m_Battles;
			}

			protected set
			{
				this.m_Battles = value;
			}
		}

		public string Pos
		{
			get
			{
				this.Initialize();
				return this.m_Pos;
			}

			protected set
			{
				this.m_Pos = value;
			}
		}

		public int StarType2
		{
			get
			{
				this.Initialize();
				return this.m_StarType2;
			}

			protected set
			{
				this.m_StarType2 = value;
			}
		}

		public int[] StarValue2
		{
			get
			{
				this.Initialize();
				return this.m_StarValue2;
			}

			protected set
			{
				this.m_StarValue2 = value;
			}
		}

		public int StarType3
		{
			get
			{
				this.Initialize();
				return this.m_StarType3;
			}

			protected set
			{
				this.m_StarType3 = value;
			}
		}

		public int[] StarValue3
		{
			get
			{
				this.Initialize();
				return this.m_StarValue3;
			}

			protected set
			{
				this.m_StarValue3 = value;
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

		public TohnoLevelConfig()
		{
			// Sets the base m_HasBonus flag to true for these rows; the trial rows set it to
			// false.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Once m_Initialized is true, the call returns false and does not read the columns
			// again.
			if (this.m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();
			// The fields are loaded before the base step runs, and its result is returned to the
			// caller.
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization stop the JIT from inlining or optimizing this method,
		/// which assigns each field from the column of the same name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_SubId = this.QueryInt("SubId");

			this.m_Chapter = this.QueryInt("Chapter");

			this.m_Battles = this.QueryIntArrayS("Battles");

			this.m_Pos = this.QueryString("Pos");

			this.m_StarType2 = this.QueryInt("StarType2");

			this.m_StarValue2 = this.QueryIntArrayS("StarValue2");

			this.m_StarType3 = this.QueryInt("StarType3");

			this.m_StarValue3 = this.QueryIntArrayS("StarValue3");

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
