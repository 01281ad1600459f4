/*
 * Defines read-only task configuration tables: the task pool with its numeric task ids, weekly
 * task rows, and weekly reward rows that add conditional extra bonuses. Each row class reads its
 * columns lazily: every public getter calls Initialize, which fills the backing fields on the
 * first call and returns early after that. The weekly task category indexes enabled rows by task
 * type. Each weekly row resolves its pool task through TaskPoolConfigCategory.Instance on first
 * access. Both categories here assign their static Instance field in EndInit, so those fields stay
 * null until loading reaches that step.
 */
using System;
using System.Collections.Generic;
using ETModel;
using System.Runtime.CompilerServices;
using MongoDB.Bson;

namespace ETHotfix
{
	/// <summary>
	/// One pool task row, whose Id range decides its kind: daily ids run up to 1000, weekly ids
	/// start at 2000, and the cumulative "Total" ids in between are neither.
	/// </summary>
	public class TaskPoolConfig : IConfig
	{
		/// <summary>
		/// Inclusive upper bound for daily ids, so ids from 1001 through 1999 are neither daily nor
		/// weekly.
		/// </summary>
		public const int MaxDailyTask = 1000;
		/// <summary>
		/// Inclusive lower bound for weekly ids, as tested in OnInitialized.
		/// </summary>
		public const int MinWeekkyTask = 2000;

		/// <summary>
		/// Daily task ids run 1 to 24 with no constant for 8, and all of them fall at or below
		/// MaxDailyTask.
		/// </summary>
		public const int DailyLogin = 1;
		public const int DailyBattle = 2;
		public const int DailyShopBuy = 3;
		public const int DailyEquipUpgrade = 4;
		public const int DailyExploreQuick = 5;
		public const int DailyDraw = 6;
		public const int DailyBattleLadder = 7;
		public const int DailyExploreBonus = 9;
		public const int DailyHeroUpgrade = 10;
		public const int DailyMineQuick = 11;
		public const int DailyRewardBoardAccept = 12;
		public const int DailyAdsReward = 13;
		public const int DailyShapeReinforce = 14;
		public const int DailyTower = 15;
		public const int DailyMineHarvest = 16;
		public const int DailyMysticalShopRefresh = 17;
		public const int DailyFriendPointSend = 18;
		public const int DailyRemnant = 19;
		public const int DailyGoldPresent = 20;
		public const int DailyDice = 21;
		public const int DailyZoneDan = 22;
		public const int DailyFish = 23;
        public const int DailyCharge = 24;

