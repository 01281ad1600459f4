/*
 * Loads the fishing level table and indexes it by Level for direct lookup. Each row lazily reads
 * its columns on first property access. The columns are the experience, bait count, rod level,
 * daily purchase limit and diamond cost for that level, plus two attribute name and value pairs.
 * The category is exposed through Instance once EndInit has run.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(((int) (ConfigSystemId.CompleteGame2)))]
	public class FishLevelConfigCategory : ACategory<FishLevelConfig>
	{
		private Dictionary<int, FishLevelConfig> m_Configs;
		public static FishLevelConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			// Indexing by Level rather than by row id means a later row with the same Level
			// replaces an earlier one.
			m_Configs = new Dictionary<int, FishLevelConfig>();
			dict.Foreach((k, v) =>
			{
				var cfg = v;
				m_Configs[cfg.Level] = cfg;
			});
		}

		/// <summary>
		/// Returns null for a level with no row, so callers must check the result before reading
		/// from it.
		/// </summary>
		public FishLevelConfig GetConfig(int level)
		{
			if(m_Configs.TryGetValue(level, out var config))
			{
				return config;
			}
			return null;
		}

		public override Type ConfigType
		{
			get { return typeof (FishLevelConfig); }
		}

		public override string ConfigFile
		{
			get { return @"Fish/FishLevelConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class FishLevelConfig : MultiAttrConfigBase
	{
		#region Field
		protected int m_Level;
		protected int m_Exp;
		protected int m_BaitCount;
		protected int m_RodLevel;
		protected int m_DailyBuy;
		protected int m_CostDiamond;
		protected string m_Attr1;
		protected Fix64 m_AttrValue1;
		protected string m_Attr2;
		protected Fix64 m_AttrValue2;

		public int Level
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set { m_Level = value; }
		}

		public int Exp
		{
			get
			{
				Initialize();
				return m_Exp;
			}
			protected set { m_Exp = value; }
		}

		public int BaitCount
		{
			get
			{
				Initialize();
				return m_BaitCount;
			}
			protected set { m_BaitCount = value; }
		}

		public int RodLevel
		{
			get
			{
				Initialize();
				return m_RodLevel;
			}
			protected set { m_RodLevel = value; }
		}

		public int DailyBuy
		{
			get
			{
				Initialize();
				return m_DailyBuy;
			}
			protected set { m_DailyBuy = value; }
		}

		public int CostDiamond
		{
			get
			{
				Initialize();
				return m_CostDiamond;
			}
			protected set { m_CostDiamond = value; }
		}

		public string Attr1
		{
			get
			{
				Initialize();
				return m_Attr1;
			}
			protected set { m_Attr1 = value; }
		}

		public Fix64 AttrValue1
		{
			get
			{
				Initialize();
				return m_AttrValue1;
			}
			protected set { m_AttrValue1 = value; }
		}

		public string Attr2
		{
			get
			{
				Initialize();
				return m_Attr2;
			}
			protected set { m_Attr2 = value; }
		}

		public Fix64 AttrValue2
		{
			get
			{
				Initialize();
				return m_AttrValue2;
			}
			protected set { m_AttrValue2 = value; }
		}
		#endregion Field

		#region Ctor
		public FishLevelConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Returns false at once when already initialized; otherwise every column is read in one
		/// pass before base.Initialize runs, so the first getter call loads all of them.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized) return false;
			
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImplAttribute(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			m_Level = QueryInt("Level");
			m_Exp = QueryInt("Exp");
			m_BaitCount = QueryInt("BaitCount");
			m_RodLevel = QueryInt("RodLevel");
			m_DailyBuy = QueryInt("DailyBuy");
			m_CostDiamond = QueryInt("CostDiamond");
			m_Attr1 = QueryString("Attr1");
			m_AttrValue1 = QueryFix64("AttrValue1");
			m_Attr2 = QueryString("Attr2");
			m_AttrValue2 = QueryFix64("AttrValue2");
		}
		#endregion
	}
}
