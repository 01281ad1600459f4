/*
 * Loads a gift table from Theme/YummyGiftConfig through a category flagged Server and Multiple,
 * whose rows are YummyGiftConfig objects. Each row has Loops, No, Reset, Cond and Price as
 * numbers, Name, Product and Icon as strings, and five bonus id and count pairs. All eighteen
 * fields are filled together the first time any property is read, because each getter calls
 * Initialize; that method then calls base.Initialize. EndInit exposes the category through
 * Instance after its base step.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;


namespace ETHotfix
{
	// ThemeConfigCategory
	[Config(Config.AttributeFlag.Server | Config.AttributeFlag.Multiple)]
	public class YummyGiftConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Set at the close of EndInit, after base.EndInit, and replaced by any later category
		/// object of this type that completes EndInit.
		/// </summary>
		public static YummyGiftConfigCategory Instance;
		public override Type ConfigType { get { return typeof(YummyGiftConfig); } }

		public override string ConfigFile { get { return "Theme/YummyGiftConfig"; } }

        public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	// ThemeConfig
	public class YummyGiftConfig : ThemeConfig
	{
		protected int m_Loops;
		public override  int Loops {
			get {
				Initialize();
				return m_Loops;
			}
			protected set {
				m_Loops = value;
			}
		}

		protected int m_No;
		public override  int No {
			get {
				Initialize();
				return m_No;
			}
			protected set {
				m_No = value;
			}
		}

		protected string m_Name;
		/// <summary>
		/// Name, Product and Icon come from QueryString, whereas every other column here goes
		/// through QueryInt.
		/// </summary>
		public override  string Name {
			get {
				Initialize();
				return m_Name;
			}
			protected set {
				m_Name = value;
			}
		}

		protected int m_Reset;
		public override  int Reset {
			get {
				Initialize();
				return m_Reset;
			}
			protected set {
				m_Reset = value;
			}
		}

		protected int m_Cond;
		public override  int Cond {
			get {
				Initialize();
				return m_Cond;
			}
			protected set {
				m_Cond = value;
			}
		}

		protected string m_Product;
		public override  string Product {
			get {
				Initialize();
				return m_Product;
			}
			protected set {
				m_Product = value;
			}
		}

		protected int m_Price;
		public override  int Price {
			get {
				Initialize();
				return m_Price;
			}
			protected set {
				m_Price = value;
			}
		}

		protected string m_Icon;
		public override  string Icon {
			get {
				Initialize();
				return m_Icon;
			}
			protected set {
				m_Icon = value;
			}
		}

		protected int m_BonusId1;
		public  int BonusId1 {
			get {
				Initialize();
				return m_BonusId1;
			}
			protected set {
				m_BonusId1 = value;
			}
		}

		protected int m_BonusNum1;
		public  int BonusNum1 {
			get {
				Initialize();
				return m_BonusNum1;
			}
			protected set {
				m_BonusNum1 = value;
			}
		}

		protected int m_BonusId2;
		public  int BonusId2 {
			get {
				Initialize();
				return m_BonusId2;
			}
			protected set {
				m_BonusId2 = value;
			}
		}

		protected int m_BonusNum2;
		public  int BonusNum2 {
			get {
				Initialize();
				return m_BonusNum2;
			}
			protected set {
				m_BonusNum2 = value;
			}
		}

		protected int m_BonusId3;
		public  int BonusId3 {
			get {
				Initialize();
				return m_BonusId3;
			}
			protected set {
				m_BonusId3 = value;
			}
		}

		protected int m_BonusNum3;
		public  int BonusNum3 {
			get {
				Initialize();
				return m_BonusNum3;
			}
			protected set {
				m_BonusNum3 = value;
			}
		}

		protected int m_BonusId4;
		public  int BonusId4 {
			get {
				Initialize();
				return m_BonusId4;
			}
			protected set {
				m_BonusId4 = value;
			}
		}

		protected int m_BonusNum4;
		public  int BonusNum4 {
			get {
				Initialize();
				return m_BonusNum4;
			}
			protected set {
				m_BonusNum4 = value;
			}
		}

		protected int m_BonusId5;
		public  int BonusId5 {
			get {
				Initialize();
				return m_BonusId5;
			}
			protected set {
				m_BonusId5 = value;
			}
		}

		protected int m_BonusNum5;
		public  int BonusNum5 {
			get {
				Initialize();
				return m_BonusNum5;
			}
			protected set {
				m_BonusNum5 = value;
			}
		}

		public YummyGiftConfig()
		{
			// Rows of this table report that they carry bonuses.
			m_HasBonus = true;
		}
		public override bool Initialize()
		{
			// With m_Initialized already set, this returns false and no column is read again.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Fields assigned through setters here store the value only; the setters do not call
			// Initialize, so filling them does not recurse.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Name = QueryString("Name");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Product = QueryString("Product");
			Price = QueryInt("Price");
			Icon = QueryString("Icon");
			// Five bonus pairs follow, written to the backing fields without the setters. For
			// example, the first read of BonusNum5 runs Initialize, which reads all eighteen
			// columns, including this pair, before returning m_BonusNum5.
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