		/// <summary>
		/// Cumulative task ids start at 1001 and have gaps: 1005, 1008, 1015, 1053 to 1056, 1116
		/// and 1117 have no constant.
		/// </summary>
		public const int TotalLogin = 1001;
		public const int TotalPass = 1002;
		public const int TotalLevel = 1003;
		public const int TotalDraw = 1004;
		public const int TotalCollect = 1006;
		public const int TotalOrangeCollection = 1007;
		public const int TotalLadderScore = 1009;
		public const int TotalLadderWin = 1010;
		public const int TotalTowerLevel = 1011;
		public const int TotalHeroLevel = 1012;
		public const int TotalHeroGain = 1013;
		public const int TotalQualityHero = 1014;
		public const int TotalResonateSlot = 1016;
		public const int TotalResonateLevel = 1017;
		public const int TotalUnlockSlot = 1018;
		public const int TotalRemnant = 1019;
		public const int TotalHeroMaxLevel = 1020;
		public const int TotalRaceTower = 1021;
		public const int TotalLadderTimes = 1022;
		public const int TotalDailyBoss = 1023;
		public const int TotalMineQuick = 1024;
		public const int TotalAssignTimes = 1025;
		public const int TotalExploreQuick = 1026;
		public const int TotalDailyShopBuy = 1027;
		public const int TotalSecretMapValue = 1028;
		public const int TotalHeroQuality = 1029;
		public const int TotalEquipLevel = 1030;
		public const int TotalCollectionStar = 1031;
		public const int TotalCollectionNum = 1032;
		public const int TotalShape = 1033;
		public const int TotalShapeReinforce = 1034;
		public const int TotalShapeMaxReinforce = 1035;
		public const int TotalRaceDraw = 1036;
		public const int TotalEquip = 1037;
		public const int TotalMineHarvest = 1038;
		public const int TotalSecretMapOver = 1039;
		public const int TotalPlayShopBuy = 1040;
		public const int TotalExplore = 1041;
		public const int TotalEquipQuality = 1042;
		public const int TotalPictureNum = 1043;
		public const int TotalSpeak = 1044;
		public const int TotalEquipUpgrade = 1045;
		public const int TotalAchieveNum = 1046;
		public const int TotalChapter = 1047;
		public const int TotalMineLv = 1048;
		public const int TotalTimeDraw = 1049;
		public const int TotalGainEquip = 1050;
		public const int TotalZodiacLevel = 1051;
		public const int TotalZodiacEvLevel = 1052;
		public const int TotalPicJobScore = 1057;
		public const int TotalTrial = 1058;
		public const int TotalGainPartQuality = 1059;
		public const int TotalPartSyntgesis = 1060;
		public const int TotalPowerChipLevel = 1061;
		public const int TotalShapeUpgradeStar = 1062;
		public const int TotalLegionDonate = 1063;
		public const int TotalLegionBossTimes = 1064;
		public const int TotalLegionBossLevel = 1065;
		public const int TotalLodeBossFront = 1066;
		public const int TotalLodeBossAfter = 1067;
		public const int TotalArenaRank = 1068;
		public const int TotalArenaGold = 1069;
		public const int TotalZodiacMaxLevel = 1070;
		public const int TotalPower = 1071;
		public const int TotalDrawRelic = 1072;
		public const int TotalOrangeThrone = 1073;
		public const int TotalLevelThrone = 1074;
		public const int TotalArtisanLevel = 1075;
		public const int TotalOrangeShape = 1076;
		public const int TotalLodeDailyBoss = 1077;
		public const int TotalRedThrone = 1078;
		public const int TotalRedShape = 1079;
		public const int TotalRedCollection = 1080;
		public const int TotalShapeDraw = 1081;
		public const int TotalEquipSynthesis = 1082;
		public const int TotalRewardBoardTimes = 1083;
		public const int TotalQualityEmblem1 = 1084;
		public const int TotalQualityEmblem2 = 1085;
		public const int TotalQualityHero1 = 1086;
		public const int TotalQualityHero2 = 1087;
		public const int TotalQualityHero3 = 1088;
		public const int TotalSpecialTenDraw = 1089;
		public const int TotalWorldTreeLevel = 1090;
		public const int TotalDailyChargeBuyTimes = 1091;
		public const int TotalLodeCollect = 1092;
		public const int TotalExercisePass = 1093;
		public const int TotalJoinLegion = 1094;
		public const int TotalPartDraw = 1095;
		public const int TotalMysticalShopRefresh = 1096;
		public const int TotalCastlePeak = 1097;
		public const int TotalDiceMapRun = 1098;
		public const int TotalDiceMapVisit = 1099;
		public const int TotalEngine = 1100;
		public const int TotalLegionBattle = 1101;
		public const int TotalDiamondAdv = 1102;
		public const int TotalTrialTower = 1103;
		public const int TotalZoneDanCount = 1104;
		public const int TotalTohnoPass = 1105;
		public const int TotalCollectionLevel = 1106;
        public const int TotalTrain = 1107;
        public const int TotalThrone = 1108;
        public const int TotalEquipEmblem = 1109;
        public const int TotalEmblemCompose = 1110;
        public const int TotalUnlockHoly = 1111;
        public const int TotalHolyLevel = 1112;
        public const int TotalHeroAwake = 1113;
        public const int TotalSweep = 1114;
        public const int TotalGloryJourneyPass = 1115;
        public const int TotalGEquipLevel = 1118;
        public const int TotalTrainRob = 1119;
        public const int TotalGainGEquip = 1120;
        public const int TotalReinforcementsUp = 1121;
        public const int TotalFishing = 1122;
        public const int TotalGainFish = 1123;
        public const int TotalLodeUnlock = 1124;
        public const int TotalHeroPoetryPass = 1125;
        public const int TotalChargerLevel = 1126;
        public const int TotalAssignQuality = 1127;
        public const int TotalTrialHeroPass = 1128;
        public const int TotalTrainCampGold = 1129;
        public const int TotalTrainCampCoin = 1130;
        public const int TotalTitleLevel = 1131;
        public const int TotalFishLevel = 1132;
        public const int TotalCastlePeakRegion = 1133;
        public const int TotalZoneDanRank = 1134;
        public const int TotalHolyVault = 1135;
        public const int TotalChallengeDungeonLevel = 1136;
        public const int TotalChallengeDungeonChapter = 1137;
        public const int TotalChallengeDungeonBattle = 1138;
        public const int TotalDroneMaxLevel = 1139;
        public const int TotalDroneMaxStar = 1140;
        public const int TotalMazeStorey = 1141;
        public const int TotalMazeWin = 1142;
        public const int TotalHeroSpiritActive = 1143;
        public const int TotalHeroSpiritDraw = 1144;
        public const int TotalJobTraialBox = 1145;
        public const int TotalPictureQualityNum = 1146;
        public const int TotalCharge = 1147;
        public const int TotalEngramForge = 1148;
        public const int TotalDestinyArenaBattle = 1149;
        public const int TotalDestinyArenaCupVote = 1150;
        public const int TotalPartExDraw = 1151;

