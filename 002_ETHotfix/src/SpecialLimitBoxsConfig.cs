/*
 * Indexes limit-box rows by ItemId and decides whether a player may be given the bonus of an item.
 * OnInitialized runs after the base load and builds a map from ItemId to all rows for that id.
 * GetConfig and ContainsItem read that map. Both CheckGive overloads apply the same level test:
 * one test over every row of an item, the other for a single row. EndInit publishes the category
 * through the static Instance.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(AppType.Client | AppType.Server | AppType.ToolsOnline)]
	public class SpecialLimitBoxsConfigCategory: ACategory<SpecialLimitBoxsConfig>
	{
		/// <summary>
		/// Maps ItemId to every row with that id, in the order the base dict yields them. Duplicate
		/// ItemIds are kept together in one list.
		/// </summary>
		private Dictionary<int, List<SpecialLimitBoxsConfig>> m_Items;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            this.m_Items = new Dictionary<int, List<SpecialLimitBoxsConfig>>();
            foreach (SpecialLimitBoxsConfig config in this.dict.Values)
            {
                // The first row for an ItemId creates its list, and later rows append to it.
                if (!this.m_Items.ContainsKey(config.ItemId))
                    this.m_Items.Add(config.ItemId, new List<SpecialLimitBoxsConfig>());
                this.m_Items[config.ItemId].Add(config);
            }
        }

        /// <summary>
        /// The classId argument is looked up against ItemId keys.
        /// </summary>
        public bool ContainsItem(int classId)
        {
            return this.m_Items.ContainsKey(classId);
        }

        /// <summary>
        /// Never returns null. A missing id gives a fresh empty list. A found id returns the
        /// indexed list itself, so changes made by a caller would alter the index.
        /// </summary>
        public List<SpecialLimitBoxsConfig> GetConfig(int classId)
        {
            List<SpecialLimitBoxsConfig> temp;
            if (m_Items.TryGetValue(classId, out temp))
                return temp;
            return new List<SpecialLimitBoxsConfig>();
        }

        public bool CheckGive(ETModel.Player player, ETModel.ItemEns itemEns)
        {
            var configs = this.GetConfig(itemEns.ClassId);
            // GetConfig never returns null, so in practice this returns false only for an item
            // with no rows.
            if (configs == null || configs.Count <= 0) return false;

            // The item's recorded limit-box level is the baseline that a row's LimitValue must
            // exceed.
            var level = itemEns.GetLevelLimitBox();
            foreach (var config in configs)
            {
                var type = config.LimitType;
                // Only rows with LimitType 0 are tested, and the first matching row returns true.
                // Example: with item level 30 and LimitValue 40, a player at level 45 passes, a
                // player at 35 fails, and a row with LimitValue 30 fails because it is not above
                // 30.
                if (type == 0 && config.LimitValue > level && player.Level >= config.LimitValue)//等级
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the same LimitType 0 level test to one given row, without looking rows up by
        /// ClassId.
        /// </summary>
        public bool CheckGive(ETModel.Player player, ETModel.ItemEns itemEns, SpecialLimitBoxsConfig config)
        {
            var level = itemEns.GetLevelLimitBox();
            var type = config.LimitType;
            if (type == 0 && config.LimitValue > level && player.Level >= config.LimitValue)//等级
            {
                return true;
            }
            return false;
        }

        public override Type ConfigType => typeof(SpecialLimitBoxsConfig);
		public override string ConfigFile => "SpecialLimitBoxsConfig";

        public static SpecialLimitBoxsConfigCategory Instance;

		/// <summary>
		/// Instance is assigned only after base.EndInit finishes, so it is null before loading
		/// completes.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	
	/// <summary>
	/// One limit-box row: the item it applies to, the limit type and value, and a single bonus
	/// entry.
	/// </summary>
	public class SpecialLimitBoxsConfig: IConfig
	{
		protected int m_ItemId;

		public int ItemId
		{
			get
			{
				Initialize();
				return m_ItemId;
			}
			protected set
			{
				m_ItemId = value;
			}
		}

		protected int m_LimitType;

		public int LimitType
		{
			get
			{
				Initialize();
				return m_LimitType;
			}
			protected set
			{
				m_LimitType = value;
			}
		}

		protected int m_LimitValue;

		public int LimitValue
		{
			get
			{
				Initialize();
				return m_LimitValue;
			}
			protected set
			{
				m_LimitValue = value;
			}
		}

		protected ItemType m_BonusType1;

		public ItemType BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}
			protected set
			{
				m_BonusType1 = value;
			}
		}

		protected int m_BonusId1;

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}

		protected int m_BonusNum1;

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}

		/// <summary>
		/// Setting m_HasBonus to true marks these rows as carrying the BonusType1, BonusId1 and
		/// BonusNum1 columns.
		/// </summary>
		public SpecialLimitBoxsConfig ()
		{
			 m_HasBonus = true;
		}

		/// <summary>
		/// Loads the columns on the first call and returns false on later calls.
		/// </summary>
		public override bool Initialize ()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields ();
			return base.Initialize ();
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields ()
		{
			m_ItemId = QueryInt ("ItemId");
			m_LimitType = QueryInt ("LimitType");
			m_LimitValue = QueryInt ("LimitValue");
			m_BonusType1 = QueryEnum<ItemType> ("BonusType1");
			m_BonusId1 = QueryInt ("BonusId1");
			m_BonusNum1 = QueryInt ("BonusNum1");
		}
	}
}
