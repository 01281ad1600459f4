/*
 * Pairs a config category for a hero grade table with its row type. The category carries a Config
 * attribute for the AllServer app type and tells the base category which row class to build and
 * which resource path to read. It publishes itself through a static Instance once EndInit has run.
 * Each row exposes Loops, No, Cond, Cond2, Product and five bonus id and count pairs. The first
 * read of any of these properties calls Initialize, which pulls every column through the base
 * query helpers.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.AllServer))]
	public class ThemeHeroGradeConfig_17040Category : ThemeConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs. If more than one category object reaches EndInit, each later
		/// one overwrites the reference left by the one before it.
		/// </summary>
		public static ThemeHeroGradeConfig_17040Category Instance;

		/// <summary>
		/// The returned type names the row class below, which the base category uses to decide what
		/// kind of row object it builds.
		/// </summary>
		public override Type ConfigType
		{
			get
			{
				return typeof(ThemeHeroGradeConfig_17040);
			}
		}

		/// <summary>
		/// Resource path handed to the base category; the path is resolved by ThemeConfigCategory,
		/// not here.
		/// </summary>
		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeHeroGradeConfig_17040";
			}
		}


		/// <summary>
		/// Base EndInit runs first, so Instance is published only after the base class has finished
		/// its own end-of-load step.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ThemeHeroGradeConfig_17040 : ThemeConfig
	{
		/// <summary>
		/// Each field backs exactly one property below and is written only during the lazy load.
		/// </summary>
		protected   int         m_Loops;
		protected   int         m_No;
		protected   int         m_Cond;
		protected   int         m_Cond2;
		protected   string      m_Product;
		protected   int         m_BonusId1;
		protected   int         m_BonusNum1;
		protected   int         m_BonusId2;
		protected   int         m_BonusNum2;
		protected   int         m_BonusId3;
		protected   int         m_BonusNum3;
		protected   int         m_BonusId4;
		protected   int         m_BonusNum4;
		protected   int         m_BonusId5;
		protected   int         m_BonusNum5;
		
		/// <summary>
		/// Every getter runs Initialize first. After the first successful load, it simply returns
		/// the stored value.
		/// </summary>
		public override int Loops {
			get{Initialize(); return m_Loops;}
			protected set => m_Loops = value;
		}
		
		public override int No {
			get{Initialize(); return m_No;}
			protected set => m_No = value;
		}
		
		public override int Cond {
			get{Initialize(); return m_Cond;}
			protected set => m_Cond = value;
		}
		
		public override int Cond2 {
			get{Initialize(); return m_Cond2;}
			protected set => m_Cond2 = value;
		}
		
		public override string Product {
			get{Initialize(); return m_Product;}
			protected set => m_Product = value;
		}
		
		/// <summary>
		/// Bonus properties are new members rather than overrides, so callers holding a ThemeConfig
		/// reference must cast to this type to reach them.
		/// </summary>
		public int BonusId1 {
			get{Initialize(); return m_BonusId1;}
			protected set => m_BonusId1 = value;
		}
		
		public int BonusNum1 {
			get{Initialize(); return m_BonusNum1;}
			protected set => m_BonusNum1 = value;
		}
		
		public int BonusId2 {
			get{Initialize(); return m_BonusId2;}
			protected set => m_BonusId2 = value;
		}
		
		public int BonusNum2 {
			get{Initialize(); return m_BonusNum2;}
			protected set => m_BonusNum2 = value;
		}
		
		public int BonusId3 {
			get{Initialize(); return m_BonusId3;}
			protected set => m_BonusId3 = value;
		}
		
		public int BonusNum3 {
			get{Initialize(); return m_BonusNum3;}
			protected set => m_BonusNum3 = value;
		}
		
		public int BonusId4 {
			get{Initialize(); return m_BonusId4;}
			protected set => m_BonusId4 = value;
		}
		
		public int BonusNum4 {
			get{Initialize(); return m_BonusNum4;}
			protected set => m_BonusNum4 = value;
		}
		
		public int BonusId5 {
			get{Initialize(); return m_BonusId5;}
			protected set => m_BonusId5 = value;
		}
		
		public int BonusNum5 {
			get{Initialize(); return m_BonusNum5;}
			protected set => m_BonusNum5 = value;
		}
		

		/// <summary>
		/// Sets the base-class bonus flag to true before any column has been read.
		/// </summary>
		public ThemeHeroGradeConfig_17040()
		{
			m_HasBonus = true;
			
		}

		/// <summary>
		/// Guarded by m_Initialized: a repeat call returns false and leaves the fields unchanged. A
		/// first call loads the columns and then defers to the base Initialize for its return
		/// value.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized){
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		/// <summary>
		/// The bonus pairs are written to their fields directly, and the other values go through
		/// setters. No getter is read here, which keeps Initialize from being re-entered partway
		/// through the load.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields(){
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			Cond2 = QueryInt("Cond2");
			Product = QueryString("Product");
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