        /// <summary>
        /// Weekly ids 2001 to 2010 are all at or above MinWeekkyTask, so IsWeekly is true for each
        /// of them.
        /// </summary>
        public const int WeeklyDraw = 2001;
		public const int WeeklySoul = 2002;
		public const int WeeklyShopBuy = 2003;
		public const int WeeklySign = 2004;
		public const int WeeklyLadderWin = 2005;
		public const int WeeklyDailyBoss = 2006;
		public const int WeeklyShapeReinforce = 2007;
		public const int WeeklyRemnant = 2008;
		public const int WeeklyRaceTower = 2009;
		public const int WeekDiamondAdventure = 2010;


		protected string m_Desc;
		protected int m_UnlockId;

		/// <summary>
		/// Both flags are set in OnInitialized from Id and both stay false for ids between the two
		/// bounds.
		/// </summary>
		public bool IsDaily { get; protected set; }
		public bool IsWeekly { get; protected set; }

		protected override void OnInitialized()
		{
			base.OnInitialized();
			// Example: Id 21 gives IsDaily true, Id 1003 leaves both flags false, and Id 2005
			// gives IsWeekly true.
			IsDaily = Id <= TaskPoolConfig.MaxDailyTask;
			IsWeekly = Id >= TaskPoolConfig.MinWeekkyTask;
		}

		/// <summary>
		/// Reading Desc runs Initialize, so the column is loaded on first access rather than when
		/// the row is constructed.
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

		/// <summary>
		/// Like Desc, this getter loads every column on first use, so the setter value can be
		/// replaced by table data if Initialize has not yet run.
		/// </summary>
		public int UnlockId
		{
			get 
			{
				Initialize();
				return m_UnlockId; 
			}
			protected set
			{
				m_UnlockId = value;
			}
		}

		public TaskPoolConfig():base()
		{
			// Pool task rows declare no bonus data, unlike TaskWeeklyRewardConfig, which sets this
			// flag to true.
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// Once m_Initialized is true the method returns false without reading columns again,
			// so repeated getter calls cost only this check.
			if (m_Initialized) return false;
			m_Desc = QueryString("Desc");
			m_UnlockId = QueryInt("UnlockId");
			// The columns are filled before the base call, so they are already set when base
			// initialization runs.
			return base.Initialize();
		}


	}

	/// <summary>
	/// Weekly task table with a second index by task type, built when the table initializes.
	/// </summary>
	[ConfigAttribute((int)ETModel.ConfigType.Static)]
	public class TaskWeeklyConfigCategory : ACategory<TaskWeeklyConfig>
	{
		/// <summary>
		/// Maps a task type to the first enabled row seen for it; it is built in OnInitialized and
		/// handed out by reference through GetTasks.
		/// </summary>
		private Dictionary<int, TaskWeeklyConfig> m_WeeklyTaskDict;

		/// <summary>
		/// Assigned in EndInit and null before that.
		/// </summary>
		public static TaskWeeklyConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			// The index is rebuilt from scratch on each OnInitialized run, so entries from an
			// earlier load are dropped.
			m_WeeklyTaskDict = new Dictionary<int, TaskWeeklyConfig>();
			dict.Foreach((key, value) =>
			{
				// Disabled rows never enter the index, so GetConfig returns null for a type whose
				// only rows are disabled.
				if (value.Disable)
				{
					return;
				}

				// For duplicate types the first row the iteration reaches is kept, and later rows
				// with the same type are ignored.
				if (!m_WeeklyTaskDict.ContainsKey(value.Type))
				{
					m_WeeklyTaskDict.Add(value.Type, value);
				}
			});
		}

		/// <summary>
		/// Returns null when no enabled row has the given type, so callers must check the result.
		/// </summary>
		public TaskWeeklyConfig GetConfig(int type)
		{
			if (m_WeeklyTaskDict.ContainsKey(type))
			{
				return m_WeeklyTaskDict[type];
			}
			return null;
		}

