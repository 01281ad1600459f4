/*
 * Sets up a theme hero shop table. The category points the base loader at the row type and
 * resource file, then exposes itself as Instance after EndInit. Each shop row carries loop,
 * number, group and condition values, an unlock type and value, cost item and cost count arrays,
 * one bonus pair and a worth figure. As in the other theme rows, every getter calls Initialize,
 * which reads all eleven columns the first time and then hands off to the base Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.AllServer))]
	public class ThemeHeroShopConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Null until EndInit. It is overwritten by each category object that completes EndInit.
		/// </summary>
		public static ThemeHeroShopConfigCategory Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof(ThemeHeroShopConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeHeroShopConfig";
			}
		}


		/// <summary>
		/// Calls the base EndInit before assigning Instance, so the static reference appears only
		/// after the base step is done.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ThemeHeroShopConfig : ThemeConfig
	{
		protected   int         m_Loops;
		protected   int         m_No;
		protected   int         m_Group;
		protected   int         m_Cond;
		protected   int         m_UnlockType;
		protected   int         m_UnlockValue;
		/// <summary>
		/// CostItems and CostNums are read as two separate arrays by QueryIntArrayS. Matching their
		/// elements by index is left to the code that uses them.
		/// </summary>
		protected   int[]       m_CostItems;
		protected   int[]       m_CostNums;
		protected   int         m_BonusId1;
		protected   int         m_BonusNum1;
		protected   int         m_Worth;
		
		public override int Loops {
			get{Initialize(); return m_Loops;}
			protected set => m_Loops = value;
		}
		
		public override int No {
			get{Initialize(); return m_No;}
			protected set => m_No = value;
		}
		
		public override int Group {
			get{Initialize(); return m_Group;}
			protected set => m_Group = value;
		}
		
		public override int Cond {
			get{Initialize(); return m_Cond;}
			protected set => m_Cond = value;
		}
		
		public override int UnlockType {
			get{Initialize(); return m_UnlockType;}
			protected set => m_UnlockType = value;
		}
		
		public override int UnlockValue {
			get{Initialize(); return m_UnlockValue;}
			protected set => m_UnlockValue = value;
		}
		
		/// <summary>
		/// Returns the stored array reference, so a caller that changes elements alters the row for
		/// later reads too.
		/// </summary>
		public override int[] CostItems {
			get{Initialize(); return m_CostItems;}
			protected set => m_CostItems = value;
		}
		
		public override int[] CostNums {
			get{Initialize(); return m_CostNums;}
			protected set => m_CostNums = value;
		}
		
		public int BonusId1 {
			get{Initialize(); return m_BonusId1;}
			protected set => m_BonusId1 = value;
		}
		
		public int BonusNum1 {
			get{Initialize(); return m_BonusNum1;}
			protected set => m_BonusNum1 = value;
		}
		
		public override int Worth {
			get{Initialize(); return m_Worth;}
			protected set => m_Worth = value;
		}
		

		/// <summary>
		/// Shop rows flag bonus content through the base-class field.
		/// </summary>
		public ThemeHeroShopConfig()
		{
			m_HasBonus = true;
			
		}

		public override bool Initialize()
		{
			if(m_Initialized){
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		/// <summary>
		/// Nine overridden properties are set through their setters, while the bonus pair goes
		/// straight to its fields. Neither path calls a getter, so Initialize is not re-entered
		/// during the load.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields(){
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Group = QueryInt("Group");
			Cond = QueryInt("Cond");
			UnlockType = QueryInt("UnlockType");
			UnlockValue = QueryInt("UnlockValue");
			CostItems = QueryIntArrayS("CostItems");
			CostNums = QueryIntArrayS("CostNums");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			Worth = QueryInt("Worth");

		}
	}
}
