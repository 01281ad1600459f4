/*
 * Describes the VIP pass table loaded from "Theme/ThemeVipPassConfig". The category names the row
 * type and file, and becomes the static Instance after its base EndInit. Each row carries Loops,
 * No, Cond and Price as numbers, Name, Product and Icon as text, and five bonus id/count pairs.
 * All seventeen values are copied from the row's columns the first time any getter calls
 * Initialize, and the constructor flags the row as holding bonus data.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(ETModel.ConfigType.Bundle)]
	public class ThemeVipPassConfigCategory : ThemeConfigCategory
	{
		public static ThemeVipPassConfigCategory Instance;
		
		public override Type ConfigType { get { return typeof(ThemeVipPassConfig); } }
		public override string ConfigFile { get {return "Theme/ThemeVipPassConfig" ;} }
		
		public override void EndInit()
		{
			base.EndInit();
			// Set only after base.EndInit returns, so readers of Instance see a category whose
			// base setup has already run.
			Instance = this;
		}
	}
	
	// Auto generated.
	public class ThemeVipPassConfig: ThemeConfig 
	{
		public ThemeVipPassConfig()
		{
			this.m_HasBonus = true;
		}
		/// <summary>
		/// Returns false with no work once m_Initialized is true. Otherwise it loads the columns,
		/// then returns what base.Initialize returns.
		/// </summary>
		public override bool Initialize() 
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = this.QueryInt("Loops");
			No = this.QueryInt("No");
			// Name, Product and Icon are read with QueryString and the rest with QueryInt. Each
			// value is looked up by the column name given here, and the setters used do not call a
			// getter, so Initialize is not re-entered.
			Name = this.QueryString("Name");
			Cond = this.QueryInt("Cond");
			Product = this.QueryString("Product");
			Price = this.QueryInt("Price");
			Icon = this.QueryString("Icon");
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
			// This table has five bonus pairs where the login and train tables have three. Slots 4
			// and 5 are written straight to their fields, like the first three.
			m_BonusId4 = this.QueryInt("BonusId4");
			m_BonusNum4 = this.QueryInt("BonusNum4");
			m_BonusId5 = this.QueryInt("BonusId5");
			m_BonusNum5 = this.QueryInt("BonusNum5");
		}

		

		protected int  m_Loops;
		public override int  Loops { get { Initialize(); return this.m_Loops; } protected set { this.m_Loops = value;} }
		protected int  m_No;
		public override int  No { get { Initialize(); return this.m_No; } protected set { this.m_No = value;} }
		/// <summary>
		/// Text values are held as strings. Their getters, like the numeric ones, call Initialize
		/// before returning the backing field, so a row whose getters are never read keeps these
		/// null.
		/// </summary>
		protected string  m_Name;
		public override string  Name { get { Initialize(); return this.m_Name; } protected set { this.m_Name = value;} }
		protected int  m_Cond;
		public override int  Cond { get { Initialize(); return this.m_Cond; } protected set { this.m_Cond = value;} }
		protected string  m_Product;
		public override string  Product { get { Initialize(); return this.m_Product; } protected set { this.m_Product = value;} }
		protected int  m_Price;
		public override int  Price { get { Initialize(); return this.m_Price; } protected set { this.m_Price = value;} }
		protected string  m_Icon;
		public override string  Icon { get { Initialize(); return this.m_Icon; } protected set { this.m_Icon = value;} }
		protected int  m_BonusId1;
		public  int  BonusId1 { get { Initialize(); return this.m_BonusId1; } protected set { this.m_BonusId1 = value;} }
		protected int  m_BonusNum1;
		public  int  BonusNum1 { get { Initialize(); return this.m_BonusNum1; } protected set { this.m_BonusNum1 = value;} }
		protected int  m_BonusId2;
		public  int  BonusId2 { get { Initialize(); return this.m_BonusId2; } protected set { this.m_BonusId2 = value;} }
		protected int  m_BonusNum2;
		public  int  BonusNum2 { get { Initialize(); return this.m_BonusNum2; } protected set { this.m_BonusNum2 = value;} }
		protected int  m_BonusId3;
		public  int  BonusId3 { get { Initialize(); return this.m_BonusId3; } protected set { this.m_BonusId3 = value;} }
		protected int  m_BonusNum3;
		public  int  BonusNum3 { get { Initialize(); return this.m_BonusNum3; } protected set { this.m_BonusNum3 = value;} }
		protected int  m_BonusId4;
		public  int  BonusId4 { get { Initialize(); return this.m_BonusId4; } protected set { this.m_BonusId4 = value;} }
		protected int  m_BonusNum4;
		public  int  BonusNum4 { get { Initialize(); return this.m_BonusNum4; } protected set { this.m_BonusNum4 = value;} }
		protected int  m_BonusId5;
		public  int  BonusId5 { get { Initialize(); return this.m_BonusId5; } protected set { this.m_BonusId5 = value;} }
		protected int  m_BonusNum5;
		public  int  BonusNum5 { get { Initialize(); return this.m_BonusNum5; } protected set { this.m_BonusNum5 = value;} }
	}
}
