/*
 * Defines the Halloween gift pack table. The category names the row class and the resource path,
 * and each row holds Loops, No, Name, Reset, Cond, Product, Price, Icon and five bonus id and
 * count pairs. Row properties are lazy: any getter calls Initialize, which on first use reads
 * every column by name and then runs the base step. Text columns are read with QueryString and the
 * rest with QueryInt. The category becomes available through the static Instance once base.EndInit
 * has completed.
 */
using System;

namespace ETHotfix
{
	/// <summary>
	///礼包
	/// </summary>

	[ETModel.Config(-1073741568)]
	public class HalloweenGiftConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// This stays null until EndInit runs, and the last instance to finish EndInit is kept.
		/// </summary>
		public static HalloweenGiftConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(HalloweenGiftConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/HalloweenGiftConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			// Set after base.EndInit, so callers only ever see a category whose base setup has
			// returned.
			Instance = this;
		}
	}

	/// <summary>
	///礼包
	/// </summary>

	public class HalloweenGiftConfig : ThemeConfig
	{
		/// <summary>
		/// The eight fields before the bonus pairs override members of ThemeConfig. The ten bonus
		/// fields belong to this class alone.
		/// </summary>
		protected int m_Loops;
		protected int m_No;
		protected string m_Name;
		protected int m_Reset;
		protected int m_Cond;
		/// <summary>
		/// Product is text and Price is an integer, so the two come from differently typed queries.
		/// </summary>
		protected string m_Product;
		protected int m_Price;
		protected string m_Icon;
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

		public override int Loops
		{
			get
			{
				// Reading any property, even Loops, loads the whole row the first time.
				Initialize();
				return m_Loops;
			}
			protected set => m_Loops = value;
		}

		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set => m_No = value;
		}

		public override string Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set => m_Name = value;
		}

		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			}
			protected set => m_Reset = value;
		}

		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set => m_Cond = value;
		}

		public override string Product
		{
			get
			{
				Initialize();
				return m_Product;
			}
			protected set => m_Product = value;
		}

		public override int Price
		{
			get
			{
				Initialize();
				return m_Price;
			}
			protected set => m_Price = value;
		}

		public override string Icon
		{
			get
			{
				Initialize();
				return m_Icon;
			}
			protected set => m_Icon = value;
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set => m_BonusId1 = value;
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set => m_BonusNum1 = value;
		}

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set => m_BonusId2 = value;
		}

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set => m_BonusNum2 = value;
		}

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set => m_BonusId3 = value;
		}

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set => m_BonusNum3 = value;
		}

		public int BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set => m_BonusId4 = value;
		}

		public int BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set => m_BonusNum4 = value;
		}

		public int BonusId5
		{
			get
			{
				Initialize();
				return m_BonusId5;
			}
			protected set => m_BonusId5 = value;
		}

		public int BonusNum5
		{
			get
			{
				Initialize();
				return m_BonusNum5;
			}
			protected set => m_BonusNum5 = value;
		}


		public HalloweenGiftConfig()
		{
			// Gift rows are flagged as carrying bonuses.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Returns false for a row that is already loaded, without reading any column again.
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			// The base step runs after all eighteen fields are filled, and its result is passed
			// back.
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// The protected setters only store values and never call Initialize, so filling the
			// row through them cannot restart the load.
			Loops = base.QueryInt("Loops");

			No = base.QueryInt("No");

			// Name, Product and Icon are the only columns read with QueryString.
			Name = base.QueryString("Name");

			Reset = base.QueryInt("Reset");

			Cond = base.QueryInt("Cond");

			Product = base.QueryString("Product");

			Price = base.QueryInt("Price");

			Icon = base.QueryString("Icon");

			// The bonus slots are assigned straight to their fields, with the same result as using
			// the setters.
			m_BonusId1 = base.QueryInt("BonusId1");

			m_BonusNum1 = base.QueryInt("BonusNum1");

			m_BonusId2 = base.QueryInt("BonusId2");

			m_BonusNum2 = base.QueryInt("BonusNum2");

			m_BonusId3 = base.QueryInt("BonusId3");

			m_BonusNum3 = base.QueryInt("BonusNum3");

			// Gift rows carry five bonus pairs, two more than the task tables use.
			m_BonusId4 = base.QueryInt("BonusId4");

			m_BonusNum4 = base.QueryInt("BonusNum4");

			m_BonusId5 = base.QueryInt("BonusId5");

			m_BonusNum5 = base.QueryInt("BonusNum5");
		}
	}
}
