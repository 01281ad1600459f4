/*
 * Loads star-chip rows from Shape/ShapeChipConfig and checks whether a chip amount completes a
 * shape. The category publishes itself as Instance in EndInit, so CheckFullShape works only after
 * loading. It looks up the row whose id is the quality value and compares the amount against that
 * row's Star0 column.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute((int)AppType.Share)]
	public class ShapeChipConfigCategory: ACategory<ShapeChipConfig>
	{
		/// <summary>
		/// Typed static field that hides the base Instance; it stays null until EndInit runs.
		/// </summary>
		public static new ShapeChipConfigCategory Instance;
		public static bool CheckFullShape(int amount, Quality quality)
		{
			// Only an exact match counts: with a compose number of 10, an amount of 10 is full,
			// while 9 and 12 are not.
			var numConfig = ShapeChipConfigCategory.Instance.Get((int)quality);
			int composeNum = numConfig.GetComposeNum();
			return amount == composeNum;
		}
		
		public override System.Type ConfigType
		{
			get { return typeof(ShapeChipConfig); }
		}

		public override string ConfigFile
		{
			get { return "Shape/ShapeChipConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			ShapeChipConfigCategory.Instance = this;
		}
	}

	public class ShapeChipConfig: IConfig
	{
		protected int m_Star0;
		protected int m_Star1;
		protected int m_Star2;
		protected int m_Star3;
		protected int m_Star4;
		protected int m_Star5;

		public int Star0 { get { this.Initialize(); return this.m_Star0; } protected set { this.m_Star0 = value; } }
		public int Star1 { get { this.Initialize(); return this.m_Star1; } protected set { this.m_Star1 = value; } }
		public int Star2 { get { this.Initialize(); return this.m_Star2; } protected set { this.m_Star2 = value; } }
		public int Star3 { get { this.Initialize(); return this.m_Star3; } protected set { this.m_Star3 = value; } }
		public int Star4 { get { this.Initialize(); return this.m_Star4; } protected set { this.m_Star4 = value; } }
		public int Star5 { get { this.Initialize(); return this.m_Star5; } protected set { this.m_Star5 = value; } }

		public ShapeChipConfig()
		{
			this.m_HasBonus = false;
		}

		public override bool Initialize()
		{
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
			this.m_Star0 = this.QueryInt("Star0");
			this.m_Star1 = this.QueryInt("Star1");
			this.m_Star2 = this.QueryInt("Star2");
			this.m_Star3 = this.QueryInt("Star3");
			this.m_Star4 = this.QueryInt("Star4");
			this.m_Star5 = this.QueryInt("Star5");
		}

		/// <summary>
		/// The compose number is the Star0 column.
		/// </summary>
		public int GetComposeNum()
		{
			return GetStarChipNum(0);
		}

		public int GetStarChipNum(int star)
		{
			// Builds the column name from the star, so star 3 reads Star3. It queries the row
			// directly rather than reading the cached m_Star fields.
			return QueryInt($"Star{star}");
		}
	}
}
