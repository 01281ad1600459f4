/*
 * Declares named constant values: enums for kinds, triggers, targets, grades and tags, plus static
 * classes of const strings or ints for cases where the raw value is passed around directly. No
 * type holds state or calls another. Every member is a compile-time constant, so its value is
 * copied into each caller when the caller is built, and changing a number here requires rebuilding
 * those callers. Several enums give one number two names, declare members out of numeric order, or
 * use single-bit values meant for combining, and these cases are noted where they occur.
 */
namespace ETHotfix
{
    /// <summary>
    /// Values run without gaps from None 0 to FloorFront 13. Since None is 0, an unset field of
    /// this type reads as None.
    /// </summary>
    public enum MagicPlace
    {
        None = 0,
        Center = 1,
        Offset = 2,
        CastleTrans = 3,
        Hited = 4,
        Land = 5,
        ObliqueLine2X = 6,
        Position = 7,
        ShootOffset = 8,
        MapCenter = 9,
        Floor = 10,
        UnderCastle = 11,
        NearFloor = 12,
        FloorFront = 13,
    }
    
    /// <summary>
    /// Named values 0 to 52 are contiguous, and StarBattle stands apart at 99. A range test such as
    /// value &lt;= 52 therefore leaves StarBattle out.
    /// </summary>
    public enum MethodTriggerType
    {
        /// <summary>
        /// A buff with no trigger of its own fires once, when it is put on (the same as Active).
        /// </summary>
        None = 0,
        /// <summary>
        /// Active shares the value 0 with None, so the two compare equal and an unset field matches
        /// both. When one value has two names, Enum.ToString may return either name, so code should
        /// compare values rather than name text.
        /// </summary>
        Active = 0,
        Attack = 1,
        Hit = 2,
        Hited = 3,
        Dying = 4,
        Dead = 5,
        Kill = 6,
        ChangeHp = 7,
        ChangeLife = 8,
        Shoot = 9,
        BeforeAttack = 10,
        BeforeDead = 11,
        Crit = 12,
        Shield = 13,
        SkillRelease = 14,
        Cure = 15,
        SummonerChgHp = 16,
        Damage = 17,
        Summon = 18,
        NoCrit = 19,
        AnyHited = 20,
        AtkPhysics = 21,
        AtkMagic = 22,
        AnyHitedPhysics = 23,
        AnyHitedMagic = 24,
        AtkClose = 25,
        AtkRemote = 26,
        SkillHit = 27,
        AddShield = 28,
        ChgAtkTarget = 29,
        SkillSelf = 30,
        SkillTarget = 31,
        RemoveShield = 32,
        CureTarget = 33,
        AfterSkillRelease = 34,
        HitedPhysics = 35,
        HitedMagic = 36,
        DamagePhysics = 37,
        DamageMagic = 38,
        SummonDie = 39,
        MainHited = 40,
        Dazy = 41,
        CalRealDamage = 42,
        CalBuffLastTime = 43,
        BeforeAddBuff = 44,
        AfterActiveBuff = 45,
        PreHited = 46,
        AtkAndSkill = 47,
        BeforeMainSkill = 48,
        Dodge = 49,
        Crited = 50,
        EnemyDie = 51,
        GuardianShieldRemove = 52,
        StarBattle = 99,
    }
    
    /// <summary>
    /// Sizes ascend with value from Small 1 to Large 5, so numeric comparison follows size order.
    /// None 0 is the default.
    /// </summary>
    public enum ModelScaleType
    {
        None = 0,
        Small = 1,
        Normal = 2,
        Middle = 3,
        Big = 4,
        Large = 5,
    }
    
    public enum MonsterSortType
    {
        None = 0,
        Power = 1,
        Random = 2,
    }
    
    public enum MonsterType
    {
        None = 0,
        Orchin = 1,
        Elite = 2,
        /// <summary>
        /// The first of the high monsters (elite and above).
        /// </summary>
        Break = Elite,
        /// <summary>
        /// Boss 3 lies above Break 2, so a check of type &gt;= MonsterType.Break takes Elite and
        /// Boss and leaves out None 0 and Orchin 1.
        /// </summary>
        Boss = 3,
    }
    
    /// <summary>
    /// Holds const strings rather than an enum, so callers pass and compare the text itself. Each
    /// value spells its member name exactly except IdleUI, whose text is "Idleui". A case-sensitive
    /// comparison against "IdleUI" therefore does not match it.
    /// </summary>
    public static class MotionType
    {
        public const string Idle = "Idle";
        public const string Move = "Move";
        public const string Attack = "Attack";
        public const string Skill = "Skill";
        public const string Die = "Die";
        public const string Attack2 = "Attack2";
        public const string Attack3 = "Attack3";
        public const string Appear = "Appear";
        public const string Star = "Star";
        public const string Idle2 = "Idle2";
        public const string Idle3 = "Idle3";
        public const string Move2 = "Move2";
        public const string Skill1 = "Skill1";
        public const string Skill2 = "Skill2";
        public const string Skill3 = "Skill3";
        public const string Die2 = "Die2";
        public const string SkillAtk1 = "SkillAtk1";
        public const string SkillAtk2 = "SkillAtk2";
        public const string SkillAtk3 = "SkillAtk3";
        public const string IdleUI = "Idleui";
    }
    
    public enum MoveType
    {
        None = 0,
        Line = 1,
        Bias = 2,
        Sin = 3,
        Fall = 4,
    }
    
