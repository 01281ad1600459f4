using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// A player's role: the domain of every record it owns, kept in the user store under
    /// "role:&lt;guid&gt;". Player is the player that holds it while it is loaded. Rewards and the
    /// dirty actions gather what one request changed; the reply takes them.
    /// </summary>
    public partial class Role : DDomain
    {
        public const string DOMAIN_PREFIX = "role:";

        public readonly long Guid;

        public Player Player;

        public readonly PlayerProfile Profile;

        public readonly RoleFigure Figure;

        public readonly DailyData Daily;

        public readonly WeeklyData Weekly;

        public readonly MonthlyData Monthly;

        public readonly ChargeData Charge;

        public readonly RoleRecord Record;

        public readonly RoleDailyRecord DailyRecord;

        public readonly RoleWeeklyRecord WeeklyRecord;

        public readonly PartExInfo PartExInfo;

        public readonly LegionInfo Legion;

        public readonly JobTrialInfo JobTrialInfo;

        public readonly AbyssInfo AbyssInfo;

        public readonly SerProfileInfo SerProfile;

        public readonly ZoneCupRoleInfo ZoneCup;

        public readonly LegionCupRoleInfo LegionCupRoleInfo;

        public readonly ThemeContainer Themes;

        public readonly ActivityContainer Activities;

        public readonly ItemContainer Items;

        public readonly CollectionContainer Collections;

        public readonly AppellationContainer Appellation;

        public readonly ThroneContainer Thrones;

        public readonly DroneContainer DroneContainer;

        public readonly EquipContainer Equips;

        public readonly HeroEquipContainer HeroEquips;

        public readonly UnitContainer UnitContainer;

        public readonly SpecialUnitContainer SpecialUnit;

        public readonly HolyItemContainer HolyItems;

        public readonly LodeContainer Lodes;

        public readonly RelicContainer Relics;

        public readonly ShapeContainer ShapeContainer;

        public readonly TeamContainer Teams;

        public readonly TeamPresetContainer TeamPresets;

        public readonly SecretMapNodeContainer SecretMapNodeContainer;

        public readonly SecretMapAssignContainer SecretMapAssignContainer;

        public readonly RewardBoardContainer RewardBoard;

        public readonly HeroSpiritContainer HeroSpiritContainer;

        public readonly RewardInfos Rewards = new RewardInfos();

        /// <summary>
        /// The levels of the story map the role passed (PlayerProfile.RefreshTotalPassLevel).
        /// </summary>
        public int TotalPassLevel;

        /// <summary>
        /// Power changed during the request and not yet sent ("_power").
        /// </summary>
        public long DirtyPower;

        private readonly HashSet<int> m_DirtyActions = new HashSet<int>();

        public override Redis Redis => Redis.USER;

        public Role(long guid) : base(DOMAIN_PREFIX + RadixHelper.UID(guid))
        {
            Guid = guid;
            Profile = new PlayerProfile(this);
            Figure = new RoleFigure(this);
            Daily = new DailyData(this);
            Weekly = new WeeklyData(this);
            Monthly = new MonthlyData(this);
            Charge = new ChargeData(this);
            Record = new RoleRecord(this);
            DailyRecord = new RoleDailyRecord(this);
            WeeklyRecord = new RoleWeeklyRecord(this);
            PartExInfo = new PartExInfo(this);
            Legion = new LegionInfo(this);
            JobTrialInfo = new JobTrialInfo(this);
            AbyssInfo = new AbyssInfo(this);
            SerProfile = new SerProfileInfo(this);
            ZoneCup = new ZoneCupRoleInfo(this);
            LegionCupRoleInfo = new LegionCupRoleInfo(this);
            Themes = new ThemeContainer(this);
            Activities = new ActivityContainer(this);
            Items = new ItemContainer(this);
            Collections = new CollectionContainer(this);
            Appellation = new AppellationContainer(this);
            Thrones = new ThroneContainer(this);
            DroneContainer = new DroneContainer(this);
            Equips = new EquipContainer(this);
            HeroEquips = new HeroEquipContainer(this);
            UnitContainer = new UnitContainer(this);
            SpecialUnit = new SpecialUnitContainer(this);
            HolyItems = new HolyItemContainer(this);
            Lodes = new LodeContainer(this);
            Relics = new RelicContainer(this);
            ShapeContainer = new ShapeContainer(this);
            Teams = new TeamContainer(this);
            TeamPresets = new TeamPresetContainer(this);
            SecretMapNodeContainer = new SecretMapNodeContainer(this);
            SecretMapAssignContainer = new SecretMapAssignContainer(this);
            RewardBoard = new RewardBoardContainer(this);
            HeroSpiritContainer = new HeroSpiritContainer(this);
            SecretMapInfo = new SecretMapInfo(this);
            DiceMapInfo = new DiceMapInfo(this);
            DiceMapNodeContainer = new DiceMapNodeContainer(this);
            CreateInfos();
            AwakeItems();
            CreateUnits();
            CreateZodiac();
            CreateThemeInfos();
            TrialNodeContainer = new TrialNodeContainer(this);
        }

        public string Name => Figure.Name;

        public int Level => Figure.Level;

        public long MaxPower => Figure.MaxPower;

        public int VipLevel => Charge.Level;

        /// <summary>
        /// The role's id in messages between servers.
        /// </summary>
        public long ActorId => Guid;

        /// <summary>
        /// A new id for an instance the role gets (an item, a unit…), and its text form.
        /// </summary>
        public long BuildIID() => IdGenerater.GenerateId();

        public string BuildGUID() => RadixHelper.UID(BuildIID());

        public void LogError(string message)
        {
            Log.Error($"{this}: {message}");
        }

        /// <summary>
        /// The message goes with the reply of the request under way ("_extra").
        /// </summary>
        public void AddExtraMessage(int type, params object[] args)
        {
            Player?.AddExtraMessage(type, args);
        }

        /// <summary>
        /// A push to the connected client; nothing happens while the role has no player.
        /// </summary>
        public void SendMessage(ushort msgId, DData data)
        {
            Player?.SendMessage(msgId, data);
        }

        /// <summary>
        /// Marks an action to run when the request ends (1: the power changed).
        /// </summary>
        public void SetActionDirty(int action = 1)
        {
            m_DirtyActions.Add(action);
        }

        /// <summary>
        /// True once for an action marked since the last check.
        /// </summary>
        public bool CheckActionDirty(int action)
        {
            return m_DirtyActions.Remove(action);
        }

        public override string ToString()
        {
            return $"{Name}({RadixHelper.UID(Guid)})";
        }
    }
}
