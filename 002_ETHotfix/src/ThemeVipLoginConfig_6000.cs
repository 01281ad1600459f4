/*
 * Maps the "Theme/ThemeVipLoginConfig_6000" resource to ThemeVipLoginConfig_6000 rows and
 * publishes the loaded category as the static Instance. A row is filled lazily: the first read of
 * any of its ten properties calls Initialize. Initialize copies Loops, No, Cond, Worth and bonus
 * pairs 1 to 3 from the row's columns before the base Initialize runs.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(ETModel.ConfigType.Bundle)]
	public class ThemeVipLoginConfig_6000Category : ThemeConfigCategory
	{
		public static ThemeVipLoginConfig_6000Category Instance;
		
		/// <summary>
		/// The loader builds rows of this type from ConfigFile, and each row asks for its columns
		/// by the names used in InitializeGeneratedFields.
		/// </summary>
		public override Type ConfigType { get { return typeof(ThemeVipLoginConfig_6000); } }
		public override string ConfigFile { get {return "Theme/ThemeVipLoginConfig_6000" ;} }
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	
	// Auto generated.
	public class ThemeVipLoginConfig_6000: ThemeConfig 
	{
		public ThemeVipLoginConfig_6000()
		{
			this.m_HasBonus = true;
		}
		/// <summary>
		/// Guarded by m_Initialized, which is read here but written elsewhere. While it stays
		/// false, each call copies the columns again before calling the base.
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
			// Each of the ten values is taken by its column name, so renaming a column in the
			// table needs the matching string changed here.
			Loops = this.QueryInt("Loops");
			No = this.QueryInt("No");
			Cond = this.QueryInt("Cond");
			Worth = this.QueryInt("Worth");
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
		}

		protected int  m_Loops;
		public override int  Loops { get { Initialize(); return this.m_Loops; } protected set { this.m_Loops = value;} }
		protected int  m_No;
		public override int  No { get { Initialize(); return this.m_No; } protected set { this.m_No = value;} }
		protected int  m_Cond;
		public override int  Cond { get { Initialize(); return this.m_Cond; } protected set { this.m_Cond = value;} }
		protected int  m_Worth;
		public override int  Worth { get { Initialize(); return this.m_Worth; } protected set { this.m_Worth = value;} }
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
		
	}
	
}