		/// <summary>
		/// Returns the internal dictionary itself, so any change a caller makes alters what
		/// GetConfig sees.
		/// </summary>
		public Dictionary<int, TaskWeeklyConfig> GetTasks()
		{
			return m_WeeklyTaskDict;
		}

		public override Type ConfigType
		{
			get { return typeof(TaskWeeklyConfig); }
		}

		public override string ConfigFile
		{
			get { return "TaskWeeklyConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			// Instance is published only after base.EndInit has finished.
			Instance = this;
		}
	}

	/// <summary>
	/// One weekly task row: Type links it to a pool task, alongside the Value, Active and Disable
	/// columns.
	/// </summary>
	public class TaskWeeklyConfig : IConfig
	{
		/// <summary>
		/// Cached pool task, filled on the first read of Task.
		/// </summary>
		private TaskPoolConfig m_Task;

		public TaskPoolConfig Task
		{
			get
			{
				// Type serves as the pool task id. If the lookup returns null, nothing is cached
				// and every later read repeats the lookup.
				return (m_Task ?? (m_Task = TaskPoolConfigCategory.Instance.Get(this.Type)));
			}
		}

		protected int m_Type;
		protected int m_Value;
		protected int m_Active;
		protected bool m_Disable;


		public int Type
		{
			get 
			{
				Initialize();
				return m_Type; 
			}
			protected set
			{
				m_Type = value;
			}
		}

		public int Value
		{
			get 
			{
				Initialize();
				return m_Value; 
			}
			protected set
			{
				m_Value = value;
			}
		}

		public int Active
		{
			get 
			{
				Initialize();
				return m_Active; 
			}
			protected set
			{
				m_Active = value;
			}
		}

		public bool Disable
		{
			get 
			{
				Initialize();
				return m_Disable; 
			}
			protected set
			{
				m_Disable = value;
			}
		}

