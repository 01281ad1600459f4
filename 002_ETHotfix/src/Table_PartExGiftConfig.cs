/*
 * Loads "Activity/PartExGiftConfig" into an ActivityConfigCategory of ActivityConfig rows. Each
 * row overrides seven base properties (No, Name, Reset, Cond, Product, Price and Icon), which mix
 * integers and strings, and adds five bonus id and count pairs. All seventeen columns are read on
 * the first getter call, and then the base Initialize runs. The category stores itself in the
 * static Instance once the base EndInit completes.
 */
using System;
using ETModel;
using SVector3 = ETModel.SVector3;
using SQuaternion = ETModel.SQuaternion;
using FP = Fix64;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class PartExGiftConfigCategory : ActivityConfigCategory
	{
		public static PartExGiftConfigCategory Instance;

		public override Type ConfigType { get { return typeof(PartExGiftConfig); } }
		public override string ConfigFile { get { return "Activity/PartExGiftConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			// Instance stays null until this runs, and a later EndInit on another instance
			// replaces it.
			Instance = this;
		}
	}

	public class PartExGiftConfig: ActivityConfig
	{
		protected int m_No;
		protected string m_Name;
		protected int m_Reset;
		protected int m_Cond;
		/// <summary>
		/// Product is read as a string while Price is read as an int.
		/// </summary>
		protected string m_Product;
		protected int m_Price;
		/// <summary>
		/// Icon is held as a string here, whereas other tables in this document store Icon as an
		/// int.
		/// </summary>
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

		/// <summary>
		/// Each of the seven overrides is backed by this class's own field, and its getter triggers
		/// the lazy load, so reads through an ActivityConfig reference see loaded values.
		/// </summary>
		public override int No
		{
			get
			{
				Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}

		public override string Name
		{
			get
			{
				Initialize();
				return this.m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}

		public override int Reset
		{
			get
			{
				Initialize();
				return this.m_Reset;
			}
			protected set
			{
				this.m_Reset = value;
			}
		}

		public override int Cond
		{
			get
			{
				Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}

		public override string Product
		{
			get
			{
				Initialize();
				return this.m_Product;
			}
			protected set
			{
				this.m_Product = value;
			}
		}

		public override int Price
		{
			get
			{
				Initialize();
				return this.m_Price;
			}
			protected set
			{
				this.m_Price = value;
			}
		}

		public override string Icon
		{
			get
			{
				Initialize();
				return this.m_Icon;
			}
			protected set
			{
				this.m_Icon = value;
			}
		}

		public int BonusId1
		{
			get
			{
				Initialize();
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
				Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}

		public int BonusId2
		{
			get
			{
				Initialize();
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
				Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}

		public int BonusId3
		{
			get
			{
				Initialize();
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
				Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}

		public int BonusId4
		{
			get
			{
				Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				this.m_BonusId4 = value;
			}
		}

		public int BonusNum4
		{
			get
			{
				Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				this.m_BonusNum4 = value;
			}
		}

		public int BonusId5
		{
			get
			{
				Initialize();
				return this.m_BonusId5;
			}
			protected set
			{
				this.m_BonusId5 = value;
			}
		}

		public int BonusNum5
		{
			get
			{
				Initialize();
				return this.m_BonusNum5;
			}
			protected set
			{
				this.m_BonusNum5 = value;
			}
		}

		public PartExGiftConfig() 
		{
			// Set to true because the row has five bonus pairs.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// A second call returns false and queries nothing.
			if(m_Initialized)
				return false;

			InitializeGeneratedFields();

			// Runs only after all seventeen fields are stored.
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization
			| System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// The seven overridden values are stored through protected setters, which do not call
			// Initialize, so loading does not recurse.
			No = QueryInt("No");
			Name = QueryString("Name");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Product = QueryString("Product");
			Price = QueryInt("Price");
			Icon = QueryString("Icon");
			// Bonus fields are written directly. Each id pairs with the count of the same number,
			// for example BonusId5 with BonusNum5.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
			m_BonusId5 = QueryInt("BonusId5");
			m_BonusNum5 = QueryInt("BonusNum5");
		}
	}
}