    /// <summary>
    /// The Flags attribute marks the members as bits to be OR-ed together, and ToString of a
    /// combined value lists each set member's name. For example, 间隔 | 数值 is 1 | 4 = 5. Each named
    /// value is a single bit from 1 up to 8192, and no member has the value 2, so a set 2 bit
    /// matches no name.
    /// </summary>
    [System.Flags]
    public enum MultiBuffFlags
    {
        /// <summary>
        /// 无 = 0 is the empty set. HasFlag(无) returns true for every value, so testing for "no
        /// flags" needs value == 0 instead.
        /// </summary>
        无 = 0,
        间隔 = 1,
        数值 = 4,
        概率 = 8,
        区域 = 16,
        伤害比例 = 32,
        持续时间 = 64,
        最大次数 = 128,
        特效 = 256,
        界限值 = 512,
        其它 = 1024,
        死亡绑定 = 2048,
        前提增益 = 4096,
        检测时间 = 8192,
    }
    
    /// <summary>
    /// Members are consecutive numbers from TagDaily 0 to TagAds 11, not bits. Unlike ShopTag, they
    /// cannot be combined into a mask.
    /// </summary>
    public enum NewShopTag
    {
        TagDaily = 0,
        TagMystical = 1,
        TagEmblem = 2,
        TagLegion = 3,
        TagPart = 4,
        TagHero = 5,
        TagChallenge = 6,
        TagBest = 7,
        TagCampaign = 8,
        TagFishing = 9,
        TagGodFall = 10,
        TagAds = 11,
    }
    
    /// <summary>
    /// Declaration order is not numeric order. From lowest to highest the values are Castle -14,
    /// Player -10, Component -1, Unit 0, so Unit is both the default and the greatest value.
    /// </summary>
    public enum OrderLayer
    {
        Unit = 0,
        Component = -1,
        Castle = -14,
        Player = -10,
    }
    
    public enum PartExAddMode
    {
        None = 0,
        Reward = 1,
        Install = 2,
        ForgeResolve = 3,
    }
    
    /// <summary>
    /// Grades rise by one from Normal 1 to Immortal 9 in declaration order, so a greater value is a
    /// later grade. None 0 is the default.
    /// </summary>
    public enum PartExQuality
    {
        None = 0,
        Normal = 1,
        Fine = 2,
        Excellent = 3,
        Rare = 4,
        Outstanding = 5,
        Superior = 6,
        Epic = 7,
        Legendary = 8,
        Immortal = 9,
    }
    
    public enum PartExRefineConfigType
    {
        None = 0,
        Attack = 1,
        Defense = 2,
        Health = 3,
        Special = 4,
    }
    
    /// <summary>
    /// There is no None member; Attack 0 is what an unset field holds.
    /// </summary>
    public enum PictureValueType
    {
        Attack = 0,
        Hp = 1,
        Defend = 2,
        Score = 3,
    }
    
    public enum PowerChipAttrType
    {
        Common = 0,
        Condition = 1,
        Reward = 2,
    }
    
    public enum PowerChipConditionType
    {
        None = 0,
        Chapter = 1,
    }
    
    /// <summary>
    /// Values are neither contiguous nor in declaration order (1, 21, 7, 6, 2), and none is 0.
    /// default(PowerUpPath), and therefore an unset field, holds 0, which matches no member.
    /// </summary>
    public enum PowerUpPath
    {
        Team = 1,
        Equip = 21,
        TeamReset = 7,
        ExploreBonus = 6,
        Draw = 2,
    }
    
    /// <summary>
    /// Starts at 1 with no 0 member, so the default value 0 has no name.
    /// </summary>
    public enum PrevieType
    {
        MaxReform = 1,
        OtherCommon = 2,
        OtherLadder = 3,
    }
    
    public enum PriorityAtkType
    {
        None = 0,
        BindTarget = 1,
    }
    
    /// <summary>
    /// Numbers skip 5, 11, 13, 16 and 17, then jump to CUSTOM 98 and AUTO 99. A table indexed by
    /// value needs slots for these gaps. GUEST 0 is the default.
    /// </summary>
    public enum ProviderType
    {
        GUEST = 0,
        HIVE = 1,
        FACEBOOK = 2,
        GOOGLE = 3,
        QQ = 4,
        VK = 6,
        WECHAT = 7,
        APPLE = 8,
        SIGNIN_APPLE = 9,
        LINE = 10,
        WEVERSE = 12,
        GOOGLE_PLAY_GAMES = 14,
        HUAWEI = 15,
        STEAM = 18,
        X = 19,
        TELEGRAM = 20,
        CUSTOM = 98,
        AUTO = 99,
    }
    
    /// <summary>
    /// Plain int constants 1 to 9 instead of an enum, so they are stored or sent as int with no
    /// cast. Nothing restricts an int to these values.
    /// </summary>
    public static class PushNotificationType
    {
        public const int Type_CastleTrainCamp = 1;
        public const int Type_Relic = 2;
        public const int Type_ZoneDan = 3;
        public const int Type_LegionCup = 4;
        public const int Type_LegionWar = 5;
        public const int Type_Fishing = 6;
        public const int Type_DiamondAdv = 7;
        public const int Type_Dice = 8;
        public const int Type_Explore = 9;
    }
    
