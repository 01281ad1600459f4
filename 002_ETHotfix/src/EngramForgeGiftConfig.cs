/*
 * Describes activity gift rows loaded from "Activity/EngramForgeGiftConfig" through a category
 * derived from ActivityConfigCategory. The row class overrides seven members of ActivityConfig
 * (No, Name, Reset, Cond, Product, Price, Icon) and adds five bonus id and count pairs. As in the
 * other tables, every getter calls Initialize first, so the first property read fills all
 * seventeen columns together. The category publishes itself via Instance after EndInit.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public partial class EngramForgeGiftConfigCategory: ActivityConfigCategory
	{
		/// <summary>
		/// Null until EndInit completes. After that it refers to the category that most recently
		/// finished EndInit.
		/// </summary>
		public static EngramForgeGiftConfigCategory Instance;

		public override System.Type ConfigType
		{
			get{ return typeof(EngramForgeGiftConfig); }
		}

		public override string ConfigFile
		{
			get{ return "Activity/EngramForgeGiftConfig";}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public partial class EngramForgeGiftConfig: ActivityConfig
	{
		public EngramForgeGiftConfig() 
		{
// True here, unlike most tables in this document. Each row carries the BonusIdN and BonusNumN
// pairs read below.
this.m_HasBonus = true;

		}

		/// <summary>
		/// If m_Initialized is false, this fills every member and then returns the ActivityConfig
		/// base result. If it is already true, it returns false and reads nothing.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();

			return base.Initialize();
		}

		



		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			 // The first seven columns are written through the public overriding properties. Their
			 // setters store straight into the m_ members without calling Initialize, so these
			 // assignments do not re-enter this method.
			 this.No = base.QueryInt("No");
			 this.Name = base.QueryString("Name");
			 this.Reset = base.QueryInt("Reset");
			 this.Cond = base.QueryInt("Cond");
			 this.Product = base.QueryString("Product");
			 this.Price = base.QueryInt("Price");
			 this.Icon = base.QueryString("Icon");
			 // Bonus pairs are numbered 1 to 5, and an id and count with the same number belong
			 // together. For example, BonusId2 pairs with BonusNum2.
			 this.m_BonusId1 = base.QueryInt("BonusId1");
			 this.m_BonusNum1 = base.QueryInt("BonusNum1");
			 this.m_BonusId2 = base.QueryInt("BonusId2");
			 this.m_BonusNum2 = base.QueryInt("BonusNum2");
			 this.m_BonusId3 = base.QueryInt("BonusId3");
			 this.m_BonusNum3 = base.QueryInt("BonusNum3");
			 this.m_BonusId4 = base.QueryInt("BonusId4");
			 this.m_BonusNum4 = base.QueryInt("BonusNum4");
			 this.m_BonusId5 = base.QueryInt("BonusId5");
			 this.m_BonusNum5 = base.QueryInt("BonusNum5");
		}



		protected int m_No { get; set; }
		/// <summary>
		/// These override ActivityConfig members, so code holding the row as an ActivityConfig
		/// still gets the lazily loaded value.
		/// </summary>
		public override int No { get { Initialize(); return this.m_No; } protected set { this.m_No = value; } }
		protected string m_Name { get; set; }
		public override string Name { get { Initialize(); return this.m_Name; } protected set { this.m_Name = value; } }
		protected int m_Reset { get; set; }
		public override int Reset { get { Initialize(); return this.m_Reset; } protected set { this.m_Reset = value; } }
		protected int m_Cond { get; set; }
		public override int Cond { get { Initialize(); return this.m_Cond; } protected set { this.m_Cond = value; } }
		protected string m_Product { get; set; }
		public override string Product { get { Initialize(); return this.m_Product; } protected set { this.m_Product = value; } }
		protected int m_Price { get; set; }
		public override int Price { get { Initialize(); return this.m_Price; } protected set { this.m_Price = value; } }
		protected string m_Icon { get; set; }
		public override string Icon { get { Initialize(); return this.m_Icon; } protected set { this.m_Icon = value; } }
		/// <summary>
		/// The bonus properties are not overrides. They can be reached only through the
		/// EngramForgeGiftConfig type.
		/// </summary>
		protected int m_BonusId1 { get; set; }
		public int BonusId1 { get { Initialize(); return this.m_BonusId1; } protected set { this.m_BonusId1 = value; } }
		protected int m_BonusNum1 { get; set; }
		public int BonusNum1 { get { Initialize(); return this.m_BonusNum1; } protected set { this.m_BonusNum1 = value; } }
		protected int m_BonusId2 { get; set; }
		public int BonusId2 { get { Initialize(); return this.m_BonusId2; } protected set { this.m_BonusId2 = value; } }
		protected int m_BonusNum2 { get; set; }
		public int BonusNum2 { get { Initialize(); return this.m_BonusNum2; } protected set { this.m_BonusNum2 = value; } }
		protected int m_BonusId3 { get; set; }
		public int BonusId3 { get { Initialize(); return this.m_BonusId3; } protected set { this.m_BonusId3 = value; } }
		protected int m_BonusNum3 { get; set; }
		public int BonusNum3 { get { Initialize(); return this.m_BonusNum3; } protected set { this.m_BonusNum3 = value; } }
		protected int m_BonusId4 { get; set; }
		public int BonusId4 { get { Initialize(); return this.m_BonusId4; } protected set { this.m_BonusId4 = value; } }
		protected int m_BonusNum4 { get; set; }
		public int BonusNum4 { get { Initialize(); return this.m_BonusNum4; } protected set { this.m_BonusNum4 = value; } }
		protected int m_BonusId5 { get; set; }
		public int BonusId5 { get { Initialize(); return this.m_BonusId5; } protected set { this.m_BonusId5 = value; } }
		protected int m_BonusNum5 { get; set; }
		public int BonusNum5 { get { Initialize(); return this.m_BonusNum5; } protected set { this.m_BonusNum5 = value; } }
	}
}
