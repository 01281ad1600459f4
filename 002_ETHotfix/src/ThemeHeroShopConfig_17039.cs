/*
 * Registers a hero shop table variant whose rows have the same eleven columns as the plain shop
 * table. The category, carrying a Config attribute for AllServer, tells the base loader its row
 * type and resource path and stores itself in the static Instance after base EndInit. Row
 * properties load lazily: the first getter call runs Initialize, which queries every column,
 * including two int arrays for costs, and then returns the base result.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.AllServer))]
	public class ThemeHeroShopConfig_17039Category : ThemeConfigCategory
	{
		/// <summary>
		/// Holds the last category object of this type to finish EndInit; it is null before that.
		/// </summary>
		public static ThemeHeroShopConfig_17039Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof(ThemeHeroShopConfig_17039);
			}
		}

		public override string ConfigFile
		{
			get
			{
				// Resource path for this variant, resolved by the base category.
				return "Theme/ThemeHeroShopConfig_17039";
			}
		}


		/// <summary>
		/// Base EndInit runs first; only then does this object become reachable through Instance.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ThemeHeroShopConfig_17039 : ThemeConfig
	{
		protected   int         m_Loops;
		protected   int         m_No;
		protected   int         m_Group;
		protected   int         m_Cond;
		protected   int         m_UnlockType;
		protected   int         m_UnlockValue;
		/// <summary>
		/// Both cost arrays come from QueryIntArrayS, and the getters hand back the stored
		/// references rather than copies made here.
		/// </summary>
		protected   int[]       m_CostItems;
		protected   int[]       m_CostNums;
		protected   int         m_BonusId1;
		protected   int         m_BonusNum1;
		protected   int         m_Worth;
		
		/// <summary>
		/// Each getter triggers the one-time load before returning its field.
		/// </summary>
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
		
		public override int[] CostItems {
			get{Initialize(); return m_CostItems;}
			protected set => m_CostItems = value;
		}
		
		public override int[] CostNums {
			get{Initialize(); return m_CostNums;}
			protected set => m_CostNums = value;
		}
		
		/// <summary>
		/// A single bonus slot, declared as a new property instead of an override.
		/// </summary>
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
		/// Sets m_HasBonus before any data is queried.
		/// </summary>
		public ThemeHeroShopConfig_17039()
		{
			m_HasBonus = true;
			
		}

		/// <summary>
		/// When m_Initialized is true, the method returns false and does no work. Otherwise it
		/// populates the fields and returns whatever the base Initialize returns.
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
		/// Marked so the JIT neither inlines nor optimises this method. Column names passed to the
		/// query helpers match the property names one for one.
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
