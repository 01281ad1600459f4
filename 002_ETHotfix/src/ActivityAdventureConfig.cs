/*
 * Loads the adventure activity's rows and indexes them by Level, on top of the Loops and No tables
 * that ActivityConfigCategory builds. Each ActivityAdventureConfig reads its columns lazily. Every
 * property getter calls Initialize, which on the first call copies the row's values into the
 * backing fields through QueryInt and QueryString and then runs the base Initialize. After
 * EndInit, the loaded category is reachable through Instance, and GetLevelConfigs hands back the
 * rows of one level.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config((int)(CategoryType.Config))]
	public class ActivityAdventureConfigCategory: ActivityConfigCategory
	{
		/// <summary>
		/// Maps each Level to the configs with that level and is filled in OnInitialized; each list
		/// keeps the order in which dict is enumerated.
		/// </summary>
		Dictionary<int, List<ActivityAdventureConfig>> m_Configs;
		
		/// <summary>
		/// Holds the highest Level seen while indexing; it starts at 0, so if every level were
		/// negative MaxLevel would stay 0.
		/// </summary>
		int m_MaxLevel;
		public int MaxLevel { get { return this.m_MaxLevel; } }

		/// <summary>
		/// Set only in EndInit, so it is null until this category has finished loading.
		/// </summary>
		public static ActivityAdventureConfigCategory Instance;

		protected override void OnInitialized()
		{
			// Runs first so the base Loops, No and Id tables exist before the level index is
			// built.
			base.OnInitialized();

			m_Configs = new Dictionary<int, List<ActivityAdventureConfig>>();
			foreach (var pair in dict)
			{
				// The as-cast yields null for any entry that is not an ActivityAdventureConfig,
				// and reading Level on the next line would then throw, so every row in this
				// category must be of this type.
				var config = pair.Value as ActivityAdventureConfig;
				if (config.Level > m_MaxLevel) m_MaxLevel = config.Level;

				// A list is created on the first config of each level; rows with levels 1, 1 and 2
				// give two lists, of sizes 2 and 1.
				if (!m_Configs.TryGetValue(config.Level, out var list))
				{
					list = new List<ActivityAdventureConfig>();
					m_Configs.Add(config.Level, list);
				}
				list.Add(config);
			}
		}

		public List<ActivityAdventureConfig> GetLevelConfigs(int level)
		{
			// Returns the stored list itself, not a copy, so a caller that changes it changes the
			// index; an unknown level gives null rather than an empty list.
			if (m_Configs.TryGetValue(level, out List<ActivityAdventureConfig> list)) return list;

			return null;
		}

		public override Type ConfigType { get { return typeof(ActivityAdventureConfig); } }
		public override string ConfigFile { get { return "Activity/ActivityAdventureConfig"; } }

		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}

	}

	public class ActivityAdventureConfig: ActivityConfig
	{
		/// <summary>
		/// Unlocking depends only on role.Charge.Level reaching this row's Level; UnlockTime,
		/// UnlockType and the now argument are ignored. With Level 3, a Charge.Level of 2 is locked
		/// and 3 is open.
		/// </summary>
		public override bool IsUnlock(Role role, long now = -1)
		{
			return role.Charge.Level >= this.Level;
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

		protected int m_BonusId5;
		public int BonusId5 { get { this.Initialize(); return this.m_BonusId5; } protected set { this.m_BonusId5 = value; } }

		protected int m_BonusNum5;
		public int BonusNum5 { get { this.Initialize(); return this.m_BonusNum5; } protected set { this.m_BonusNum5 = value; } }

		protected int m_BonusId6;
		public int BonusId6 { get { this.Initialize(); return this.m_BonusId6; } protected set { this.m_BonusId6 = value; } }

		protected int m_BonusNum6;
		public int BonusNum6 { get { this.Initialize(); return this.m_BonusNum6; } protected set { this.m_BonusNum6 = value; } }

		public ActivityAdventureConfig()
		{
			// Marks the row as carrying bonuses, which lets ActivityConfig.BuildBonus go on to
			// split off the VIP bonus list.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Repeat calls return false at once; the first call fills the fields and returns
			// whatever the base Initialize returns.
			if (m_Initialized) { return false; }
			this.InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization stop the JIT from inlining or optimizing this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// No, Cond, Product and Price go through their protected setters, which only store the
			// value, so no getter re-enters Initialize while the columns are read.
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
			this.m_BonusId5 = this.QueryInt("BonusId5");
			this.m_BonusNum5 = this.QueryInt("BonusNum5");
			this.m_BonusId6 = this.QueryInt("BonusId6");
			this.m_BonusNum6 = this.QueryInt("BonusNum6");
		}
	}

}