    /// <summary>
    /// White is -1, so default(Quality) is Green 0, not White.
    /// </summary>
    public enum Quality
    {
        White = -1,
        Green = 0,
        Blue = 1,
        Purple = 2,
        Orange = 3,
        Red = 4,
        Gold = 5,
        Myth = 6,
        /// <summary>
        /// The grade from which a hero holds holy items (Role.RemoveUnit rolls them back).
        /// </summary>
        Holy = Myth,
        /// <summary>
        /// Sub-grades use the base grade as the tens digit and a step as the units digit. BluePlus
        /// 11 and Blue2 12 follow Blue 1, Orange3 33 follows Orange 3, and Myth1 61 to Myth5 65
        /// follow Myth 6. Integer division by 10 gives back the base value (33 / 10 = 3).
        /// </summary>
        BluePlus = 11,
        Blue2 = 12,
        PurplePlus = 21,
        Purple2 = 22,
        Purple3 = 23,
        OrangePlus = 31,
        Orange2 = 32,
        Orange3 = 33,
        RedPlus = 41,
        Red2 = 42,
        Red3 = 43,
        Red4 = 44,
        GoldPlus = 51,
        Gold2 = 52,
        Gold3 = 53,
        Gold4 = 54,
        Myth1 = 61,
        Myth2 = 62,
        Myth3 = 63,
        Myth4 = 64,
        Myth5 = 65,
        /// <summary>
        /// Max 66 is one above Myth5 65, the highest named grade, and has no base grade of its own.
        /// </summary>
        Max = 66,
    }
    
    /// <summary>
    /// Values are 1, 4, 5 and 99 with no 0 member, so an unset field matches none of them.
    /// </summary>
    public enum QuickComplete
    {
        Assign = 1,
        SecretMapAssign = 4,
        PowerChip = 5,
        Universal = 99,
    }
    
    public enum RChipType
    {
        None = 0,
        RUnitChip = 1,
        RArtifactChip = 2,
        RAArtifactChip = 3,
        RBoxChip = 4,
        RShapeChip = 5,
    }
    
    /// <summary>
    /// None is 0 and the other members sit at 28 to 30. This enum is distinct from
    /// RewardType.REquip, whose value is 4.
    /// </summary>
    public enum REquip
    {
        None = 0,
        All = 28,
        RAEquip = 29,
        RDEquip = 30,
    }
    
    public enum RaceBonusType
    {
        Normal = 1,
        DemigodDarkin = 2,
        First = 3,
    }
    
    /// <summary>
    /// Day through Year are 0 to 3 in order of growing span. Limited 98 and Forever 99 lie outside
    /// that run, so a test such as period &lt;= Year excludes them.
    /// </summary>
    public static class RankingPeriodType
    {
        public const int Day = 0;
        public const int Week = 1;
        public const int Month = 2;
        public const int Year = 3;
        public const int Limited = 98;
        public const int Forever = 99;
    }
    
    public enum RecommendType
    {
        Team = 0,
        Hero = 1,
    }
    
    /// <summary>
    /// ZoneAll 4 and ZoneFriend 5 repeat All 1 and Friend 2 shifted by 3.
    /// </summary>
    public enum RedPacketRangeType
    {
        None = 0,
        All = 1,
        Friend = 2,
        Leigon = 3,
        ZoneAll = 4,
        ZoneFriend = 5,
    }
    
    public enum RefSubTriggerType
    {
        None = 0,
        LockTargetHitedPos = 1,
        CureDamage = 2,
        LockTargets = 3,
    }
    
    /// <summary>
    /// Values form three runs, each declared in numeric order: 0 to 5, 10 to 19, and 100 to 120.
    /// </summary>
    public enum RefTriggerType
    {
        None = 0,
        Start = 1,
        After = 2,
        LastAfter = 3,
        Final = 4,
        Init = 5,
        Target = 10,
        TargetNoLock = 11,
        SkillDamage = 12,
        ShootTarget = 13,
        UpdateTarget = 14,
        Buff = 15,
        Kill = 16,
        KillAny = 17,
        HitTarget = 18,
        SkillTarget = 19,
        Special = 100,
        Update = 101,
        SummonSkill = 102,
        AfterMutiny = 103,
        TargetPos = 104,
        BeforeAttack = 105,
        OnAttack = 106,
        BeforeDead = 107,
        MutinyChange = 108,
        ShieldChange = 109,
        BeforeAtkReady = 110,
        AfterMainSkill = 111,
        StartMainSkill = 112,
        Hit = 113,
        Hited = 114,
        AnyHited = 115,
        Damage = 116,
        AfterSummon = 117,
        AnySkillHited = 118,
        AtkAndSkill = 119,
        Crit = 120,
    }
    
    public enum ReformConditionType
    {
        None = 0,
        AllTech = 1,
    }
    
    /// <summary>
    /// States ascend in declaration order from None 0 to Finish 3. As plain ints, they accept any
    /// number without a cast.
    /// </summary>
    public static class RewardBoardState
    {
        public const int None = 0;
        public const int Working = 1;
        public const int Complete = 2;
        public const int Finish = 3;
    }
    
    /// <summary>
    /// Item 0 is the default. The numbers here are unrelated to REquip's own values.
    /// </summary>
    public enum RewardType
    {
        Item = 0,
        Buff = 1,
        Unit = 2,
        Artifact = 3,
        REquip = 4,
    }
    
    public enum SGamePointType
    {
        None = 0,
        Line = 1,
        Circle = 2,
    }
    
    /// <summary>
    /// Starts at 1, so an unset field holds 0, which has no member.
    /// </summary>
    public enum SecretMapAssignType
    {
        Artifact = 1,
        Unit = 2,
        Mat = 3,
        Res = 4,
    }
    
    public enum SecretMapCaseType
    {
        None = 0,
        Unit = 1,
        Mat = 2,
        MultiMat = 3,
        Power = 4,
        FinishEvent = 5,
        PassLv = 6,
        PassChapter = 7,
    }
    
    /// <summary>
    /// UnFinish 1 and Running 2 are the only values, so the default 0 has no name.
    /// </summary>
    public enum SecretMapEventTag
    {
        UnFinish = 1,
        Running = 2,
    }
    
