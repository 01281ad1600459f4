/*
 * Loads the grow-gift activity rows and relies wholly on ActivityConfigCategory for indexing by
 * Loops and No; the category adds only the Instance hook. Each ActivityGiftGrowConfig reads its
 * columns lazily: any property getter calls Initialize. On the first call, Initialize copies No,
 * Level, Cond, Product, Price and the bonus columns into backing fields and then runs the base
 * Initialize. Unlocking is decided by the role's own Level.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config((int)(CategoryType.Config))]
	public class ActivityGiftGrowConfigCategory: ActivityConfigCategory
	{

		/// <summary>
		/// Assigned in EndInit after the base finishes, so it stays null while loading.
		/// </summary>
		public static ActivityGiftGrowConfigCategory Instance;

		protected override void OnInitialized()
		{
			// Adds nothing to the base indexing; the override only forwards to it.
			base.OnInitialized();
		}


		public override Type ConfigType { get { return typeof(ActivityGiftGrowConfig); } }
		public override string ConfigFile { get { return "Activity/ActivityGiftGrowConfig"; } }

		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}

	}

	public class ActivityGiftGrowConfig : ActivityConfig
	{
		public override bool IsUnlock(Role role, long now = -1)
		{
			// Compares role.Level, not role.Charge.Level, against the row's Level, and ignores now
			// and the base unlock columns; Level 10 opens for a role at level 10 or higher.
			return (role.Level >= Level);
		}

		protected int m_No;
		public override int No { get { this.Initialize(); return this.m_No; } protected set { this.m_No = value; } }

		protected int m_Level;
		public int Level { get { this.Initialize(); return this.m_Level; } protected set { this.m_Level = value; } }

		protected int m_Cond;
		public override int Cond { get { this.Initialize(); return this.m_Cond; } protected set { this.m_Cond = value; } }

		protected string m_Product;
		public override string Product { get { this.Initialize(); return this.m_Product; } protected set { this.m_Product = value; } }

		protected int m_Price;
		public override int Price { get { this.Initialize(); return this.m_Price; } protected set { this.m_Price = value; } }

		protected int m_BonusId1;
		public int BonusId1 { get { this.Initialize(); return this.m_BonusId1; } protected set { this.m_BonusId1 = value; } }

		protected int m_BonusNum1;
		public int BonusNum1 { get { this.Initialize(); return this.m_BonusNum1; } protected set { this.m_BonusNum1 = value; } }

		protected int m_BonusId2;
		public int BonusId2 { get { this.Initialize(); return this.m_BonusId2; } protected set { this.m_BonusId2 = value; } }

		protected int m_BonusNum2;
		public int BonusNum2 { get { this.Initialize(); return this.m_BonusNum2; } protected set { this.m_BonusNum2 = value; } }

		protected int m_Seed2;
		public int Seed2 { get { this.Initialize(); return this.m_Seed2; } protected set { this.m_Seed2 = value; } }

		protected int m_BonusId3;
		public int BonusId3 { get { this.Initialize(); return this.m_BonusId3; } protected set { this.m_BonusId3 = value; } }

		protected int m_BonusNum3;
		public int BonusNum3 { get { this.Initialize(); return this.m_BonusNum3; } protected set { this.m_BonusNum3 = value; } }

		protected int m_Seed3;
		public int Seed3 { get { this.Initialize(); return this.m_Seed3; } protected set { this.m_Seed3 = value; } }

		protected int m_BonusId4;
		public int BonusId4 { get { this.Initialize(); return this.m_BonusId4; } protected set { this.m_BonusId4 = value; } }

		protected int m_BonusNum4;
		public int BonusNum4 { get { this.Initialize(); return this.m_BonusNum4; } protected set { this.m_BonusNum4 = value; } }

		public ActivityGiftGrowConfig()
		{
			// Setting m_HasBonus to true lets ActivityConfig.BuildBonus split the bonuses into
			// basic and VIP.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Repeat calls return false at once, so the fields are filled only once per instance.
			if (m_Initialized) { return false; }
			this.InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The setters here only store values, so reading the columns does not call back into
			// Initialize. This type has four bonus slots, with Seed columns only for slots 2 and
			// 3.
			this.No = this.QueryInt("No");
			this.m_Level = this.QueryInt("Level");
			this.Cond = this.QueryInt("Cond");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_Seed2 = this.QueryInt("Seed2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_Seed3 = this.QueryInt("Seed3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
		}
	}

}
