/*
 * Connects the "Theme/ThemeVipLoginConfig_6020" table to the ThemeVipLoginConfig_6020 row type,
 * and the category sets itself as the static Instance after base EndInit. Every row getter calls
 * Initialize first, so values such as Worth or BonusNum3 are read from the columns only when code
 * first asks for one of them. The constructor marks the row as having bonus data.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(ETModel.ConfigType.Bundle)]
	public class ThemeVipLoginConfig_6020Category : ThemeConfigCategory
	{
		/// <summary>
		/// One static slot shared by all code. It holds whichever category object last completed
		/// EndInit, and is null before that.
		/// </summary>
		public static ThemeVipLoginConfig_6020Category Instance;
		
		public override Type ConfigType { get { return typeof(ThemeVipLoginConfig_6020); } }
		public override string ConfigFile { get {return "Theme/ThemeVipLoginConfig_6020" ;} }
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	
	// Auto generated.
	public class ThemeVipLoginConfig_6020: ThemeConfig 
	{
		public ThemeVipLoginConfig_6020()
		{
			this.m_HasBonus = true;
		}
		/// <summary>
		/// Fills the fields and then defers to the base. With m_Initialized already true, it skips
		/// both and returns false.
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
			// Loops, No, Cond and Worth are assigned through their protected setters, which write
			// straight to the backing fields without calling Initialize.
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