    /// <summary>
    /// Values run without gaps from None 0 to Continue 20.
    /// </summary>
    public enum SecretMapEventType
    {
        None = 0,
        Assign = 1,
        Monster = 2,
        Nest = 3,
        Res = 4,
        Dialog = 5,
        Case = 6,
        Move = 7,
        Option = 8,
        Special = 9,
        GamePoint = 10,
        Toggle = 11,
        Turret = 12,
        AssignAcceptQuest = 13,
        Patrol = 14,
        Resource = 15,
        Exit = 16,
        Transmit = 17,
        ChapterStem = 18,
        Landscape = 19,
        Continue = 20,
    }
    
    public enum SecretMapMoveType
    {
        None = 0,
        Self = 1,
        Teleport = 2,
    }
    
    /// <summary>
    /// Road 0 is the default. Values run 0 to 5 and then jump to Event 9, leaving 6 to 8 unnamed.
    /// </summary>
    public enum SecretMapNodeType
    {
        Road = 0,
        Obstacle = 1,
        Birth = 2,
        TransmitEnter = 3,
        TransmitExit = 4,
        Exit = 5,
        Event = 9,
    }
    
    public enum SecretMapOptionType
    {
        None = 0,
        Dialog = 1,
    }
    
    /// <summary>
    /// Values run without gaps from None 0 to TimeOut1 15.
    /// </summary>
    public enum SecretMapSpecialType
    {
        None = 0,
        Resist = 1,
        SubResist = 2,
        Buff = 3,
        Hero = 4,
        ChangeEvent = 5,
        FloatTip = 6,
        AlertTip = 7,
        LightFog = 8,
        TriggerNode = 9,
        PreTrigger = 10,
        ChangeEffect = 11,
        Over = 12,
        NoPowerOver = 13,
        TimeOut = 14,
        TimeOut1 = 15,
    }
    
    public enum SecretMapToggleType
    {
        None = 0,
        Switch = 1,
        Open = 2,
        Move = 3,
    }
    
    public enum SecretMapTurretType
    {
        None = 0,
        Turret = 1,
        FixedTurret = 2,
        OnceTurret = 3,
    }
    
    /// <summary>
    /// Starts at 1 with no 0 member.
    /// </summary>
    public enum ShapeAttrType
    {
        Common = 1,
        Equip = 2,
        SkillSite = 3,
    }
    
    /// <summary>
    /// Values run without gaps from 100 to 115, with no 0 member. Subtracting 100 gives a
    /// zero-based position; for example, ShapeDream 104 - 100 = 4.
    /// </summary>
    public enum ShapeType
    {
        ShapeWarfare = 100,
        ShapeShip = 101,
        ShapeLion = 102,
        ShapeTank = 103,
        ShapeDream = 104,
        ShapeElephant = 105,
        ShapeTooth = 106,
        ShapeDemon = 107,
        ShapeMachinery = 108,
        ShapeElf = 109,
        ShapeHuman = 110,
        ShapeDarkin = 111,
        ShapeViolence = 112,
        ShapeSanctuary = 113,
        ShapeDragon = 114,
        ShapeFrozen = 115,
    }
    
    public enum ShopStrategy
    {
        None = 0,
        MustBuy = 1,
        Discount = 2,
        Worth = 3,
    }
    
    /// <summary>
    /// Each value other than None is a single power of two, from Daily 2 (2^1) to Ads 134217728
    /// (2^27), so tags can be OR-ed into one int mask; for example, Daily | Legion = 2 + 16 = 18.
    /// The enum has no Flags attribute, so ToString of such a mask prints the number rather than
    /// names. The highest bit stays well inside int range.
    /// </summary>
    public enum ShopTag
    {
        None = 0,
        Daily = 2,
        Dismiss = 4,
        Ladder = 8,
        Legion = 16,
        RaceDraw = 32,
        Mystical = 64,
        CastlePeak = 128,
        ZoneDan = 256,
        DiceMap = 512,
        TrialTower = 1024,
        Part = 2048,
        ZoneCup = 4096,
        Emblem = 8192,
        GloryJourney = 16384,
        Abyss = 32768,
        Remnant = 65536,
        GodRegion = 131072,
        Fishing = 262144,
        /// <summary>
        /// The bit 524288 (2^19), between Fishing 262144 and HolyVault 1048576, has no member, and
        /// neither does bit 1.
        /// </summary>
        HolyVault = 1048576,
        HeroSpirit = 2097152,
        GodFall = 4194304,
        Maze = 8388608,
        ZoneDestinyArenaMonth = 16777216,
        ZoneDestinyArenaWeek = 33554432,
        CampWar = 67108864,
        Ads = 134217728,
    }
    
    public enum SkillDescType
    {
        None = 0,
        Promotion = 1,
        Quality = 2,
    }
    
    /// <summary>
    /// Add 0 is the default value.
    /// </summary>
    public enum SkillHoldOperate
    {
        Add = 0,
        Remove = 1,
        Clear = 2,
    }
    
    public enum SkillNodeCondition
    {
        None = 0,
        ExistDamage = 1,
    }
    
    /// <summary>
    /// Values run 0 to 17 without gaps, then Target to CacheTargets take 21 to 23, and Custom
    /// stands at 31.
    /// </summary>
    public enum SkillReleasePos
    {
        None = 0,
        Castle = 1,
        EnemyCastle = 2,
        SiteMore = 3,
        LandMore = 4,
        AireMore = 5,
        UnitMore = 6,
        Self = 7,
        Center = 8,
        Near = 9,
        Far = 10,
        AirNear = 11,
        AirFar = 12,
        LandNear = 13,
        LandFar = 14,
        UnitMoreLand = 15,
        NearLand = 16,
        FightEdge = 17,
        Target = 21,
        WorldCenter = 22,
        CacheTargets = 23,
        Custom = 31,
    }
    
