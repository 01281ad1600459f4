/*
 * Loads team formation rows and indexes them for lookup by team number, team type, multi-team
 * group and theme. OnInitialized walks every row once. Rows with a positive Group go into a group
 * list and rows with a positive Theme into a theme list; a row can land in both, and list order
 * follows dict iteration order. A parallel map of ids per group is built afterwards. Each
 * RoleTeamConfig reads its columns lazily and asks its category for its group's size and its own
 * position in it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class RoleTeamConfigCategory : ACategory<RoleTeamConfig>
	{
		/// <summary>
		/// Maps a group number to its rows. Groups of 0 or below are never stored.
		/// </summary>
		private Dictionary<int, List<RoleTeamConfig>> m_Groups;
		/// <summary>
		/// Same keys as m_Groups, holding just the row ids in the same order.
		/// </summary>
		private Dictionary<int, List<int>> m_GroupIds;
		/// <summary>
		/// Maps a theme id to its rows. Themes of 0 or below are never stored.
		/// </summary>
		private Dictionary<int, List<RoleTeamConfig>> m_Themes;

		public static RoleTeamConfigCategory Instance;

		/// <summary> Boss崛起的队伍 (RoleTeamConfig.BossRise) </summary>
		public const int BOSS_RISE_TEAM_ID = RoleTeamConfig.BossRise;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Themes = new Dictionary<int, List<RoleTeamConfig>>();
			m_Groups = new Dictionary<int, List<RoleTeamConfig>>();
			m_GroupIds = new Dictionary<int, List<int>>();
			foreach (var i in dict.Values)
			{
				if (i.Group > 0)
				{
					if (!m_Groups.TryGetValue(i.Group, out var configs))
					{
						// Capacity 3 is only the initial size; the list grows past it.
						configs = new List<RoleTeamConfig>(3);
						m_Groups.Add(i.Group, configs);
					}
					configs.Add(i);
				}

				if (i.Theme > 0)
				{
					if (!m_Themes.TryGetValue(i.Theme, out var configs))
					{
						configs = new List<RoleTeamConfig>(3);
						m_Themes.Add(i.Theme, configs);
					}
					configs.Add(i);
				}
			}

			// Runs after the loop so that every group list is complete before its ids are copied.
			foreach (var kv in m_Groups)
			{
				m_GroupIds.Add(kv.Key, kv.Value.Select(t => t.Id).ToList());
			}
		}

		public RoleTeamConfig GetConfig(int teamNo)
		{
			return Get(teamNo);
		}

		public RoleTeamConfig GetConfig(TeamType teamType)
		{
			// TeamConfig.GetTeam maps the team type to a team number, which is then looked up as a
			// row id.
			return Get(TeamConfig.GetTeam(teamType));
		}

		/// <summary>
		/// Returns the stored list itself, not a copy. Returns null for an unknown group or group
		/// 0.
		/// </summary>
		public List<RoleTeamConfig> GetConfigs(int group)
		{
			if(m_Groups.TryGetValue(group, out List<RoleTeamConfig> team))
				return team;

			return null;
		}

		/// <summary>
		/// Returns 0 for an unknown group, so a row with Group 0 reports size 0.
		/// </summary>
		public int GetMultiSize(int group)
		{
			if (m_Groups.TryGetValue(group, out List<RoleTeamConfig> team))
				return team.Count;

			return 0;
		}

		public List<int> GetConfigIds(int group)
		{
			if (m_GroupIds.TryGetValue(group, out List<int> team))
				return team;

			return null;
		}

		/// <summary>
		/// With throwIfNoExist set, a missing theme is logged as an error naming the theme from
		/// ThemesConfigCategory. The method returns null in both cases.
		/// </summary>
		public List<RoleTeamConfig> GetConfigsByTheme(int themeId, bool throwIfNoExist = false)
		{
			if (m_Themes.TryGetValue(themeId, out var team))
				return team;

			if (throwIfNoExist)
			{
				var themeCfg = ThemesConfigCategory.Instance.Get(themeId);
				Log.Error($"主题活动({themeCfg.Name}/{themeCfg.Id})未在{nameof(RoleTeamConfig)}配置队伍");
			}

			return null;
		}

		/// <summary>
		/// 仅兼容当前配置的深渊数据，无法处理异常。多个阵形算法另外处理
		/// </summary>
		public RoleTeamConfig GetConfigByTheme(int themeId)
		{
			// Takes the first row in dict iteration order; returns null for an unknown theme.
			if (m_Themes.TryGetValue(themeId, out var team))
				return team[0];

			return null;
		}

		public override Type ConfigType => typeof(RoleTeamConfig);
		public override string ConfigFile => "RoleTeamConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class RoleTeamConfig : IConfig
	{
		/// <summary>
		/// Computed from Id on every read, not stored.
		/// </summary>
		public TeamType TeamType
		{
			get
			{
				return TeamConfig.GetTeamType(Id);
			}
		}

		/// <summary> PVE(Id = 1) </summary>
		public const int TeamPVE = 1;
		/// <summary> PVP(Id = 31) </summary>
		public const int TeamPVP = 31;
		/// <summary> 试炼(Id = 32) </summary>
		public const int Trial = 32;
		/// <summary> 配角活动(Id = 33) </summary>
		public const int ThemeHero = 33;
		/// <summary> 竞技场PVE(Id = 34) </summary>
		public const int ExercisePve = 34;
		/// <summary> 竞技场PVP(Id = 35) </summary>
		public const int ExercisePvp = 35;
		/// <summary> 秘境(Id = 36) </summary>
		public const int SecretMap=36;
		/// <summary> 军团战(Id = 38) </summary>
		public const int LegionWarAtk = 38;
		/// <summary> 单人试炼塔(Id = 39) </summary>
		public const int TrialTowerSingle = 39;
		/// <summary> Boss崛起(Id = 40) </summary>
		public const int BossRise = 40;
		/// <summary> 诗歌(Id = 41) </summary>
		public const int HeroPoetry = 41;
		/// <summary> 挑战1(Id = 42) </summary>
		public const int ChallengeDungeon1 = 42;
		/// <summary> 挑战2(Id = 43) </summary>
		public const int ChallengeDungeon2 = 43;
		/// <summary> 挑战3(Id = 44) </summary>
		public const int ChallengeDungeon3 = 44;
		/// <summary> 神迹阶梯(Id = 45) </summary>
		public const int HolyVault = 45;
		/// <summary> 神域之争1(Id = 46) </summary>
		public const int GodFall1 = 46;
		/// <summary> 神域之争2(Id = 47) </summary>
		public const int GodFall2 = 47;
		/// <summary> 神域之争3(Id = 48) </summary>
		public const int GodFall3 = 48;
		/// <summary> 迷宫(Id = 49) </summary>
		public const int Maze = 49;
		/// <summary> 全息试炼1(Id = 50) </summary>
		public const int JobTrial1 = 50;
		/// <summary> 全息试炼2(Id = 51) </summary>
		public const int JobTrial2 = 51;
		/// <summary> 全息试炼3(Id = 52) </summary>
		public const int JobTrial3 = 52;
		/// <summary> 虚无之战1(Id = 53) </summary>
		public const int VoidClash1 = 53;
		/// <summary> 虚无之战2(Id = 54) </summary>
		public const int VoidClash2 = 54;
		/// <summary> 虚无之战3(Id = 55) </summary>
		public const int VoidClash3 = 55;
		/// <summary> 神域之争4(Id = 56) </summary>
		public const int GodFall4 = 56;
		/// <summary> 神域之争5(Id = 57) </summary>
		public const int GodFall5 = 57;
		/// <summary> 宿命竞技场1(Id = 58) </summary>
		public const int DestinyArena1 = 58;
		/// <summary> 宿命竞技场2(Id = 59) </summary>
		public const int DestinyArena2 = 59;
		/// <summary> 宿命竞技场3(Id = 60) </summary>
		public const int DestinyArena3 = 60;
		/// <summary> 战术演练攻击(Id = 1501) </summary>
		public const int TacticalTrialAttack = 1501;
		/// <summary> 战术演练防御(Id = 1502) </summary>
		public const int TacticalTrialDefense = 1502;

		/// <summary> 挑战第一组 </summary>
		public const int ChallengeDungeon = 42;
		/// <summary> 神域之争第一组 </summary>
		public const int GodFallGroup1 = 46;
		/// <summary> 神域之争第二组 </summary>
		public const int GodFallGroup2 = 48;
		/// <summary> 个人全息试炼（全息试炼最后一个） </summary>
		public const int JobTrial = 51;
		/// <summary> 虚无之战 </summary>
		public const int VoidClash = 53;
		/// <summary> 宿命竞技场 </summary>
		public const int DestinyArena = 58;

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

		protected int m_Theme;
		public int Theme
		{
			get
			{
				Initialize();
				return m_Theme;
			}
			protected set => m_Theme = value;
		}

		protected int m_Rule;
		public int Rule
		{
			get
			{
				Initialize();
				return m_Rule;
			}
			protected set => m_Rule = value;
		}

		/// <summary>
		/// This is the same test OnInitialized uses to put a row into a group list.
		/// </summary>
		public bool IsMulti => Group > 0;

		/// <summary>
		/// Bit test on Rule: Rule 3 has LimitNum (1) set, while Rule 2 does not.
		/// </summary>
		public bool IsLimitNum => RoleTeamRule.HasFlag(Rule, RoleTeamRule.LimitNum);

		public bool IsLimitCastleSkill => CastleSkill > 0;

		public bool IsLimitCollectSkill => CollectSkill > 0;

		/// <summary>
		/// These three go through m_Category, so they need the owning category and are meant for
		/// rows where IsMulti is true. For Group 0, GetConfigs returns null.
		/// </summary>
		public int MultiSize => (m_Category as RoleTeamConfigCategory).GetMultiSize(Group);

		/// <summary>
		/// Position in the group's list. In a group of three rows, the second one in dict order
		/// gives 1.
		/// </summary>
		public int MultiIndex => (m_Category as RoleTeamConfigCategory).GetConfigs(Group).IndexOf(this);

		public List<RoleTeamConfig> MulitList => (m_Category as RoleTeamConfigCategory).GetConfigs(Group);

		protected int m_HeroNum;
		public int HeroNum
		{
			get
			{
				Initialize();
				return m_HeroNum;
			}
			protected set => m_HeroNum = value;
		}

		protected int m_GuardNum;
		public int GuardNum
		{
			get
			{
				Initialize();
				return m_GuardNum;
			}
			protected set => m_GuardNum = value;
		}

		protected int m_ChargerNum;
		public int ChargerNum
		{
			get
			{
				Initialize();
				return m_ChargerNum;
			}
			protected set => m_ChargerNum = value;
		}

		/// <summary>
		/// A positive HeroNum is the cap; otherwise guards and chargers add up. Example: HeroNum 0,
		/// GuardNum 2 and ChargerNum 3 give 5.
		/// </summary>
		public int GetMaxHeroNum()
		{
			if (HeroNum > 0)
				return HeroNum;

			return GuardNum + ChargerNum;
		}

		protected int m_CastleSkill;
		public int CastleSkill
		{
			get
			{
				Initialize();
				return m_CastleSkill;
			}
			protected set => m_CastleSkill = value;
		}

		protected int m_CollectSkill;
		public int CollectSkill
		{
			get
			{
				Initialize();
				return m_CollectSkill;
			}
			protected set => m_CollectSkill = value;
		}

		protected int m_EngramSkill;
		public int EngramSkill
		{
			get
			{
				Initialize();
				return m_EngramSkill;
			}
			protected set => m_EngramSkill = value;
		}

		protected bool m_HeroMutex;
		public bool HeroMutex
		{
			get
			{
				Initialize();
				return m_HeroMutex;
			}
			protected set => m_HeroMutex = value;
		}

		protected bool m_PartMutex;
		public bool PartMutex
		{
			get
			{
				Initialize();
				return m_PartMutex;
			}
			protected set => m_PartMutex = value;
		}

		protected bool m_SkillMutex;
		public bool SkillMutex
		{
			get
			{
				Initialize();
				return m_SkillMutex;
			}
			protected set => m_SkillMutex = value;
		}

		protected bool m_ShapeMutex;
		public bool ShapeMutex
		{
			get
			{
				Initialize();
				return m_ShapeMutex;
			}
			protected set => m_ShapeMutex = value;
		}

		protected bool m_CanQuick;
		public bool CanQuick
		{
			get
			{
				Initialize();
				return m_CanQuick;
			}
			protected set => m_CanQuick = value;
		}

		protected bool m_CanEmpty;
		public bool CanEmpty
		{
			get
			{
				Initialize();
				return m_CanEmpty;
			}
			protected set => m_CanEmpty = value;
		}

		protected bool m_NoAssist;
		public bool NoAssist
		{
			get
			{
				Initialize();
				return m_NoAssist;
			}
			protected set => m_NoAssist = value;
		}

		protected bool m_NoAutoFill;
		public bool NoAutoFill
		{
			get
			{
				Initialize();
				return m_NoAutoFill;
			}
			protected set => m_NoAutoFill = value;
		}

		protected bool m_NoTurret;
		public bool NoTurret
		{
			get
			{
				Initialize();
				return m_NoTurret;
			}
			protected set => m_NoTurret = value;
		}

		protected bool m_NoArmor;
		public bool NoArmor
		{
			get
			{
				Initialize();
				return m_NoArmor;
			}
			protected set => m_NoArmor = value;
		}

		protected bool m_EngramMutex;
		public bool EngramMutex
		{
			get
			{
				Initialize();
				return m_EngramMutex;
			}
			protected set => m_EngramMutex = value;
		}

		public RoleTeamConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// Loads every column on the first call only; later calls return false.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Column names must match the table headers exactly.
			m_Group = QueryInt("Group");
			m_Theme = QueryInt("Theme");
			m_Rule = QueryInt("Rule");
			m_HeroNum = QueryInt("HeroNum");
			m_GuardNum = QueryInt("GuardNum");
			m_ChargerNum = QueryInt("ChargerNum");
			m_CastleSkill = QueryInt("CastleSkill");
			m_CollectSkill = QueryInt("CollectSkill");
			m_EngramSkill = QueryInt("EngramSkill");
			m_HeroMutex = QueryBoolean("HeroMutex");
			m_PartMutex = QueryBoolean("PartMutex");
			m_SkillMutex = QueryBoolean("SkillMutex");
			m_ShapeMutex = QueryBoolean("ShapeMutex");
			m_CanQuick = QueryBoolean("CanQuick");
			m_CanEmpty = QueryBoolean("CanEmpty");
			m_NoAssist = QueryBoolean("NoAssist");
			m_NoAutoFill = QueryBoolean("NoAutoFill");
			m_NoTurret = QueryBoolean("NoTurret");
			m_NoArmor = QueryBoolean("NoArmor");
			m_EngramMutex = QueryBoolean("EngramMutex");
		}
	}

	/// <summary>
	/// Rule values are bit flags combined into RoleTeamConfig.Rule.
	/// </summary>
	public class RoleTeamRule
	{
		public const int None = 0;
		public const int LimitNum = 1;


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static bool HasFlag(int rules, int flag)
		{
			// A flag of 0 never matches, so HasFlag(rules, None) is always false.
			return (rules & flag) != 0;
		}
	}
}
