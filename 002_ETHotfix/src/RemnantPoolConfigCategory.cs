/*
 * Chooses which remnant pool applies at a given time. OnInitialized gathers every row with a
 * positive ServerDay into one RemnantGroupConfig, whose interval and unit come from the first such
 * row, and keeps the id 1 row as DefaultPool. GetPoolConfig derives an open time from the caller's
 * server day and the current timestamp. Before that time it returns the default pool; after it,
 * the group maps a period step onto its rows in rotation. GetCollectionInPool reports the step of
 * the first grouped pool that shows a given collection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class RemnantPoolConfigCategory : ACategory<RemnantPoolConfig>
	{
		/// <summary>
		/// Every qualifying row overwrites this, so it ends up holding the ServerDay of the last
		/// one visited.
		/// </summary>
		public int LimitServerDay = 0;

		public RemnantGroupConfig Group
		{
			get;
			private set;
		}

		public static RemnantPoolConfigCategory Instance;
		public RemnantPoolConfig DefaultPool;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			dict.Foreach((key, value) =>
			{
				if (value.ServerDay > 0)
				{
					LimitServerDay = value.ServerDay;

					// Only the first qualifying row supplies interval, limit day and unit; later
					// rows just join the list. If no row has a positive ServerDay, Group stays
					// null.
					if (Group == null)
					{
						Group = RemnantGroupConfig.Create(value);
					}
					Group.AddConfig(value);
				}
			});
			// Fetched by the DefaultPool id constant, 1.
			DefaultPool = Get(RemnantPoolConfig.DefaultPool);
		}

		/// <summary>
		/// 根据注册时间和当前时间计算遗迹卡池
		/// </summary>
		/// <param name="serverDay">注册时。若此方法想要取当前配置，可computer = GameTools.FullDays(DateTools.Timestamp, User.ServerDayZeroTimestamp）得到</param>
		/// <param name="time">当前时间戳</param>
		public RemnantPoolConfig GetPoolConfig(int serverDay, int time)
		{
			var openTime = GetOpenTime(serverDay, time);
			//在开启时间之前，返回初始化配置
			if (time < openTime)
			{
				return DefaultPool;
			}
			// The step is computed from openTime as the reference, not from time.
			return Group.GetConfig(openTime);
		}
		public int GetOpenTime(int serverDay, int time)
		{
			// Example: serverDay 3 and LimitServerDay 7 first back off 3×86400 seconds and take
			// that instant's day start, then add 7×86400. The pool therefore opens four days after
			// the start of the current day.
			var timestamp = DateMgr.Game.GetDayStartTime(time - serverDay * 86400);
			return timestamp + LimitServerDay * 86400;
		}

		public int GetStep(int serverDay, int time)
		{
			var openTime = GetOpenTime(serverDay, time);
			return Group.GetStep(openTime);
		}

		public int GetCollectionInPool(int collection)
		{
			// Scans rows in the order they were added. A collection shown by several pools reports
			// the first one's Step.
			foreach (RemnantPoolConfig cfg in Group.Configs)
			{
				if (cfg.HasCollection(collection))
				{
					return cfg.Step;
				}
			}

			// int.MaxValue marks a collection found in no grouped pool, so it compares later than
			// any real step.
			return int.MaxValue;
		}

		public override Type ConfigType => typeof(RemnantPoolConfig);
		public override string ConfigFile => "Collection/RemnantPoolConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class RemnantPoolConfig : IConfig
	{
		/// <summary>
		/// Id of the row returned before the open time.
		/// </summary>
		public const int DefaultPool = 1;

		protected string m_Name;
		public string Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set => m_Name = value;
		}

		protected int m_Slogan;
		public int Slogan
		{
			get
			{
				Initialize();
				return m_Slogan;
			}
			protected set => m_Slogan = value;
		}

		protected string m_SloganName;
		public string SloganName
		{
			get
			{
				Initialize();
				return m_SloganName;
			}
			protected set => m_SloganName = value;
		}

		protected int m_Group;
		public int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set => m_Group = value;
		}

		protected int m_Step;
		public int Step
		{
			get
			{
				Initialize();
				return m_Step;
			}
			protected set => m_Step = value;
		}

		protected int m_ServerDay;
		public int ServerDay
		{
			get
			{
				Initialize();
				return m_ServerDay;
			}
			protected set => m_ServerDay = value;
		}

		protected int m_Interval;
		public int Interval
		{
			get
			{
				Initialize();
				return m_Interval;
			}
			protected set => m_Interval = value;
		}

		protected TimeUnitType m_IntervalUnit;
		public TimeUnitType IntervalUnit
		{
			get
			{
				Initialize();
				return m_IntervalUnit;
			}
			protected set => m_IntervalUnit = value;
		}

		protected int m_Item;
		public int Item
		{
			get
			{
				Initialize();
				return m_Item;
			}
			protected set => m_Item = value;
		}

		protected int[] m_ShowBonus;
		public int[] ShowBonus
		{
			get
			{
				Initialize();
				return m_ShowBonus;
			}
			protected set => m_ShowBonus = value;
		}

		public List<BonusInfo> ShowBonusInfos;

		public List<BonusInfo> GetShowBonus()
		{
			// Built once from ShowBonus and cached in the public field, so later reads return the
			// same list instance.
			if (ShowBonusInfos == null)
			{
				ShowBonusInfos = new List<BonusInfo>();
				foreach (var id in ShowBonus)
				{
					ShowBonusInfos.Add(BonusInfo.Build(id, 1, 0));
				}
			}
			return ShowBonusInfos;
		}

		public bool HasCollection(int item)
		{
			// A missing ShowBonus array counts as no match.
			if (ShowBonus == null)
				return false;

			foreach (int showBonu in ShowBonus)
			{
				if (showBonu == item)
					return true;
			}

			return false;
		}

		public RemnantPoolConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Name = QueryString("Name");
			m_Slogan = QueryInt("Slogan");
			m_SloganName = QueryString("SloganName");
			m_Group = QueryInt("Group");
			m_Step = QueryInt("Step");
			m_ServerDay = QueryInt("ServerDay");
			m_Interval = QueryInt("Interval");
			m_IntervalUnit = QueryEnum<TimeUnitType>("IntervalUnit");
			m_Item = QueryInt("Item");
			m_ShowBonus = QueryIntArrayS("ShowBonus");
		}
	}

	public class RemnantGroupConfig
	{
		public static RemnantGroupConfig Create(RemnantPoolConfig cfg)
		{
			// Takes interval settings from the seed row only. The seed row is not added here; the
			// caller adds it with AddConfig.
			RemnantGroupConfig config = new RemnantGroupConfig();
			config.Configs = new List<RemnantPoolConfig>();
			config.m_Interval = cfg.Interval;
			config.m_LimitDay = cfg.ServerDay;
			config.m_UnitType = cfg.IntervalUnit;
			return config;
		}

		private TimeUnitType m_UnitType;
		private int m_Interval;
		private int m_LimitDay;

		public List<RemnantPoolConfig> Configs;

		public void AddConfig(RemnantPoolConfig cfg)
		{
			Configs.Add(cfg);
		}

		public RemnantPoolConfig GetConfig(int refTime)
		{
			int step = GetStep(refTime);

			// C# % keeps the dividend's sign. Step 7 with 3 pools gives index 1, while step -1
			// gives -1, which the next check logs and replaces with 0. With zero pools this line
			// throws DivideByZeroException.
			int index = (step % Configs.Count);
			if (index < 0)
			{
				Log.Error($"遗迹未在开启时间之前开启（默认取首个）: 时间|{DateMgr.Game.GetTimeDesc((long)refTime, "yyyyMMddHHmmss")} , 阶段|{step} / 池子数量|{Configs.Count}, 当前下标|{index}");
				index = 0;
			}

			if (Configs.Count <= index)
			{
				Log.Error($"尝试获取遗迹池子错误: 时间|{DateMgr.Game.GetTimeDesc((long)refTime, "yyyyMMddHHmmss")} , 阶段|{step} / 池子数量|{Configs.Count}, 当前下标|{index}");
				index = 0;
			}

			//当设置当前的index 超出现有Group配置的数量（可能存在配置存在漏洞） 先default 处理。
			return Configs[index];
		}

		public int GetStep(int refTime)
		{
			// The step is whatever DateMgr.Game.GetPeriods returns for refTime with the group's
			// interval and unit.
			return DateMgr.Game.GetPeriods((long)refTime, m_Interval, m_UnitType);
		}
	}
}