    /// <summary>
    /// Values fall into groups: 0 to 2, Special 9, 10 and 11, the Release and castle skills at 100
    /// to 106, and the shape and engrave skills at 120 and 121.
    /// </summary>
    public enum SkillReleaseType
    {
        Passive = 0,
        Active = 1,
        MainPassive = 2,
        Special = 9,
        ReleaseCastle = 10,
        NormalAtk = 11,
        CastleSkill = 100,
        ReleaseSummoner = 101,
        ReleaseMage = 102,
        ReleaseArcher = 103,
        ReleaseGuardian = 104,
        ReleaseCharge = 105,
        ReleaseAll = 106,
        ShapeSkill = 120,
        EngraveSkill = 121,
    }
    
    /// <summary>
    /// Values run without gaps from None 0 to BelowHpPercent 39.
    /// </summary>
    public enum SkillRequire
    {
        None = 0,
        LRMage = 1,
        LRStarSpirit = 2,
        LRArcher = 3,
        AllFire = 4,
        ExcludeSelf = 5,
        Mutiny = 6,
        Summon = 7,
        Monster = 8,
        LowHpPercent = 9,
        ExcludeBossAndCastle = 10,
        ExistActive = 11,
        ExcludeElectric = 12,
        ExcludeClose = 13,
        ForceRange = 14,
        InMove = 15,
        Front = 16,
        SelfSummon = 17,
        HasMainSkill = 18,
        Physics = 19,
        Magic = 20,
        ExcludeArmor = 21,
        ContainBuffFirst = 22,
        ContainBuff = 23,
        ExcludeGuard = 24,
        InFloor3 = 25,
        Orchin = 26,
        AttractBoss = 27,
        ExcludeComp = 28,
        AdvanceMutiny = 29,
        NoRace = 30,
        CanRelive = 31,
        AdvanceMutinyEx = 32,
        ExcludeAdvMonster = 33,
        ExcludeAllComp = 34,
        CanInRelive = 35,
        Hero = 36,
        Guard = 37,
        Leader = 38,
        BelowHpPercent = 39,
    }
    
    /// <summary>
    /// Values run 0 to 10, then resume at HalfArea 52 and continue to HalfColRect 61.
    /// </summary>
    public enum SkillScope
    {
        None = 0,
        Single = 1,
        Area = 2,
        Row = 3,
        Col = 4,
        BottomCol = 5,
        LandCol = 6,
        ObliqueLine2X = 7,
        AreaPoint = 8,
        All = 9,
        OvalPoint = 10,
        HalfArea = 52,
        HalfRow = 53,
        HalfCol = 54,
        ForwardArea = 55,
        ForwardCol = 56,
        ForwardLandCol = 57,
        ForwardSector = 58,
        ForwardRect = 59,
        HalfRowRect = 60,
        HalfColRect = 61,
    }
    
    /// <summary>
    /// Values are grouped by range: 0 to 4, 11 to 29, floors at 30 to 39, races at 41 to 47, jobs
    /// at 51 to 54, then 61 to 63, 66 to 68, 71 to 77, and 201 to 213.
    /// </summary>
    public enum SkillSite
    {
        None = 0,
        Land = 1,
        Air = 2,
        All = 3,
        Target = 4,
        Self = 11,
        Castle = 12,
        Army = 13,
        Comp = 14,
        Hero = 15,
        Guard = 16,
        Leader = 17,
        MainArmy = 18,
        ChildArmy = 19,
        CastleTarget = 20,
        BottomPart = 21,
        PhysicsHero = 22,
        MagicHero = 23,
        Summon = 24,
        LandTarget = 25,
        FrontGuard = 26,
        RailGuard = 27,
        PhysicsGuard = 28,
        MagicGuard = 29,
        FloorNone = 30,
        FloorDemigod = 31,
        FloorHuman = 32,
        FloorDemon = 33,
        FloorElf = 34,
        FloorDarkin = 35,
        FloorMachinery = 36,
        FloorOtherWorld = 37,
        FloorFront = 38,
        FloorRail = 39,
        /// <summary>
        /// Race members 41 to 47 equal their Floor counterparts plus 10, in the same order. For
        /// example, FloorDemigod 31 maps to Demigod 41, and FloorOtherWorld 37 maps to OtherWorld
        /// 47.
        /// </summary>
        Demigod = 41,
        Human = 42,
        Demon = 43,
        Elf = 44,
        Darkin = 45,
        Machinery = 46,
        OtherWorld = 47,
        Summoner = 51,
        Mage = 52,
        Archer = 53,
        Guardian = 54,
        /// <summary>
        /// FloorOne to FloorThree are 61 to 63, ColumnOne to ColumnThree are 66 to 68, and
        /// RealFloor1 to RealFloor3 are 71 to 73, so each triple starts five above the previous
        /// one.
        /// </summary>
        FloorOne = 61,
        FloorTwo = 62,
        FloorThree = 63,
        ColumnOne = 66,
        ColumnTwo = 67,
        ColumnThree = 68,
        RealFloor1 = 71,
        RealFloor2 = 72,
        RealFloor3 = 73,
        DeadHero = 74,
        HeroAndArmor = 75,
        Physics = 76,
        Magic = 77,
        AllSameUnit = 201,
        Master = 202,
        FightUnits = 203,
        SameSlot = 204,
        MasterTarget = 205,
        SelfSummons = 206,
        MathSiteEnemy = 207,
        SelfAndSummon = 208,
        BindUnit = 209,
        SelfAndBindUnit = 210,
        SkillBindUnit = 211,
        /// <summary>
        /// The target the skill was given (enemy or friend, as the skill says).
        /// </summary>
        SkillTarget = 212,
        SkillTargetFriend = 213,
    }
    
