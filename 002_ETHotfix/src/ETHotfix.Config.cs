/*
 * Loads and indexes the daily boss, boss target, target reward, daily sale hero, daily shop and
 * unit upgrade gift pack tables, each as a category over per-row config objects. Row objects read
 * most of their columns lazily: the column getters call Initialize, which fills the backing fields
 * once through the Query readers before base initialization runs. Category OnInitialized overrides
 * walk dict to build derived data such as summed boss HP, per-group step numbering, damage
 * thresholds, bonus lists, unlock keys and per-type sorted packs. Categories with a static
 * Instance set it in EndInit. DailyBossConfig also holds static time arithmetic that maps a
 * timestamp to a boss rotation index, a cycle start and a fill step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 每日Boss
	/// </summary>
	[ETModel.Config(-1073741568)]
	public class DailyBossConfigCategory : ETModel.ACategory<DailyBossConfig>
	{
		/// <summary>
		/// Sum of Hp over all loaded rows, kept as long so that adding many int HP values cannot
		/// overflow the int range; filled by OnInitialized and returned by GetTotalHp.
		/// </summary>
		protected long m_TotalHp = 0;

		/// <summary>
		/// 最大阶段数
		/// </summary>
		public int MaxStep
		{
			get
			{
				// Same value as GetMaxStep: both return the base category's MaxId, so step numbers
				// are row ids.
				return MaxId;
			}
		}


		protected override void OnInitialized()
		{
			base.OnInitialized();

			// Reset before summing so that a repeated OnInitialized does not count the rows twice.
			m_TotalHp = 0;
			foreach (var data in dict.Values)
			{
				// Reading Hp runs the row's lazy Initialize, so the column is parsed here if it
				// has not been parsed yet.
				m_TotalHp += data.Hp;
			}
		}

		/// <summary>
		/// 获取最大步骤
		/// </summary>
		/// <returns></returns>
		public int GetMaxStep()
		{
			return MaxId;
		}

		/// <summary>
		/// 获取总生命值
		/// </summary>
		/// <returns></returns>
		public long GetTotalHp()
		{
			return m_TotalHp;
		}

		/// <summary>
		/// 获取指定场次的配表
		/// </summary>
		/// <param name="step"></param>
		/// <returns></returns>
		public DailyBossConfig GetConfig(int step)
		{
			// The step is used directly as the row id for the base Get lookup, which matches
			// MaxStep being MaxId.
			return Get(step);
		}

		protected HashSet<int> m_Bonus = new HashSet<int>();
		public IEnumerable<int> GetRewards()
		{
			return m_Bonus;
		}



		/// <summary>
		/// Set by EndInit; null until this category has finished loading.
		/// </summary>
		public static DailyBossConfigCategory Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof(DailyBossConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "DailyBossConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ADailyBossConfigCategory : ETModel.ACategory<ADailyBossConfig>
	{
		/// <summary>
		/// Holds one Group's rows keyed by a 1-based step, assigned in the order rows are added;
		/// MaxStep is both the counter and the last step number.
		/// </summary>
		protected class ConfigGroup
		{
			protected Dictionary<int, ADailyBossConfig> m_Datas = new Dictionary<int, ADailyBossConfig>();
			public int MaxStep = 0;
			public void Add(ADailyBossConfig config)
			{
				// Pre-increment gives the first added config step 1 and the second step 2, so
				// MaxStep equals the number of rows in the group.
				m_Datas.Add(++MaxStep, config);
			}
			public ADailyBossConfig Get(int step)
			{
				return m_Datas.GetValue(step);
			}

			protected HashSet<int> m_Bonus = new HashSet<int>();
			public IEnumerable<int> GetRewards()
			{
				return m_Bonus;
			}
		}

		protected Dictionary<int, ConfigGroup> m_Groups;
		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Groups = new Dictionary<int, ConfigGroup>();

			// Step numbers follow the order in which dict.Values yields rows, so reordering rows
			// changes which config is step 1. Example: rows A, B, C with Groups 0, 5, 0 give group
			// 0 the steps A=1 and C=2, and group 5 the step B=1.
			foreach (var config in dict.Values)
			{
				if (!m_Groups.TryGetValue(config.Group, out ConfigGroup group))
				{
					group = new ConfigGroup();
					m_Groups.Add(config.Group, group);
				}
				group.Add(config);
			}
		}

		/// <summary>
		/// 获取指定阶段的配表
		/// </summary>
		/// <param name="group"></param>
		/// <param name="step"></param>
		/// <returns></returns>
		public ADailyBossConfig GetConfig(int group, int step)
		{
			if (m_Groups.TryGetValue(group, out ConfigGroup configGroup))
			{
				return configGroup.Get(step);
			}
			// An unknown group gives null rather than throwing.
			return null;
		}

		/// <summary>
		/// 获取指定阶段的配表
		/// </summary>
		/// <param name="step"></param>
		/// <returns></returns>
		public ADailyBossConfig GetConfig(int step)
		{
			// Group 0 is the group used by the single-argument lookups.
			return GetConfig(0, step);
		}

		/// <summary>
		/// 获取最大步骤
		/// </summary>
		/// <returns></returns>
		public int GetMaxStep(int group = 0)
		{
			if (m_Groups.TryGetValue(group, out ConfigGroup configGroup))
			{
				return configGroup.MaxStep;
			}
			// An unknown group reports 0 steps, so a loop from 1 to the max step does nothing.
			return 0;
		}
		public IEnumerable<int> GetRewards(int group = 0)
		{
			if (m_Groups.TryGetValue(group, out ConfigGroup configGroup))
			{
				return configGroup.GetRewards();
			}
			// An unknown group returns null, not an empty sequence, so callers must check before
			// enumerating.
			return null;
		}
	}

	/// <summary>
	/// Base row shape shared by the boss tables; its properties are virtual so that a subclass can
	/// back them with lazily parsed fields.
	/// </summary>
	public class ADailyBossConfig : ETModel.IConfig
	{
		/// <summary>
		/// 专题 BOSS 活动ID
		/// </summary>
		public virtual int Group { get; protected set; }
		/// <summary>
		/// BOSS 初始血量
		/// </summary>
		public virtual int Hp { get; protected set; }
		/// <summary>
		/// Boss 伤害增幅
		/// </summary>
		public virtual Fix64 AtkUp { get; protected set; }
		/// <summary>
		/// Boss 速度增幅
		/// </summary>
		public virtual Fix64 AtkSpeedUp { get; protected set; }

		public virtual int[] Reward { get; protected set; }
	}

	/// <summary>
	/// 每日Boss
	/// </summary>
	public class DailyBossConfig : ADailyBossConfig
	{
		public const int DaysOfDuration = 3;                    // 一个周期持续的天数
		public const int Duration = DateMgr.SECONDS_OF_DAY * 3; // 一个周期持续的时间，单位：秒
		public const int BattleLimitTime = 1800;                // 战斗时间限制，单位：秒
		/// <summary>
		/// Maps a timestamp to a rotation slot from a two-week cycle split into a weekday half and
		/// a weekend half, then reduces it modulo the boss list length. Example: three weeks after
		/// the base week on a day with dayOfWeek 5, week2 = 3, weekMod = 2 and asMod = 1, so four
		/// bosses give index 3 and two bosses give index 1.
		/// </summary>
		public static int GetBossIndex(long startTime = -1)
		{
			// Any negative argument, including the default -1, means the current game time.
			if (startTime < 0) startTime = DateMgr.Game.Now;

			// If DailyBossList is empty, the final % throws DivideByZeroException.
			int bossCount = CommonConfig.DailyBossList.Length;  // Boss总数量
															 /*
															  * 本周奇数 
															  *    周一 ~ 周五     = 0
															  *    周六 ~ 周日     = 1
															  * 本周偶数
															  *    周一 ~ 周五     = 2
															  *    周六 ~ 周日     = 3
															  */
			int dayOfWeek = DateMgr.Game.GetDayOfWeek(startTime);
			int asMod = dayOfWeek <= 4 ? 0 : 1;
			int week = DateMgr.Game.GetLocalWeek(startTime);  // 绝对周数
															  //以1745164800 (2025年4月21日0点) 为基准时间，来计算 周偶数/奇数时间
			int weekBase = DateMgr.Game.GetLocalWeek(1745164800);
			int week2 = week - weekBase;
			// Math.Abs keeps weeks before the base week on the same parity: week2 = -3 gives 3 % 2
			// * 2 = 2.
			int weekMod = Math.Abs(week2) % 2 * 2;

			return (weekMod + asMod) % bossCount;
		}

        public static long ToStartTime(long balanceTime)
        {
            // ToStartTime and ToBalanceTime are inverses over one Duration: a start t balances at
            // t + Duration, and that balance maps back to t.
            return balanceTime - DailyBossConfig.Duration;
        }
        public static long ToBalanceTime(long startTime)
        {
            return startTime + DailyBossConfig.Duration;
        }

        /// <summary>
        /// A call with no argument resolves to this long overload; an int-typed argument picks the
        /// index overload below instead, so a time must be passed as a long.
        /// </summary>
        public static int GetDailyBossId(long startTime = -1)
		{
			int index = GetBossIndex(startTime);
			return GetDailyBossId(index);
		}
		public static int GetDailyBossId(int index)
		{
			int[] bossList = CommonConfig.DailyBossList;
			// Only indices at or past the end are caught; they are logged and replaced by 0, so
			// the first boss is served.
			if (bossList.Length <= index)
			{
				Log.Error($"每日Boss使用了错误的下标: {index}");
				index = 0;
			}
			return bossList[index];
		}

        //获取本BOSS开始时间
        public static long GetBossStartTime(long time = -1)
		{
			// Uses the same convention as GetBossIndex: a negative value means now.
			if (time < 0) time = DateMgr.Game.Now;
            int dayOfWeek = DateMgr.Game.GetDayOfWeek(time);
			int week = DateMgr.Game.GetWeekStartTime(time);
			// Days with dayOfWeek up to 4 resolve to one day after the week start, and later days
			// to four days after it. Example: week start W and dayOfWeek 6 give W + 4 *
			// SECONDS_OF_DAY.
			return dayOfWeek <= 4 ?
				week + DateMgr.SECONDS_OF_DAY :
				week + DateMgr.SECONDS_OF_DAY * 4;
        }

		/// <summary>
		/// 获取下标
		/// </summary>
		/// <param name="startTime">活动开始时间</param>
		/// <returns></returns>
		public static int GetFillStep(long startTime)
		{
			long now = DateMgr.Game.Now;
			// A startTime of 0 counts as not started, as does any start still in the future; both
			// give step 0.
			if (startTime == 0 || now <= startTime) return 0;
			int delta = (int)(now - startTime);
			int day = delta / DateMgr.SECONDS_OF_DAY;
			// hours is the hour within the current elapsed day since the start, not the clock
			// hour.
			int hours = (delta % DateMgr.SECONDS_OF_DAY) / DateMgr.SECONDS_OF_HOUR;
            // 这里开始计算
            int bossCount = day * CommonConfig.DailyBossSchedulerHours.Length;
			foreach (var time in CommonConfig.DailyBossSchedulerHours)
			{
				// The break relies on DailyBossSchedulerHours being ascending, so the loop counts
				// the scheduled hours already reached in the current day. Example: hours {12, 20}
				// and 30 hours elapsed give day 1 and hours 6, so the count is 2 + 0 = 2.
				if (hours < time) break;
				bossCount++;
			}
			// Capped at the number of ThemeBossFills entries.
			return Math.Min(bossCount, CommonConfig.ThemeBossFills.Length);
		}


		protected int m_Hp;       // BOSS 初始血量
		public override int Hp
		{
			get
			{
				// Lazy load: the first getter call parses the row, and later calls return the
				// stored field.
				Initialize();
				return m_Hp;
			}
			protected set
			{
				m_Hp = value;
			}
		}

		protected int[] m_Reward;
		public override int[] Reward
		{
			get
			{
				Initialize();
				return m_Reward;
			}
			protected set
			{
				m_Reward = value;
			}
		}


		protected Fix64 m_AtkUp; // Boss 伤害增幅
		public override Fix64 AtkUp
		{
			get
			{
				Initialize();
				return m_AtkUp;
			}
			protected set
			{
				m_AtkUp = value;
			}
		}

		protected Fix64 m_AtkSpeedUp; // Boss 速度增幅
		public override Fix64 AtkSpeedUp
		{
			get
			{
				Initialize();
				return m_AtkSpeedUp;
			}
			protected set
			{
				m_AtkSpeedUp = value;
			}
		}


		public override bool Initialize()
		{
			// Returns false without re-reading once initialized; otherwise the generated fields
			// are filled before base.Initialize runs.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]  // NoOptimization是避免编译器执行尾调用优化来保留栈帧，NoInlining是避免JIT将方法内联
		private void InitializeGeneratedFields()
		{
			// Column names here must match the table headers; values go straight into the backing
			// fields, so the lazy getters are not re-entered.
			m_Hp = QueryInt("Hp");
			m_Reward = QueryIntArrayS("Reward");
			m_AtkUp = QueryFix64("AtkUp");
			m_AtkSpeedUp = QueryFix64("AtkSpeedUp");
		}
			
		public DailyBossConfig()
		{
			m_HasBonus = false;
		}
	}


	/// <summary>
	/// 每日boss目标
	/// </summary>
	[ETModel.Config(1073742080)]
	public class DailyBossTargetConfigCategory : ETModel.ACategory<DailyBossTargetConfig>
	{
		public static DailyBossTargetConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
		}

		/// <summary>
		/// Negative weeks are clamped to 0. config ends as the last visited row whose Week is not
		/// above serverWeek, and the lambda returns true at the first row whose Week is above it.
		/// With Weeks 0, 4, 8 and serverWeek 5 the Week 4 row is returned; if the first row already
		/// exceeds serverWeek the result is null.
		/// </summary>
		public DailyBossTargetConfig GetConfig(int serverWeek)
		{
			if (serverWeek < 0)
			{
				serverWeek = 0;
			}
			DailyBossTargetConfig config = null;
			dict.Foreach((key, value) =>
			{
				if (serverWeek < value.Week)
				{
					return true;
				}
				config = value;
				return false;
			});
			return config;
		}

		public override Type ConfigType
		{
			get
			{
				return typeof(DailyBossTargetConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "DailyBossTargetConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	/// <summary>
	/// 每日boss目标
	/// </summary>
	public class DailyBossTargetConfig : ETModel.IConfig
	{
		protected int m_Week;	//周
		public int Week
		{
			get
			{
				Initialize();
				return m_Week;
			}
			protected set
			{
				m_Week = value;
			}
		}

		protected int m_Damage;	//伤害
		public int Damage
		{
			get
			{
				Initialize();
				return m_Damage;
			}
			protected set
			{
				m_Damage = value;
			}
		}

		/// <summary>
		/// One damage threshold per ThemeBossFills entry, built in OnInitialized; null until that
		/// runs.
		/// </summary>
		public List<long> DamageList { get; private set; }
		protected override void OnInitialized()
		{
			base.OnInitialized();
			DamageList = new List<long>();
			int Count = CommonConfig.ThemeBossFills.Length;
			for (int i = 0; i < Count; i++)
			{
				// Widened to long before scaling, so Damage times the two factors is computed in
				// 64 bits. Example: Damage 3 and fill 5 give 3 * MathUtil.Pow(4) * 5.
				long damage = Damage;
				damage *= MathUtil.Pow(4);
				damage *= CommonConfig.ThemeBossFills[i];
				DamageList.Add(damage);
			}
		}

		/// <summary>
		/// Returns the highest index whose threshold the damage has reached, stopping at the first
		/// threshold above it; -1 means below the first. With thresholds 100, 200, 400, damage 250
		/// gives 1 and damage 400 gives 2, assuming ThemeBossFills ascends.
		/// </summary>
		public int GetBonusIndex(long damage)
		{
			int index = -1;
			for (int i = 0; i < DamageList.Count; i++)
			{
				if (damage < DamageList[i])
				{
					break;
				}
				index = i;
			}
			return index;
		}

		public int GetMaxBonusIndex()
		{
			// Gives -1 when there are no fill entries, the same as GetBonusIndex's result for
			// damage below the first threshold.
			return DamageList.Count - 1;
		}

		public long GetDamage(int index)
		{
			// A null list, a negative index (including -1 from GetBonusIndex) or an index past the
			// end all return 0.
			if (DamageList != null && index >= 0 && DamageList.Count > index)
			{
				return DamageList[index];
			}
			return 0;
		}

		public long GetMaxDamage()
		{
			if (DamageList != null && DamageList.Count > 0)
			{
				return DamageList[DamageList.Count - 1];
			}
			// Fallback used when DamageList is empty or not built yet.
			return MathUtil.Pow(8);
		}

		public long GetTargetDamage()
		{
			// The target uses MathUtil.Pow(6) as its scale, separate from the Pow(4) used for the
			// fill thresholds.
			long damage = Damage;
			damage *= MathUtil.Pow(6);
			return damage;
		}



		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]  // NoOptimization是避免编译器执行尾调用优化来保留栈帧，NoInlining是避免JIT将方法内联
		private void InitializeGeneratedFields()
		{
			m_Week = QueryInt("Week");
			m_Damage = QueryInt("Damage");
		}

		public DailyBossTargetConfig()
		{
			m_HasBonus = false;
		}
	}

	/// <summary>
	/// 每日boss目标奖励
	/// </summary>
	[ETModel.Config(1073742080)]
	public class DailyBossTargetRewardConfigCategory : ETModel.ACategory<DailyBossTargetRewardConfig>
	{
		public static DailyBossTargetRewardConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
		}

		/// <summary>
		/// Rows of other groups get false and are passed over. Among rows of configId, config ends
		/// as the last visited one whose Step is not above step, and the lambda returns true at the
		/// first one with a larger Step. Example: Steps 1, 3, 6 with step 4 yield the Step 3 row;
		/// step 0 yields null.
		/// </summary>
		public DailyBossTargetRewardConfig GetConfig(int configId, int step)
		{
			DailyBossTargetRewardConfig config = null;
			dict.Foreach((key, value) =>
			{
				if (value.Group != configId)
				{
					return false;
				}
				if (step < value.Step)
				{
					return true;
				}
				config = value;
				return false;
			});
			return config;
		}

		public override Type ConfigType
		{
			get
			{
				return typeof(DailyBossTargetRewardConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "DailyBossTargetRewardConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// 每日boss目标奖励
	/// </summary>
	public class DailyBossTargetRewardConfig : ETModel.IConfig
	{
		protected int m_Group;	//主题BOSS活动ID
		protected int m_Step;	//阶段
		protected int[] m_Reward1;	//奖励
		protected int[] m_Reward2;	//奖励
		protected int[] m_Reward3;	//奖励
		protected int[] m_Reward4;	//奖励
		protected int[] m_Reward5;	//奖励
		protected int[] m_Reward6;	//奖励
		protected int[] m_Reward7;	//奖励
		protected int[] m_Reward8;	//奖励
		protected int[] m_Reward9;	//奖励
		protected int[] m_Reward10;	//奖励
		protected int[] m_Reward11;	//奖励
		//多个额外奖励
		public List<List<BonusInfo>> BonusInfosList { get; private set; }
		/// <summary>
		/// Builds one bonus list per ThemeBossFills entry from the columns Reward1, Reward2 and so
		/// on, read by name rather than through the Reward properties. Both this list and
		/// DamageList in the target rows are sized by ThemeBossFills.Length.
		/// </summary>
		protected override void OnInitialized()
        {
            base.OnInitialized();
			BonusInfosList = new List<List<BonusInfo>>();
			int Count = CommonConfig.ThemeBossFills.Length;
			for (int i = 0; i < Count; i++)
			{
				int[] rewards = QueryIntArrayS("Reward" + (i + 1));
                List<BonusInfo> bn = new List<BonusInfo>();
                // Each reward column is a flat run of pairs; the two ints of each pair go to
                // BonusInfo.Build in order.
                for (int j = 0; j < rewards.Length; j += 2)
				{
					// A trailing unpaired value is dropped: {a, b, c} yields one entry, built from
					// a and b.
					if (j == (rewards.Length - 1))
                    {
						break;
                    }
					
					bn.Add(BonusInfo.Build(rewards[j], rewards[j + 1]));
                }
				BonusInfosList.Add(bn);
			}
			
		}

		public List<BonusInfo> GetBonus(int index)
        {
			// Returns null for a list not yet built or an out-of-range index, including -1 from
			// GetBonusIndex.
			if (BonusInfosList == null || index < 0 || BonusInfosList.Count <= index)
            {
				return null;
            }
			return BonusInfosList[index];
        }

		public int Group {
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
		}

		public int Step {
			get
			{
				Initialize();
				return m_Step;
			}
			protected set
			{
				m_Step = value;
			}
		}

		public int[] Reward1 {
			get
			{
				Initialize();
				return m_Reward1;
			}
			protected set
			{
				m_Reward1 = value;
			}
		}

		public int[] Reward2 {
			get
			{
				Initialize();
				return m_Reward2;
			}
			protected set
			{
				m_Reward2 = value;
			}
		}

		public int[] Reward3 {
			get
			{
				Initialize();
				return m_Reward3;
			}
			protected set
			{
				m_Reward3 = value;
			}
		}

		public int[] Reward4 {
			get
			{
				Initialize();
				return m_Reward4;
			}
			protected set
			{
				m_Reward4 = value;
			}
		}

		public int[] Reward5 {
			get
			{
				Initialize();
				return m_Reward5;
			}
			protected set
			{
				m_Reward5 = value;
			}
		}

		public int[] Reward6 {
			get
			{
				Initialize();
				return m_Reward6;
			}
			protected set
			{
				m_Reward6 = value;
			}
		}

		public int[] Reward7 {
			get
			{
				Initialize();
				return m_Reward7;
			}
			protected set
			{
				m_Reward7 = value;
			}
		}

		public int[] Reward8 {
			get
			{
				Initialize();
				return m_Reward8;
			}
			protected set
			{
				m_Reward8 = value;
			}
		}

		public int[] Reward9 {
			get
			{
				Initialize();
				return m_Reward9;
			}
			protected set
			{
				m_Reward9 = value;
			}
		}

		public int[] Reward10 {
			get
			{
				Initialize();
				return m_Reward10;
			}
			protected set
			{
				m_Reward10 = value;
			}
		}

		public int[] Reward11 {
			get
			{
				Initialize();
				return m_Reward11;
			}
			protected set
			{
				m_Reward11 = value;
			}
		}

		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]  // NoOptimization是避免编译器执行尾调用优化来保留栈帧，NoInlining是避免JIT将方法内联
		private void InitializeGeneratedFields()
		{
			m_Group = QueryInt("Group");
			m_Step = QueryInt("Step");
			m_Reward1 = QueryIntArrayS("Reward1");
			m_Reward2 = QueryIntArrayS("Reward2");
			m_Reward3 = QueryIntArrayS("Reward3");
			m_Reward4 = QueryIntArrayS("Reward4");
			m_Reward5 = QueryIntArrayS("Reward5");
			m_Reward6 = QueryIntArrayS("Reward6");
			m_Reward7 = QueryIntArrayS("Reward7");
			m_Reward8 = QueryIntArrayS("Reward8");
			m_Reward9 = QueryIntArrayS("Reward9");
			m_Reward10 = QueryIntArrayS("Reward10");
			m_Reward11 = QueryIntArrayS("Reward11");
		}

		public DailyBossTargetRewardConfig()
		{
			m_HasBonus = false;
		}
	}



	/// <summary>
	/// 每日热卖
	/// </summary>
	[ETModel.Config(-1073741568)]
	public class DailySaleHeroConfigCategory : ETModel.ACategory<DailySaleHeroConfig>
	{
		private List<int> m_Unlocks;

		public static DailySaleHeroConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Unlocks = new List<int>();
			// Unlock points are packed as Chapter * 1000 + Level, so chapter 3 level 12 becomes
			// 3012; the set drops duplicates and the sort makes the list ascending for
			// GetNextUnlock. Chapter and level stay separate only while Level is below 1000.
			HashSet<int> set = new HashSet<int>();
			foreach (var config in dict.Values)
			{
				if (config.Chapter > 0)
				{
					set.Add(config.Chapter * 1000 + config.Level);
				}
			}
			m_Unlocks.AddRange(set);
			m_Unlocks.Sort();
		}

		/// <summary>
		/// result is cleared first so that the caller can reuse one list. Rows with Chapter 0 pass
		/// IsUnlock once the role's chapter is above 0.
		/// </summary>
		public void GetUnlockHeros(List<int> result, Role role)
		{
			int roleBattleChapter = role.Profile.BattleChapter;
			int roleBattleLevel = role.Profile.BattleLevel;
			result.Clear();
			foreach (var config in dict.Values)
			{
				if (config.IsUnlock(roleBattleChapter, roleBattleLevel))
				{
					result.Add(config.Id);
				}
			}
		}

		public (int chapter, int level) GetNextUnlock(Role role)
		{
			// The role's progress is packed the same way as m_Unlocks. A returned key is unpacked
			// with / and % 1000, so 3012 gives (3, 12); a result of 0 or below gives (0, 0).
			int target = m_Unlocks.Ceiling(role.Profile.BattleChapter * 1000 + role.Profile.BattleLevel);
			if (target <= 0) return (0, 0);
			return (target / 1000, target % 1000);
		}

		public override Type ConfigType
		{
			get
			{
				return typeof(DailySaleHeroConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "Activity/DailySaleHeroConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// 每日热卖
	/// </summary>
	public class DailySaleHeroConfig : ETModel.IConfig
	{
		public const int Default = 1300901;

		protected int m_Chapter;
		protected int m_Level;

		public bool IsUnlock(int chapter, int level)
		{
			// Strict comparison: a row at chapter 2 level 5 is unlocked for a role at (2, 6) or
			// (3, 1), but not at (2, 5).
			return Chapter < chapter || (Chapter == chapter && Level < level);
		}

		public int Chapter
		{
			get
			{
				Initialize();
				return m_Chapter;
			}
			protected set
			{
				m_Chapter = value;
			}
		}

		public int Level
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set
			{
				m_Level = value;
			}
		}

		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]  // NoOptimization是避免编译器执行尾调用优化来保留栈帧，NoInlining是避免JIT将方法内联
		private void InitializeGeneratedFields()
		{
			m_Chapter = QueryInt("Chapter");
			m_Level = QueryInt("Level");
		}

		public DailySaleHeroConfig()
		{
			m_HasBonus = false;
		}
	}



	/// <summary>
	/// 限时商品
	/// </summary>
	[ETModel.Config(-1073741568)]
	public class DailyShopConfigCategory : PlayShopConfigCategory
	{
		public List<int> DailyEquips { get; private set; }
		protected override void OnInitialized()
		{
			base.OnInitialized();
			DailyEquips = new List<int>();
			dict.Foreach((key, value) =>
			{
				// The cast relies on every row being a DailyShopConfig, the type ConfigType
				// declares; ids are added in the order dict.Foreach visits them.
				var equip = value as DailyShopConfig;
				if (equip.Chapter > 0)
				{
					DailyEquips.Add(value.Id);
				}
			});
		}
		public static DailyShopConfigCategory Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof(DailyShopConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "Shop/DailyShopConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}


	/// <summary>
	/// 限时商品
	/// </summary>
	public class DailyShopConfig : PlayShopConfig
	{
		protected int m_Limit;// 购买上限次数
		/// <summary>
		/// 购买上限次数
		/// </summary>
		public override int Limit
		{
			get
			{
				Initialize();
				return m_Limit;
			}
			protected set
			{
				m_Limit = value;
			}
		}

		protected int m_SaleCount;// 折扣数值
		/// <summary>
		/// 折扣数值
		/// </summary>
		public override int SaleCount
		{
			get
			{
				Initialize();
				return m_SaleCount;
			}
			protected set
			{
				m_SaleCount = value;
			}
		}

		protected int m_Quality; // 颜色品质
		/// <summary>
		/// 颜色品质
		/// </summary>
		public override int Quality
		{
			get
			{
				Initialize();
				return m_Quality;
			}
			protected set
			{
				m_Quality = value;
			}
		}

		protected int m_CostItem; // 价格货币类型
		/// <summary>
		/// 价格货币类型
		/// </summary>
		public override int CostItem
		{
			get
			{
				Initialize();
				return m_CostItem;
			}
			protected set
			{
				m_CostItem = value;
			}
		}

		protected int m_CostCount; // 当前价格
		/// <summary>
		/// 当前价格
		/// </summary>
		public override int CostCount
		{
			get
			{
				Initialize();
				return m_CostCount;
			}
			protected set
			{
				m_CostCount = value;
			}
		}

		protected string m_Attr; // 基础属性
		/// <summary>
		/// 基础属性
		/// </summary>
		public override string Attr
		{
			get
			{
				Initialize();
				return m_Attr;
			}
			protected set
			{
				m_Attr = value;
			}
		}

		protected ItemType m_BonusType1; // 道具1类型
		/// <summary>
		/// 道具1类型
		/// </summary>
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

		protected int m_BonusNum1; // 道具1数量
		/// <summary>
		/// 道具1数量
		/// </summary>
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

		protected int m_BonusId1; // 道具1ID
		/// <summary>
		/// 道具1ID
		/// </summary>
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

		protected int m_Icon; // 图标
		/// <summary>
		/// 图标
		/// </summary>
		public int Icon
		{
			get
			{
				Initialize();
				return m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}

		protected int m_Chapter; // 参照章节及物品
		/// <summary>
		/// 参照章节及物品
		/// </summary>
		public int Chapter
		{
			get
			{
				Initialize();
				return m_Chapter;
			}
			protected set
			{
				m_Chapter = value;
			}
		}

		protected string m_Desc; // 描述
		/// <summary>
		/// 描述
		/// </summary>
		public string Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set
			{
				m_Desc = value;
			}
		}

		protected int m_FlagType; // 信物类型
		/// <summary>
		/// 信物类型
		/// </summary>
		public int FlagType
		{
			get
			{
				Initialize();
				return m_FlagType;
			}
			protected set
			{
				m_FlagType = value;
			}
		}

		protected Fix64 m_FlagValue; // 信物百分比
		/// <summary>
		/// 信物百分比
		/// </summary>
		public Fix64 FlagValue
		{
			get
			{
				Initialize();
				return m_FlagValue;
			}
			protected set
			{
				m_FlagValue = value;
			}
		}

		protected int m_Sort; // 优先级
		/// <summary>
		/// 优先级
		/// </summary>
		public override int Sort
		{
			get
			{
				Initialize();
				return m_Sort;
			}
			protected set
			{
				m_Sort = value;
			}
		}

		protected bool m_IsSelfPurchase; // 自我购买折扣
		/// <summary>
		/// 自我购买折扣
		/// </summary>
		public bool IsSelfPurchase
		{
			get
			{
				Initialize();
				return m_IsSelfPurchase;
			}
			protected set
			{
				m_IsSelfPurchase = value;
			}
		}


		/// <summary>
		/// When the price is below the listed cost, FlagValue is scaled by price over CostCount.
		/// Example: FlagValue 8, CostCount 100 and price 80 give vipDiscount 1000 / 8 = 125 and
		/// discount 800 / 125 = 6.4, the same as 8 * 80 / 100. At or above CostCount, FlagValue is
		/// returned unchanged.
		/// </summary>
		public Fix64 GetDiscount(int price)
		{
			Fix64 discount = FlagValue;
			if (price < CostCount)
			{
				Fix64 vipDiscount = (10 * CostCount) / discount;
				discount = (10 * price) / vipDiscount;
			}
			return discount;
		}

		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]  // NoOptimization是避免编译器执行尾调用优化来保留栈帧，NoInlining是避免JIT将方法内联
		private void InitializeGeneratedFields()
		{
			// Overridden columns go through their setters, which store into this class's own
			// backing fields; the other columns are written to the fields directly.
			Limit = QueryInt("Limit");
			SaleCount = QueryInt("SaleCount");
			Quality = QueryInt("Quality");
			CostItem = QueryInt("CostItem");
			CostCount = QueryInt("CostCount");
			Attr = QueryString("Attr");
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
			m_Icon = QueryInt("Icon");
			m_Chapter = QueryInt("Chapter");
			m_Desc = QueryString("Desc");
			m_FlagType = QueryInt("FlagType");
			m_FlagValue = QueryFix64("FlagValue");
			Sort = QueryInt("Sort");
			m_IsSelfPurchase = QueryBoolean("IsSelfPurchase");
		}

		public DailyShopConfig()
		{
			m_HasBonus = true;
		}
	}


	[ETModel.Config(-1073741568)]
	public class DailyUnitUpGiftPackConfigCategory : ETModel.ACategory<DailyUnitUpGiftPackConfig>
	{
		/// <summary>
		/// Rows grouped by their Type; OnInitialized orders each list by Rounds.
		/// </summary>
		private Dictionary<int, List<DailyUnitUpGiftPackConfig>> m_Dictionary;
		public static DailyUnitUpGiftPackConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Dictionary = new Dictionary<int, List<DailyUnitUpGiftPackConfig>>();
			dict.Foreach((key, value) =>
			{
				if (!m_Dictionary.ContainsKey(value.Type))
				{
					m_Dictionary.Add(value.Type, new List<DailyUnitUpGiftPackConfig>());
				}
				m_Dictionary[value.Type].Add(value);
			});

			//排序
			foreach (var item in m_Dictionary.Values)
            {
				// Ordering each list by the GetSort key means GetNewCongfig scans packs in Rounds
				// order.
				item.SortQ(GetSort, true);
			}
		}

		private ulong GetSort(DailyUnitUpGiftPackConfig config)
		{
			ulong sort = 0;
			// Only Rounds goes into the key, so packs with equal Rounds share one key.
			sort.SetSortValueBits(0, 10, config.Rounds);
			return sort;
		}

		/// <summary>
		/// itemId is matched against Type. Returns the first pack in sorted order whose purchase
		/// flag for this player is below its BuyCount or that is marked IsLast; returns null if the
		/// type is unknown or no pack qualifies. Example: Rounds 1, 2, 3 with BuyCount 1 each and
		/// flags 1, 0, 0 return the Rounds 2 pack.
		/// </summary>
		public DailyUnitUpGiftPackConfig GetNewCongfig(int itemId,Player player)
        {
			if (m_Dictionary.ContainsKey(itemId))
			{
				var configList = m_Dictionary[itemId];
				foreach (var item in configList)
				{
					if (player.Daily.GetDailyUnitUpFlag(item.Id) < item.BuyCount||item.IsLast)
					{
						return item;
					}
				}
			}

			return null;
		}

		public List<DailyUnitUpGiftPackConfig> GetConfigs(int itemId)
        {
			if (m_Dictionary.TryGetValue(itemId,out var list))
            {
				// Returns the category's own list, so changes to it alter later lookups.
				return list;
			}
			return null;

		}

		public override Type ConfigType
		{
			get
			{
				return typeof(DailyUnitUpGiftPackConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "DailyUnitUpGiftPackConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
