/*
 * Holds team configuration: lineups loaded from the TeamConfig table, conversion between team
 * numbers and TeamType values, and per-team rule lookups that read RoleTeamConfigCategory. When
 * the table initializes, each row's slot unit ids are rewritten to channel part ids, so later
 * readers of Other see the rewritten ids. GetFullTeam packs a row's slots, optional shape and
 * extra team data into one DData. GetFirstGuard reads the first guard unit back out of slot data.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute((int)ETModel.ConfigType.Static)]
	public class TeamConfigCategory : ACategory<TeamConfig>
	{
		public static TeamConfigCategory Instance;

		/// <summary>
		/// Runs on each table load and changes each row's Other data in place.
		/// </summary>
		protected override void OnInitialized()
		{
			base.OnInitialized();
			foreach (var info in Values)
			{
				info.NormalizeChannelPartIds();
			}
		}

		/// <summary>
		/// Result layout: ExtTeam keys sit at the top level, next to a "team" entry that holds
		/// TeamType, SlotInfos and, only when it is positive, Shape.
		/// </summary>
		public DData GetFullTeam(int configId, TeamType teamType = TeamType.Null)
		{
			var teamConfig = Get(configId);
			var result = new DData();
			var team = new DData();
			team.Set("TeamType", teamType);
			team.Set("SlotInfos", BattleHelper.ExchangeDb(teamConfig, 0));
			var shape = teamConfig.Other.QueryInt("Shape", 0);
			if (shape > 0)
			{
				team.SetInt("Shape", shape);
			}
			// ExtTeam is copied into the still-empty result, so the Name check below only sees
			// keys that ExtTeam supplied.
			var extTeam = teamConfig.Other.QueryData("ExtTeam");
			if (extTeam != null)
			{
				DDataHelper.CopyEx(result, extTeam);
			}
			if (result.ContainsKey("Name"))
			{
				result.SetBoolean("isLocalName", true);
			}
			result.SetData("team", team);
			return result;
		}

		/// <summary>
		/// Scans SlotInfos in order and returns the UnitId of the first entry whose Slot lies in
		/// 101 through 106. Null input, a missing or empty list, or no such slot all fall back to
		/// 12002. A matching slot without a UnitId yields 0, not the fallback.
		/// </summary>
		public int GetFirstGuard(DData teamDb)
		{
			if (teamDb == null)
			{
				return 12002;
			}
			var list = teamDb.QueryDataList("SlotInfos", false);
			if (list != null && list.Count > 0)
			{
				for (int i = 0; i < list.Count; ++i)
				{
					var item = list[i];
					var slot = item.QueryInt("Slot", 0);
					if (slot >= 101 && slot <= 106)
					{
						var unitId = item.QueryInt("UnitId", 0);
						return unitId;
					}
				}
			}
			return 12002;
		}

		public override Type ConfigType
		{
			get { return typeof(TeamConfig); }
		}

		public override string ConfigFile
		{
			get { return "TeamConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class TeamConfig : IConfig
	{
		/// <summary>
		/// Team numbers. Those above Common map to TeamType values of 100 and up through
		/// GetTeamType.
		/// </summary>
		public const int Null = 0;
		public const int Default = 1;
		public const int Common = 30;
		public const int TeamPVP = 31;
		public const int Trial = 32;
		public const int ThemeHero = 33;
		public const int ExercisePve = 34;
		public const int ExercisePvp = 35;
		public const int SecretMap = 36;
		public const int LegionWarDef = 37;
		public const int LegionWarAtk = 38;
		public const int TrialTowerSingle = 39;
		public const int BossRise = 40;
        public const int HeroPoetry = 41;
        public const int ChallengeDungeon1 = 42;
        public const int ChallengeDungeon2 = 43;
        public const int ChallengeDungeon3 = 44;
        public const int HolyVault = 45;
        public const int GodFall1 = 46;
        public const int GodFall2 = 47;
        public const int GodFall3 = 48;
        public const int Maze = 49;
		public const int JobTrial1 = 50;
        public const int JobTrial2 = 51;
        public const int JobTrial3 = 52;
		public const int VoidClash1 = 53;
        public const int VoidClash2 = 54;
        public const int VoidClash3 = 55;
        public const int GodFall4 = 56;
		public const int GodFall5 = 57;
        public const int DestinyArena1 = 58;
        public const int DestinyArena2 = 59;
        public const int DestinyArena3 = 60;

        /// <summary>
        /// Numbers from Revision upward pass through GetTeamType unchanged.
        /// </summary>
        public const int Revision = 1000;
		public const int ShapeGuide_Left = 5;
		public const int ShapeGuide_Right = 6;
        public const int FirstCharge = 7;
		public const int FirstCharge2 = 8;
		public const int FirstCharge3 = 9;
		public const int SimulateNew = 9998;
		public const int Simulate = 9999;
		public const int SimulatePlayer = 10001;
		public const int Narcissus = 10002;

		protected int m_Castle;
		protected int m_Level;
		protected DData m_Other;

		/// <summary>
		/// Rewrites UnitId only when GetChannelPartId returns a different id. Rows without Other or
		/// without SlotInfos are left as they are.
		/// </summary>
		internal void NormalizeChannelPartIds()
		{
			var slots = Other?.QueryDataList("SlotInfos", false);
			if (slots == null)
			{
				return;
			}
			foreach (var info in slots)
			{
				var unitId = info.QueryInt("UnitId", 0);
				var partId = UnitConfigCategory.GetChannelPartId(unitId);
				if (partId != unitId)
				{
					info.SetInt("UnitId", partId);
				}
			}
		}

		/// <summary>
		/// Builds a row in memory without table data. m_Initialized is set first so later getter
		/// calls skip Initialize and keep these Castle and Level values, while Other stays null.
		/// </summary>
		public static TeamConfig Create(int castleId, int level = 1)
		{
			var result = new TeamConfig();
			result.m_Initialized = true;
			result.Id = TeamConfig.Null;
			result.Castle = castleId;
			result.Level = level;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TeamType GetTeamType(int teamNo)
		{
			if (teamNo <= TeamConfig.Common || teamNo >= TeamConfig.Revision)
			{
				return (TeamType)teamNo;
			}
			return (TeamType)(100 + teamNo - TeamConfig.Common);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static int GetTeam(TeamType type)
		{
			if ((int)type >= 100 && (int)type < TeamConfig.Revision)
			{
				return TeamConfig.Common + (int)type - 100;
			}
			return (int)type > 0 ? (int)type : TeamConfig.Default;
		}

		/// <summary>
		/// True for every number above 30, including the Revision and Simulate numbers.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool IsSpecial(int no)
		{
			return no > TeamConfig.Common;
		}

		/// <summary>
		/// A missing role team row allows reinforcements; only a row with NoAssist turns them off.
		/// </summary>
		public static bool EnableReinforcement(int teamNo)
		{
			var teamconfig = RoleTeamConfigCategory.Instance.Get(teamNo);
			if (teamconfig != null && teamconfig.NoAssist) 
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only when a role team row exists and has CanEmpty set.
		/// </summary>
		public static bool CanAllGuardDown(int teamNo)
		{
			var teamConfig = RoleTeamConfigCategory.Instance.GetConfig(teamNo);
			if ((teamConfig)?.CanEmpty ?? false)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A row with CanEmpty never auto-fills, even without NoAutoFill, and a missing row means
		/// auto-fill.
		/// </summary>
		public static bool ShouldAutoFill(int teamNo)
		{
			var teamConfig = RoleTeamConfigCategory.Instance.GetConfig(teamNo);
			if (teamConfig != null)
			{
				if (teamConfig.CanEmpty || teamConfig.NoAutoFill)
				{
					return false;
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool IsMultiSkillMutex(TeamType teamType)
		{
			return IsMultiSkillMutex(TeamConfig.GetTeam(teamType));
		}

		public static bool IsMultiSkillMutex(int teamNo)
		{
			var teamConfig = RoleTeamConfigCategory.Instance.GetConfig(teamNo);
			if ((teamConfig)?.SkillMutex ?? false)
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool IsLinkNo(int no)
		{
			return no == TeamConfig.SecretMap;
		}

		/// <summary>
		/// Returns the smallest of the factory slot count, a positive CastleSkill limit and the
		/// battle-type limit. Example: 5 slots, CastleSkill 4 and VoidClash give 3; CastleSkill 0
		/// or a missing row leaves the slot count in place.
		/// </summary>
		public static int GetMaxShapeSkillCount(TeamType teamType, BattleType battleType = BattleType.None)
		{
			var count = ShapeFactoryConfigCategory.Instance.GetSlotCount();
			var teamConfig = RoleTeamConfigCategory.Instance.GetConfig(teamType);
			if ((teamConfig)?.CastleSkill > 0)
			{
				if (teamConfig.CastleSkill < count)
					count = teamConfig.CastleSkill;
			}
			var battleTypeMax = GetBattleTypeSkillLimit(battleType);
			if (battleTypeMax >= 0 && battleTypeMax < count)
			{
				count = battleTypeMax;
			}
			return count;
		}

		/// <summary>
		/// Uses the same capping as GetMaxShapeSkillCount, but starts from the number of collection
		/// slots and uses CollectSkill.
		/// </summary>
		public static int GetMaxCollectSkillCount(TeamType teamType, BattleType battleType = BattleType.None)
		{
			var count = CommonConfig.CollectionSlots.Length;
			var teamConfig = RoleTeamConfigCategory.Instance.GetConfig(teamType);
			if ((teamConfig)?.CollectSkill > 0)
			{
				if (teamConfig.CollectSkill < count)
					count = teamConfig.CollectSkill;
			}
			var battleTypeMax = GetBattleTypeSkillLimit(battleType);
			if (battleTypeMax >= 0 && battleTypeMax < count)
			{
				count = battleTypeMax;
			}
			return count;
		}

		/// <summary>
		/// A result of -1 means no battle-type cap; only VoidClash is capped, at 3.
		/// </summary>
		private static int GetBattleTypeSkillLimit(BattleType battleType)
		{
			if (battleType == BattleType.VoidClash) return 3;
			return -1;
		}

		public int Castle
		{
			get
			{
				Initialize();
				return m_Castle;
			}
			protected set
			{
				m_Castle = value;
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

		public DData Other
		{
			get
			{
				Initialize();
				return m_Other;
			}
			protected set
			{
				m_Other = value;
			}
		}

		public TeamConfig() : base()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (m_Initialized) return false;
			m_Castle = QueryInt("Castle");
			m_Level = QueryInt("Level");
			// Other holds the slot data that NormalizeChannelPartIds later rewrites.
			m_Other = QueryDataS("Other");
			return base.Initialize();
		}


	}

	[ConfigAttribute((int)ETModel.ConfigType.Static)]
	public class TeamPresetConfigCategory : ACategory<TeamPresetConfig>
	{
		public static TeamPresetConfigCategory Instance;

		/// <summary>
		/// Rows are keyed by team count, so this is a plain id lookup.
		/// </summary>
		public TeamPresetConfig GetConfig(int teamCount)
		{
			return Get(teamCount);
		}

		public override Type ConfigType
		{
			get { return typeof(TeamPresetConfig); }
		}

		public override string ConfigFile
		{
			get { return "TeamPresetConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