    public enum SkillSort
    {
        None = 0,
        HeroFirst = 1,
        GuardFirst = 2,
        SelfFirst = 3,
        BindFirst = 4,
        ChargerFirst = 5,
        SupportFirst = 6,
    }
    
    /// <summary>
    /// Prefix groups follow number ranges: Magic_ 100 to 104, Summon_ 200 to 202, Move_ 400 and
    /// 401, Shoot_ 500 to 502, Cure_ 1000 to 1005, and Damage_ 1020 to 1034. ResetCd_HeroBack 1022
    /// and ShootTarget_Pos 1023 sit inside the Damage_ run, so a range test over 1020 to 1034
    /// includes them.
    /// </summary>
    public enum SkillSubType
    {
        None = 0,
        Once = 1,
        Magic_Buff = 100,
        Magic_Shoot = 101,
        Magic_Defer = 102,
        Magic_Scene = 103,
        Magic_Area = 104,
        Summon_Invincible = 200,
        Summon_Item = 201,
        Summon_Config = 202,
        Move_Back = 400,
        Move_Stay = 401,
        Shoot_Single = 500,
        Shoot_AreaRandom = 501,
        Shoot_RandomInteval = 502,
        Cure_SkillDamage = 1000,
        Cure_SelfHpPercent = 1001,
        Cure_TargetHpPercent = 1002,
        Cure_TargetCostHpPercent = 1003,
        Cure_TargetDamage = 1004,
        Cure_TargetAtk = 1005,
        Damage_HpPercent = 1020,
        Damage_SelfHpPercent = 1021,
        ResetCd_HeroBack = 1022,
        ShootTarget_Pos = 1023,
        Damage_Value = 1024,
        Damage_CostHp = 1025,
        Damage_Record = 1026,
        Damage_CostHpPercent = 1027,
        Damage_Average = 1028,
        Damage_Cure = 1029,
        Damage_LastHurt = 1030,
        Damage_IgnoreDef = 1031,
        Damage_Behead = 1032,
        Damage_TriggerUnit = 1033,
        Damage_AtkPercent = 1034,
    }
    
    /// <summary>
    /// Holds const strings, each equal to its member name, so the member name and its text compare
    /// equal under ordinal comparison.
    /// </summary>
    public static class SkillTriggerType
    {
        public const string Common = "Common";
        public const string LowHp = "LowHp";
        public const string HighHp = "HighHp";
        public const string CastleLowHp = "CastleLowHp";
        public const string CastleHighHp = "CastleHighHp";
        public const string LandEnemyDist = "LandEnemyDist";
        public const string IronWall = "IronWall";
        public const string ExistSummoner = "ExistSummoner";
        public const string Forward = "Forward";
        public const string ExistLeader = "ExistLeader";
        public const string HeroDie = "HeroDie";
        public const string HeroLowEnergy = "HeroLowEnergy";
        public const string SkillTarget = "SkillTarget";
        public const string BehindGuard = "BehindGuard";
        public const string Dead = "Dead";
        public const string No = "No";
        public const string TargetLowHp = "TargetLowHp";
        public const string TargetHighHp = "TargetHighHp";
        public const string FightTarget = "FightTarget";
        public const string EnemyHeroDie = "EnemyHeroDie";
        public const string EnemyCure = "EnemyCure";
        public const string MachineDie = "MachineDie";
        public const string EnemySummonDie = "EnemySummonDie";
        public const string EnemyDie = "EnemyDie";
        public const string UnitDie = "UnitDie";
        public const string LowHpLimit = "LowHpLimit";
        public const string SpiderSacrifice = "SpiderSacrifice";
        public const string JobBeforeSkill = "JobBeforeSkill";
        public const string MsgListener = "MsgListener";
        public const string TargetPos = "TargetPos";
        public const string ArmyBase = "ArmyBase";
        public const string AtkCount = "AtkCount";
        public const string ExistEnemy = "ExistEnemy";
        public const string ExistLandEnemy = "ExistLandEnemy";
        public const string AfterSummon = "AfterSummon";
        public const string AfterUnitInit = "AfterUnitInit";
        public const string ExistPhysicsHero = "ExistPhysicsHero";
        public const string SummonDie = "SummonDie";
        public const string RaceSkill = "RaceSkill";
        public const string BeforeHeroHurt = "BeforeHeroHurt";
        public const string BattleCheck = "BattleCheck";
        public const string TotalHpLimit = "TotalHpLimit";
        public const string UnitCure = "UnitCure";
    }
    
    public enum SkillType
    {
        None = 0,
        Magic = 1,
        Summon = 2,
        Buff = 3,
        MoveMagic = 4,
        Shoot = 5,
        Halo = 6,
        Link = 7,
        /// <summary>
        /// Damage 51, Cure 52 and PresetTaget 53 are continued by AtkBase 54 through Charge 57,
        /// which are declared after Custom 99. Enum.GetValues orders members by value, so it lists
        /// AtkBase to Charge before Desc 98.
        /// </summary>
        Damage = 51,
        Cure = 52,
        PresetTaget = 53,
        Desc = 98,
        Custom = 99,
        /// <summary>
        /// Damage skill kinds (UnitSkillConfig.IsDamageSkill): normal attack, attack skill, attack
        /// summon and charge.
        /// </summary>
        AtkBase = 54,
        AtkSkill = 55,
        AtkSummon = 56,
        Charge = 57,
    }
    
