/*
 * Holds one row of the tower reward table with a single bonus slot (ItemType, amount, item id) and
 * an int Seed1 column, loaded lazily: each getter calls Initialize, which on the first call fills
 * all four fields through the base Query helpers.
 */
namespace ETHotfix
{
	using ETModel;

	public class TowerRewardConfig: IConfig
	{
		protected ItemType m_BonusType1;

		protected int m_BonusNum1;

		protected int m_BonusId1;

		protected int m_Seed1;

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

		public int Seed1
		{
			get
			{
				this.Initialize();
				return this.m_Seed1;
			}

			protected set
			{
				this.m_Seed1 = value;
			}
		}

		public TowerRewardConfig()
		{
			// Sets the base m_HasBonus flag to true for these rows.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Once m_Initialized is true, the fields are not read again and the call returns
			// false.
			if (this.m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_BonusType1 = this.QueryEnum<ItemType>("BonusType1");

			this.m_BonusNum1 = this.QueryInt("BonusNum1");

			this.m_BonusId1 = this.QueryInt("BonusId1");

			// Seed1 is read as a plain int like the bonus columns.
			this.m_Seed1 = this.QueryInt("Seed1");
		}
	}
}
