/*
 * Defines the mystical shop table read from Shop/MysticalShopConfig. Its PlayShopConfigCategory
 * exposes itself as Instance after EndInit, and its rows derive from PlayShopConfig. Each row
 * carries group and weight, lock type and value, sale limit and count, quality, cost item and
 * count, one bonus entry typed by ItemType, a seed, an icon id, a description, and a flag with a
 * Fix64 value. Every getter calls Initialize, which copies all columns on first access and then
 * calls the base Initialize.
 */
using System;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(CollectType.None)]
	public class MysticalShopConfigCategory : PlayShopConfigCategory
	{
		/// <summary>
		/// Null until EndInit has finished for this category.
		/// </summary>
		public static MysticalShopConfigCategory Instance;

		public override Type ConfigType => typeof(MysticalShopConfig);

		public override string ConfigFile => @"Shop/MysticalShopConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class MysticalShopConfig: PlayShopConfig
	{
		protected int m_Group;
		protected int m_Weight;
		protected int m_MLockType;
		protected int m_MLockValue;
		protected int m_Limit;
		protected int m_SaleCount;
		protected int m_Quality;
		protected int m_CostItem;
		protected int m_CostCount;
		/// <summary>
		/// BonusType1 is read as an ETModel.ItemType enum rather than an int.
		/// </summary>
		protected ETModel.ItemType m_BonusType1;
		protected int m_BonusNum1;
		protected int m_BonusId1;
		protected int m_Seed1;
		/// <summary>
		/// Unlike in the theme tables, Icon here is an int, not a string.
		/// </summary>
		protected int m_Icon;
		protected string m_Desc;
		protected int m_FlagType;
		protected Fix64 m_FlagValue;
		
		/// <summary>
		/// Group and Weight are new members on this type, while Limit through CostCount override
		/// PlayShopConfig ones.
		/// </summary>
		public int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
		public int Weight { get { Initialize(); return m_Weight; } protected set { m_Weight = value; } }
		public int MLockType { get { Initialize(); return m_MLockType; } protected set { m_MLockType = value; } }
		public int MLockValue { get { Initialize(); return m_MLockValue; } protected set { m_MLockValue = value; } }
		public override int Limit { get { Initialize(); return m_Limit; } protected set { m_Limit = value; } }
		public override int SaleCount { get { Initialize(); return m_SaleCount; } protected set { m_SaleCount = value; } }
		public override int Quality { get { Initialize(); return m_Quality; } protected set { m_Quality = value; } }
		public override int CostItem { get { Initialize(); return m_CostItem; } protected set { m_CostItem = value; } }
		public override int CostCount { get { Initialize(); return m_CostCount; } protected set { m_CostCount = value; } }
		public ETModel.ItemType BonusType1 { get { Initialize(); return m_BonusType1; } protected set { m_BonusType1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int Seed1 { get { Initialize(); return m_Seed1; } protected set { m_Seed1 = value; } }
		public int Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
		public string Desc { get { Initialize(); return m_Desc; } protected set { m_Desc = value; } }
		public int FlagType { get { Initialize(); return m_FlagType; } protected set { m_FlagType = value; } }
		public Fix64 FlagValue { get { Initialize(); return m_FlagValue; } protected set { m_FlagValue = value; } }
		
		/// <summary>
		/// Construction only sets the inherited flag; columns wait for the first read.
		/// </summary>
		public MysticalShopConfig() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Rows already initialized skip the loader and return false.
			if (m_Initialized)
			{
				return false;
			}
			
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Non-override members go straight into fields; the five override values use their
			// setters, which only assign.
			m_Group = this.QueryInt("Group");
			m_Weight = this.QueryInt("Weight");
			m_MLockType = this.QueryInt("MLockType");
			m_MLockValue = this.QueryInt("MLockValue");
			this.Limit = this.QueryInt("Limit");
			this.SaleCount = this.QueryInt("SaleCount");
			this.Quality = this.QueryInt("Quality");
			this.CostItem = this.QueryInt("CostItem");
			this.CostCount = this.QueryInt("CostCount");
			m_BonusType1 = this.QueryEnum<ETModel.ItemType>("BonusType1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId1 = this.QueryInt("BonusId1");
			m_Seed1 = this.QueryInt("Seed1");
			m_Icon = this.QueryInt("Icon");
			m_Desc = this.QueryString("Desc");
			m_FlagType = this.QueryInt("FlagType");
			// FlagValue comes from QueryFix64 and is stored as Fix64.
			m_FlagValue = this.QueryFix64("FlagValue");
		}
			
		
	}
}