    public enum SlotUnlockType
    {
        Castle = 0,
        Event = 1,
        Front = 2,
        Unlock = 3,
    }
    
    /// <summary>
    /// Values form the runs 0 to 6 and 11 to 15, followed by GameObject 49 and Game 50.
    /// </summary>
    public enum SpawnType
    {
        None = 0,
        Unit = 1,
        UIUnit = 2,
        Effect = 3,
        Model = 4,
        Resident = 5,
        Battle = 6,
        SecretMap = 11,
        FlappyBird = 12,
        DodgeBall = 13,
        PaperKite = 14,
        MergeBigWatermelon = 15,
        GameObject = 49,
        Game = 50,
    }
    
    /// <summary>
    /// Values run 0 to 6 and then jump to Custom 9.
    /// </summary>
    public enum SummonPos
    {
        None = 0,
        Center = 1,
        Assign = 2,
        SkillPos = 3,
        Summoner = 4,
        RowOffset = 5,
        SummonerRandRow = 6,
        Custom = 9,
    }
    
    public enum SwitchUnitType
    {
        None = 0,
        Reinforcements = 1,
    }
    
    /// <summary>
    /// Both team values are made by casting 1501 and 1502 to ETModel.TeamType. C# allows such a
    /// cast whether or not TeamType names those numbers, and as consts they are copied into each
    /// caller.
    /// </summary>
    public static class TacticalTrialTeam
    {
        public const ETModel.TeamType Attack = (ETModel.TeamType) (1501);
        public const ETModel.TeamType Defense = (ETModel.TeamType) (1502);
    }
    
    /// <summary>
    /// Values run without gaps from UnitSkill 0 to DamageFloat 6.
    /// </summary>
    public enum TacticsSet
    {
        UnitSkill = 0,
        AmplifierSkill = 1,
        Empty = 2,
        AutoBattle = 3,
        DamageInfo = 4,
        SkillRelease = 5,
        DamageFloat = 6,
    }
    
    public enum TaskDescType
    {
        None = 0,
        FormatNum = 1,
    }
    
    /// <summary>
    /// Values run 0 to 18 without gaps, followed by All 99 and Complete 100.
    /// </summary>
    public enum TaskMainType
    {
        None = 0,
        CastleLv = 1,
        Challenge = 2,
        Recruit = 3,
        Hero = 4,
        Collection = 5,
        Research = 6,
        Shape = 7,
        Lode = 8,
        Ladder = 9,
        Resonate = 10,
        Achieve = 11,
        Equip = 12,
        Part = 13,
        PowerChip = 14,
        Zodiac = 15,
        Legion = 16,
        Throne = 17,
        RewardBoard = 18,
        All = 99,
        Complete = 100,
    }
    
    /// <summary>
    /// Starts at 1 with no 0 member, so the default has no name.
    /// </summary>
    public enum TaskTag
    {
        Daily = 1,
        Main = 2,
        Weekly = 3,
    }
    
    /// <summary>
    /// Plain int constants CurHp 1 and MaxHp 2, usable without a cast.
    /// </summary>
    public static class TeamAttrCompareType
    {
        public const int CurHp = 1;
        public const int MaxHp = 2;
    }
    
    /// <summary>
    /// Any 0 is the default, and the same holds for TeamPresetAutoFillUnitKind.
    /// </summary>
    public enum TeamPresetAutoFillRole
    {
        Any = 0,
        Support = 1,
        Vanguard = 2,
        Output = 3,
    }
    
    public enum TeamPresetAutoFillUnitKind
    {
        Any = 0,
        Guard = 1,
        Charger = 2,
        Hero = 3,
        Army = 4,
        Turret = 5,
        Armor = 6,
        Reinforcement = 7,
    }
    
    public enum TeamPresetUnitReferenceKind
    {
        Hero = 1,
        Component = 2,
    }
    
    public enum ThemeWheelDrawType
    {
        Shape = 1,
        Throne = 2,
        Equip = 3,
        Emblem = 4,
        Item = 5,
    }
    
    /// <summary>
    /// Starts at 1 with no 0 member.
    /// </summary>
    public enum TohnoMapType
    {
        Type1 = 1,
        Type2 = 2,
        Type3 = 3,
    }
    
    /// <summary>
    /// Declared out of numeric order: 1 to 9, then 104 to 110, then 10 to 14, with no 0 member. For
    /// 4, 6, 7, 8 and 9, the member 100 higher carries the tail of the same name: NoDieHeroHpLine 4
    /// pairs with HpLine 104, WinTimeSameRace 6 with SameRace 106, and WinTimeSpaceRace 9 with
    /// SpaceRace 109.
    /// </summary>
    public enum TohnoStarType
    {
        Win = 1,
        DieHeroLessthan = 2,
        NoDieHero = 3,
        NoDieHeroHpLine = 4,
        WinTime = 5,
        WinTimeSameRace = 6,
        WinTimeNoJob = 7,
        WinTimeHaveRace = 8,
        WinTimeSpaceRace = 9,
        HpLine = 104,
        SameRace = 106,
        NoJob = 107,
        HaveRace = 108,
        SpaceRace = 109,
        HaveJob = 110,
        SfDieHeroLessthan = 10,
        WinTimeHaveAtkType = 11,
        WinTimeSameRaceAll = 12,
        WinTimeOneJob = 13,
        WinTimeHaveRaceDiff = 14,
    }
    
    public enum TohnoWindowType
    {
        Menu = 0,
        Battle = 1,
    }
    
    public enum TrackerMessage
    {
        PushRole = 1,
        SendMail = 2,
    }
    
