/*
 * Pairs a config category with its record type for the shop table loaded from
 * Theme/ThemeShopConfig_1011. The category gives its base the record type and the file path, and
 * after base.EndInit it publishes itself through the static Instance. Records hold ten values,
 * including two cost arrays and one bonus pair. Any getter triggers Initialize, which queries
 * every field by key on the first pass and then calls the base Initialize.
 */
using MongoDB.Bson.Serialization.Attributes;
using System.Numerics;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class ThemeShopConfig_1011Category : ThemeConfigCategory
	{
		public static ThemeShopConfig_1011Category Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(ThemeShopConfig_1011);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeShopConfig_1011";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Set after base.EndInit so that code reading Instance never sees this category before
			// its base setup has returned. Until then Instance is null.
			Instance = this;
		}
	}

	public class ThemeShopConfig_1011 : ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected int m_Group;
		protected int m_Reset;
		protected int m_Cond;
		protected string m_Icon;
		protected int[] m_CostItems;
		protected int[] m_CostNums;
		protected int m_BonusId1;
		protected int m_BonusNum1;

		public override int Loops{get{Initialize();return m_Loops;}
		protected set{m_Loops=value;}}
		public override int No{get{Initialize();return m_No;}
		protected set{m_No=value;}}
		public override int Group{get{Initialize();return m_Group;}
		protected set{m_Group=value;}}
		public override int Reset{get{Initialize();return m_Reset;}
		protected set{m_Reset=value;}}
		public override int Cond{get{Initialize();return m_Cond;}
		protected set{m_Cond=value;}}
		public override string Icon{get{Initialize();return m_Icon;}
		protected set{m_Icon=value;}}
		public override int[] CostItems{get{Initialize();return m_CostItems;}
		protected set{m_CostItems=value;}}
		public override int[] CostNums{get{Initialize();return m_CostNums;}
		protected set{m_CostNums=value;}}
		public int BonusId1{get{Initialize();return m_BonusId1;}
		protected set{m_BonusId1=value;}}
		public int BonusNum1{get{Initialize();return m_BonusNum1;}
		protected set{m_BonusNum1=value;}}

		public ThemeShopConfig_1011()
		{
			   m_HasBonus=true;
		}
		public override bool Initialize()
		{
			if (m_Initialized){return false;}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Loops through CostNums are written through the protected setters, which only store,
			// while the bonus pair is written straight to its fields. Both forms leave the same
			// values in the backing fields.
			Loops=QueryInt("Loops");
			No=QueryInt("No");
			Group=QueryInt("Group");
			Reset=QueryInt("Reset");
			Cond=QueryInt("Cond");
			Icon=QueryString("Icon");
			CostItems=QueryIntArrayS("CostItems");
			CostNums=QueryIntArrayS("CostNums");
			m_BonusId1=QueryInt("BonusId1");
			m_BonusNum1=QueryInt("BonusNum1");
		}
	}
}
