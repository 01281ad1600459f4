/*
 * Holds one daily-task reward row plus a list of conditional "append" bonuses. Every public getter
 * calls Initialize, which reads the whole row into the m_ fields once and then runs the base
 * initialization. BuildBonus turns the numbered Condition/CondValue/Bonus/Num columns into
 * TaskAppendBonus entries. GetAppendBonus(Player) keeps the entries whose check passes for the
 * player, and CheckConditonAndValue asks whether an exact condition/value pair is configured.
 * While the game clock is below a fixed threshold, a separately built list is used in place of the
 * configured one.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class TaskDailyRewardConfig: IConfig
    {
        /// <summary>
        /// Entries parsed from this row's numbered append columns by BuildBonus; returned once the
        /// clock has reached the threshold in GetAppendBonus().
        /// </summary>
        private List<TaskAppendBonus> m_AppendBonus;
        /// <summary>
        /// Built lazily on the first call before the threshold and cached, so the hardcoded DData
        /// below is parsed only once.
        /// </summary>
        private List<TaskAppendBonus> m_LastAppendBonus;

        protected int m_Require;
        protected int m_BonusNum1;
        protected int m_BonusId1;
        protected int m_BonusNum2;
        protected int m_BonusId2;
        protected int m_BonusNum3;
        protected int m_BonusId3;
        protected int m_BonusNum4;
        protected int m_BonusId4;
        protected bool m_IsLast;
        protected string m_BonusAttr;
        protected int m_Condition1;
        protected int m_CondValue1;

        protected int m_Bonus1;

        protected int m_Num1;
        protected int m_Condition2;

        protected int m_CondValue2;

        protected int m_Bonus2;

        protected int m_Num2;

        /// <summary>
        /// Runs the base bonus build first, then parses the append columns of DB, passing the class
        /// name so BuildMulti's error logs identify this config type.
        /// </summary>
        protected override void BuildBonus()
        {
            base.BuildBonus();
            m_AppendBonus = TaskAppendBonus.BuildMulti(DB, GetType().Name);
        }

        /// <summary>
        /// Returns the rewards of the active entries whose CkeckConditon passes for this player, in
        /// configured order; an empty list means none apply.
        /// </summary>
        public List<BonusInfo> GetAppendBonus(Player player)
        {
            List<BonusInfo> result = new List<BonusInfo>();
            List<TaskAppendBonus> list = GetAppendBonus();
            foreach (TaskAppendBonus element in list)
            {
                if (element.CkeckConditon(player))
                {
                    result.Add(element.Bonus);
                }
            }
            return result;
        }

        /// <summary>
        /// Answers whether the active list holds an entry with exactly this condition and value;
        /// for example, before the threshold, condition 3 with value 38 matches the entry built for
        /// id 1005.
        /// </summary>
        public bool CheckConditonAndValue(int condition, int value)
        {
            List<TaskAppendBonus> list =  GetAppendBonus();
            // A null or empty list is treated as "no match" and returns false before any loop.
            if ((list?.Count ?? 0) <= 0)
            {
                return false;
            }

            foreach (TaskAppendBonus element in list)
            {
                if (element.Condition == condition && element.CondintonValue == value)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Picks which append list is in force, based only on the current game clock.
        /// </summary>
        private List<TaskAppendBonus> GetAppendBonus()
        {
            // Below this fixed clock value the hardcoded list replaces the configured one; from
            // the threshold onward m_AppendBonus is returned.
            if (DateMgr.Game.Now < 1706544000)
            {
                if (m_LastAppendBonus == null)
                {
                    DData data;
                    // Only id 1005 has a hardcoded entry; every other id is built from
                    // DData.Empty.
                    switch (Id)
                    {
                        case 1005:
                            // One entry: condition 3 (TaskAppendRewardType.CastleLevel) with value
                            // 38, paying bonus id 1015 with a count of 1.
                            data = new DData("Condition1",3,
                                "CondValue1",38,
                                "Bonus1",1015,
                                "Num1",1);
                            break;
                        default:
                            data = DData.Empty;
                            break;
                    }
                    m_LastAppendBonus = TaskAppendBonus.BuildMulti(data, GetType().Name);
                }
                return m_LastAppendBonus;
            }

            return m_AppendBonus;
        }

        /// <summary>
        /// Each getter below calls Initialize first, so the field is loaded from the row on first
        /// access; the protected setters only write the backing field.
        /// </summary>
        public int Require
        {
            get
            {
                Initialize();
                return m_Require;
            }
            protected set { m_Require = value; }
        }
        public int BonusNum1
        {
            get
            {
                Initialize();
                return m_BonusNum1;
            }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId1
        {
            get
            {
                Initialize();
                return m_BonusId1;
            }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum2
        {
            get
            {
                Initialize();
                return m_BonusNum2;
            }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId2
        {
            get
            {
                Initialize();
                return m_BonusId2;
            }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum3
        {
            get
            {
                Initialize();
                return m_BonusNum3;
            }
            protected set { m_BonusNum3 = value; }
        }
        public int BonusId3
        {
            get
            {
                Initialize();
                return m_BonusId3;
            }
            protected set { m_BonusId3 = value; }
        }
        public int BonusNum4
        {
            get
            {
                Initialize();
                return m_BonusNum4;
            }
            protected set { m_BonusNum4 = value; }
        }
        public int BonusId4
        {
            get
            {
                Initialize();
                return m_BonusId4;
            }
            protected set { m_BonusId4 = value; }
        }
        public bool IsLast
        {
            get
            {
                Initialize();
                return m_IsLast;
            }
            protected set { m_IsLast = value; }
        }
        public string BonusAttr
        {
            get
            {
                Initialize();
                return m_BonusAttr;
            }
            protected set { m_BonusAttr = value; }
        }      
        public int Condition1
        {
            get
            {
                Initialize();
                return m_Condition1;
            }
            protected set { m_Condition1 = value; }
        }
        public int CondValue1
        {
            get
            {
                Initialize();
                return m_CondValue1;
            }
            protected set { m_CondValue1 = value; }
        }
        public int Bonus1
        {
            get
            {
                Initialize();
                return m_Bonus1;
            }
            protected set { m_Bonus1 = value; }
        }
        public int Num1
        {
            get
            {
                Initialize();
                return m_Num1;
            }
            protected set { m_Num1 = value; }
        }
        public int Condition2
        {
            get
            {
                Initialize();
                return m_Condition2;
            }
            protected set { m_Condition2 = value; }
        }
        public int CondValue2
        {
            get
            {
                Initialize();
                return m_CondValue2;
            }
            protected set { m_CondValue2 = value; }
        }
        public int Bonus2
        {
            get
            {
                Initialize();
                return m_Bonus2;
            }
            protected set { m_Bonus2 = value; }
        }
        public int Num2
        {
            get
            {
                Initialize();
                return m_Num2;
            }
            protected set { m_Num2 = value; }
        }

        /// <summary>
        /// Sets the inherited m_HasBonus flag to true for this config type.
        /// </summary>
        public TaskDailyRewardConfig()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Returns false without reloading when already initialized; otherwise it loads every
        /// generated field before calling base.Initialize and returns that result.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Each field is read by its column name; the names must match the row's keys exactly.
			m_Require = QueryInt("Require");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum4 = QueryInt("BonusNum4");
			m_BonusId4 = QueryInt("BonusId4");
			m_IsLast = QueryBoolean("IsLast");
			m_BonusAttr = QueryString("BonusAttr");
			m_Condition1 = QueryInt("Condition1");
			m_CondValue1 = QueryInt("CondValue1");
			m_Bonus1 = QueryInt("Bonus1");
			m_Num1 = QueryInt("Num1");
			m_Condition2 = QueryInt("Condition2");
			m_CondValue2 = QueryInt("CondValue2");
			m_Bonus2 = QueryInt("Bonus2");
			m_Num2 = QueryInt("Num2");
        }
	}

    /// <summary>
    /// One conditional reward: the bonus to grant, a TaskAppendRewardType condition, and the value
    /// that the condition is checked against.
    /// </summary>
    public class TaskAppendBonus
    {
        public BonusInfo Bonus;

        public int Condition;

        public int CondintonValue;

        public TaskAppendBonus(BonusInfo bonus, int condition, int value)
        {
            Bonus = bonus;
            Condition = condition;
            CondintonValue = value;
        }

        /// <summary>
        /// For ServerDay the check is strict, so a value of 2 passes only from server day 3 onward.
        /// Every other condition reads player record 1534 under BuildKey(condition, value), and
        /// passes only when the stored value is positive and below the current ServerDay. For
        /// example, a stored 5 fails on day 5 and passes on day 6.
        /// </summary>
        public bool CkeckConditon(Player player)
        {
            switch (Condition)
            {
                case TaskAppendRewardType.ServerDay:
                    return CondintonValue < player.Daily.ServerDay;
                default:
                    int key = BuildKey(Condition, CondintonValue);
                    int value = player.GetRecord(1534, key);
                    return value > 0 && value < player.Daily.ServerDay;
            }
        }

        /// <summary>
        /// Packs both numbers into a single int; condition 3 with value 38 gives 3000038. Keys stay
        /// distinct only while value is below 1000000, and any condition above 2147 overflows int.
        /// </summary>
        public static int BuildKey(int condition, int value)
        {
            return condition * 1000000 + value;
        }

        public static TaskAppendBonus Build(BonusInfo bonus, int condition, int value)
        {
            return new(bonus, condition, value);
        }

        /// <summary>
        /// Scans Condition1, Condition2, and so on, and stops at the first missing ConditionN key,
        /// so numbering must be contiguous from 1. Entries with a non-positive condition or bonus
        /// id are logged and skipped, but the scan continues. Num and CondValue are not validated.
        /// </summary>
        public static List<TaskAppendBonus> BuildMulti(DData data, string name)
        {
            List<TaskAppendBonus> result = new();
            string ConditionKey = "Condition";
            string CondValueKey = "CondValue";
            string BonusKey = "Bonus";
            string NumKey = "Num";
            int index = 0;
            
            while ( true)
            {
                // The index is incremented before it is used, so the first keys read end in 1.
                index++;
                string conditionKey = ConditionKey + index;
                if (!data.ContainsKey(conditionKey))
                {
                    break;
                }
                int conditon = data.QueryInt(conditionKey);
                if (conditon <= 0)
                {
                    Log.Error($"【{name}】奖励必须配置条件：{data}");
                    continue;
                }
                int bonus = data.QueryInt(BonusKey + index);
                if (bonus <= 0)
                {
                    Log.Error($"【{name}】奖励ID不能为空：{data}");
                    continue;
                }
                int num = data.QueryInt(NumKey + index);
                int condValue = data.QueryInt(CondValueKey + index);
                // The third argument of BonusInfo.Build is always 0 here.
                BonusInfo bonusInfo = BonusInfo.Build(bonus, num, 0);
                result.Add(Build(bonusInfo, conditon, condValue));
            }
            
            return result;
        }
    }
}