    /// <summary>
    /// Values run without gaps from Start 0 to Over 11, so Start is the default.
    /// </summary>
    public enum TrialEventType
    {
        Start = 0,
        Ordinary = 1,
        Elite = 2,
        Boss = 3,
        Shop = 4,
        Pub = 5,
        Camp = 6,
        Altar = 7,
        OnlyRandom = 8,
        AllRandom = 9,
        Next = 10,
        Over = 11,
    }
    
    /// <summary>
    /// Values run from BassAttr 1 to WinAfter 7 with no 0 member.
    /// </summary>
    public enum TrialRemainsType
    {
        BassAttr = 1,
        WinAttr = 2,
        RaceNumAttr = 3,
        PlayerBuff = 4,
        EnemyBuff = 5,
        EnterSkill = 6,
        WinAfter = 7,
    }
    
    /// <summary>
    /// Values run without gaps from NoOpenWindow 0 to NoPlayerName 7.
    /// </summary>
    public enum TutorialConditionType
    {
        NoOpenWindow = 0,
        ThemeDailyBoss = 1,
        NoAdvance = 2,
        WildRoarSignUp = 3,
        WildRoarPlay = 4,
        CheckData = 5,
        PanelOpen = 6,
        NoPlayerName = 7,
    }
    
    /// <summary>
    /// Plain int constants Any 0, OldOnly 1 and NewOnly 2, so an unset int reads as Any.
    /// </summary>
    public static class TutorialRoute
    {
        public const int Any = 0;
        public const int OldOnly = 1;
        public const int NewOnly = 2;
    }
    
    public enum TutorialScene
    {
        Adventure = 0,
        Battle = 1,
        Home = 2,
        Other = 3,
        AfterBattle = 4,
        TowerBattle = 5,
        MainScene = 6,
        Wild = 7,
    }
    
    /// <summary>
    /// Start 0 is the default, and the states rise in declaration order to Cancel 3.
    /// </summary>
    public enum TutorialState
    {
        Start = 0,
        Runing = 1,
        End = 2,
        Cancel = 3,
    }
    
    /// <summary>
    /// Values run without gaps from None 0 to RegionSurvey 40.
    /// </summary>
    public enum UICurrencyType
    {
        None = 0,
        Draw = 1,
        RaceDraw = 2,
        FriendDraw = 3,
        Diamond = 4,
        Main = 5,
        Remnant = 6,
        RemnantShop = 7,
        Supply = 8,
        ZodiacMap = 9,
        ZodiacStele = 10,
        Throne = 11,
        Part1 = 12,
        Part2 = 13,
        Ladder = 14,
        Arena = 15,
        NormalDraw = 16,
        CastleTrainCamp = 17,
        CastleTrainCampLow = 18,
        CastleTrainCampHight = 19,
        RallyMatch = 20,
        GodRegion = 21,
        DiceMap = 22,
        SevenJoy = 23,
        DressShop = 24,
        DailyChargeShop = 25,
        ShapeGuide = 26,
        Abyss = 27,
        DroneUpgrade = 28,
        DroneSkill = 29,
        Resonance = 30,
        ResonanceOther = 31,
        GodFall = 32,
        Maze = 33,
        HeroSpirit = 34,
        HeroSpiritDraw = 35,
        JobTrial = 36,
        DestinyArena = 37,
        SpiritRealmLink = 38,
        PartEx = 39,
        RegionSurvey = 40,
    }
    
    /// <summary>
    /// Start is -1, below Component 0, so the default value is Component, not Start.
    /// </summary>
    public enum UIPartOpenType
    {
        Start = -1,
        Component = 0,
        Army = 1,
        Turret = 2,
        Armor = 3,
    }
    
    /// <summary>
    /// Values run 0 to 8, then Random 10 (9 is unnamed), HighPhysicsAtk 11 and HighMagicAtk 12, and
    /// resume from 101 to 115.
    /// </summary>
    public enum UnitAI
    {
        None = 0,
        Near = 1,
        Flying = 2,
        LowHp = 3,
        Boss = 4,
        HighHp = 5,
        HighAtk = 6,
        HighMaxHp = 7,
        Castle = 8,
        Random = 10,
        HighPhysicsAtk = 11,
        HighMagicAtk = 12,
        LowHpPercent = 101,
        LastSelf = 102,
        LowMaxHp = 103,
        LeaderLowHp = 104,
        Far = 105,
        DieTime = 106,
        FloorAI = 107,
        NearCompleteCoolDown = 108,
        FarLowHp = 109,
        LowRes = 110,
        Mage = 111,
        NearSkillPos = 112,
        SmallSkillCd = 113,
        FarCompleteCoolDown = 114,
        HighDamage = 115,
    }
    
    public enum UnitAtkKind
    {
        Close = 0,
        Remote = 1,
    }
    
    /// <summary>
    /// Plain int constants 0 to 5, followed by Skill 9; the values 6 to 8 are unnamed.
    /// </summary>
    public static class UnitAtkType
    {
        public const int None = 0;
        public const int MeleeAttack = 1;
        public const int RangedAttack = 2;
        public const int MagicAttack = 3;
        public const int ChainLightning = 4;
        public const int ShootBounce = 5;
        public const int Skill = 9;
    }
    
    /// <summary>
    /// Values run without gaps from None 0 to Poison 4.
    /// </summary>
    public enum UnitAttr
    {
        None = 0,
        Fire = 1,
        Frozen = 2,
        Electric = 3,
        Poison = 4,
    }
    
    /// <summary>
    /// Values run without gaps from None 0 to BySummoner 3.
    /// </summary>
    public enum UnitAttrKind
    {
        None = 0,
        Summon = 1,
        Ext = 2,
        BySummoner = 3,
    }
    
}