		public TaskWeeklyConfig():base()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (m_Initialized) return false;
			m_Type = QueryInt("Type");
			m_Value = QueryInt("Value");
			m_Active = QueryInt("Active");
			// Disable is the flag TaskWeeklyConfigCategory uses to leave a row out of its type
			// index.
			m_Disable = QueryBoolean("Disable");
			return base.Initialize();
		}


	}

	/// <summary>
	/// Weekly reward table, with a query over the extra bonuses of all its rows.
	/// </summary>
	[ConfigAttribute((int)ETModel.ConfigType.Static)]
	public class TaskWeeklyRewardConfigCategory : ACategory<TaskWeeklyRewardConfig>
	{
		/// <summary>
		/// Assigned in EndInit and null before that.
		/// </summary>
		public static TaskWeeklyRewardConfigCategory Instance;


		/// <summary>
		/// True when any reward row has an extra bonus with exactly this condition and value pair.
		/// It stops at the first match and returns false for an empty table.
		/// </summary>
		public bool CheckConditonAndValue(int condition, int value)
		{
			foreach (var info in Values)
			{
				if (info.CheckConditonAndValue(condition, value))
				{
					return true;
				}
			}

			return false;
		}

		public override Type ConfigType
		{
			get { return typeof(TaskWeeklyRewardConfig); }
		}

		public override string ConfigFile
		{
			get { return "TaskWeeklyRewardConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Reward row with four fixed bonus id and number pairs, plus a list of extra bonuses that are
	/// granted only when a per-player check passes.
	/// </summary>
	public class TaskWeeklyRewardConfig : IConfig
	{
		/// <summary>
		/// Built in BuildBonus from the row data and null before that.
		/// </summary>
		private List<TaskAppendBonus> m_AppendBonus;

		protected int m_Require;
		protected int m_BonusNum1;
		protected int m_BonusId1;
		protected int m_BonusNum2;
		protected int m_BonusId2;
		protected int m_BonusNum3;
		protected int m_BonusId3;
		protected int m_BonusNum4;
		protected int m_BonusId4;
		protected string m_BonusAttr;
		protected bool m_IsLast;
		protected int m_Condition1;
		protected int m_CondValue1;
		protected int m_Bonus1;
		protected int m_Num1;
		protected int m_Condition2;
		protected int m_CondValue2;
		protected int m_Bonus2;
		protected int m_Num2;

		protected override void BuildBonus()
		{
			base.BuildBonus();
			// The list is built from the raw row data keyed by the runtime type name, so a
			// subclass would pass its own name.
			m_AppendBonus = TaskAppendBonus.BuildMulti(DB, GetType().Name);
		}

		/// <summary>
		/// Keeps the extra bonuses whose player check passes and collects their Bonus values in
		/// list order. Each call returns a new list, which is empty when no check passes.
		/// </summary>
		public List<BonusInfo> GetAppendBonus(Player player)
		{
			var result = new List<BonusInfo>();
			foreach (var info in m_AppendBonus)
			{
				if (info.CkeckConditon(player))
				{
					result.Add(info.Bonus);
				}
			}

			return result;
		}

		public bool CheckConditonAndValue(int condition, int value)
		{
			// A null or empty extra-bonus list counts as no match.
			if ((m_AppendBonus?.Count ?? 0) <= 0)
			{
				return false;
			}

			foreach (var info in m_AppendBonus)
			{
				// Both fields must match, so a matching condition with a different value does not
				// count.
				if (info.Condition == condition && info.CondintonValue == value)
				{
					return true;
				}
			}

			return false;
		}

		public int Require
		{
			get 
			{
				Initialize();
				return m_Require; 
			}
			protected set
			{
				m_Require = value;
			}
		}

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

		public int BonusNum2
		{
			get 
			{
				Initialize();
				return m_BonusNum2; 
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}

		public int BonusId2
		{
			get 
			{
				Initialize();
				return m_BonusId2; 
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}

		public int BonusNum3
		{
			get 
			{
				Initialize();
				return m_BonusNum3; 
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}

		public int BonusId3
		{
			get 
			{
				Initialize();
				return m_BonusId3; 
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}

		public int BonusNum4
		{
			get 
			{
				Initialize();
				return m_BonusNum4; 
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}

		public int BonusId4
		{
			get 
			{
				Initialize();
				return m_BonusId4; 
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}

		public string BonusAttr
		{
			get 
			{
				Initialize();
				return m_BonusAttr; 
			}
			protected set
			{
				m_BonusAttr = value;
			}
		}

		public bool IsLast
		{
			get 
			{
				Initialize();
				return m_IsLast; 
			}
			protected set
			{
				m_IsLast = value;
			}
		}

		public int Condition1
		{
			get 
			{
				Initialize();
				return m_Condition1; 
			}
			protected set
			{
				m_Condition1 = value;
			}
		}

		public int CondValue1
		{
			get 
			{
				Initialize();
				return m_CondValue1; 
			}
			protected set
			{
				m_CondValue1 = value;
			}
		}

		public int Bonus1
		{
			get 
			{
				Initialize();
				return m_Bonus1; 
			}
			protected set
			{
				m_Bonus1 = value;
			}
		}

		public int Num1
		{
			get 
			{
				Initialize();
				return m_Num1; 
			}
			protected set
			{
				m_Num1 = value;
			}
		}

		public int Condition2
		{
			get 
			{
				Initialize();
				return m_Condition2; 
			}
			protected set
			{
				m_Condition2 = value;
			}
		}

		public int CondValue2
		{
			get 
			{
				Initialize();
				return m_CondValue2; 
			}
			protected set
			{
				m_CondValue2 = value;
			}
		}

		public int Bonus2
		{
			get 
			{
				Initialize();
				return m_Bonus2; 
			}
			protected set
			{
				m_Bonus2 = value;
			}
		}

		public int Num2
		{
			get 
			{
				Initialize();
				return m_Num2; 
			}
			protected set
			{
				m_Num2 = value;
			}
		}

		public TaskWeeklyRewardConfig():base()
		{
			// Unlike the other tables in this file, reward rows set m_HasBonus to true.
			m_HasBonus = true;
		}

		/// <summary>
		/// Reads all nineteen columns once. The Condition, CondValue, Bonus and Num columns are
		/// stored here as plain values and are not what CheckConditonAndValue inspects.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized) return false;
			m_Require = QueryInt("Require");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum4 = QueryInt("BonusNum4");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusAttr = QueryString("BonusAttr");
			m_IsLast = QueryBoolean("IsLast");
			m_Condition1 = QueryInt("Condition1");
			m_CondValue1 = QueryInt("CondValue1");
			m_Bonus1 = QueryInt("Bonus1");
			m_Num1 = QueryInt("Num1");
			m_Condition2 = QueryInt("Condition2");
			m_CondValue2 = QueryInt("CondValue2");
			m_Bonus2 = QueryInt("Bonus2");
			m_Num2 = QueryInt("Num2");
			return base.Initialize();
		}


	}
}
