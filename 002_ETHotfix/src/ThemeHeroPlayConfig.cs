/*
 * Defines a category and row type for a theme hero play table, where each row holds No, Cond and a
 * single bonus id and count pair. The category publishes itself as Instance after EndInit. The
 * first read of any row property loads all four columns at once.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.AllServer))]
	public class ThemeHeroPlayConfigCategory : ThemeConfigCategory
	{
		public static ThemeHeroPlayConfigCategory Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof(ThemeHeroPlayConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeHeroPlayConfig";
			}
		}


		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ThemeHeroPlayConfig : ThemeConfig
	{
		protected   int         m_No;
		protected   int         m_Cond;
		protected   int         m_BonusId1;
		protected   int         m_BonusNum1;
		
		public override int No {
			get{Initialize(); return m_No;}
			protected set => m_No = value;
		}
		
		public override int Cond {
			get{Initialize(); return m_Cond;}
			protected set => m_Cond = value;
		}
		
		/// <summary>
		/// Only one bonus pair exists in this table. These two properties are not overrides, so
		/// they are reachable only through this type.
		/// </summary>
		public int BonusId1 {
			get{Initialize(); return m_BonusId1;}
			protected set => m_BonusId1 = value;
		}
		
		public int BonusNum1 {
			get{Initialize(); return m_BonusNum1;}
			protected set => m_BonusNum1 = value;
		}
		

		/// <summary>
		/// Marks play rows as carrying a bonus in the base-class flag.
		/// </summary>
		public ThemeHeroPlayConfig()
		{
			m_HasBonus = true;
			
		}

		/// <summary>
		/// Skips the load and returns false once m_Initialized is set. Otherwise it fills the four
		/// fields and returns the base result.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized){
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields(){
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");

		}
	}
}
