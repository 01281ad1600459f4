namespace ETHotfix
{
    /// <summary>
    /// The mode of a battle. Its name keys the record lists (Bt{BattleType}, Bp{BattleType}) and its
    /// number the record handlers (IBattleRecordHandler.Type).
    /// </summary>
    public enum BattleType
    {
        None = 0,
        Normal = 1,
        Tower = 2,
        PVE = 3,
        Test = 4,
        Explore = 5,
        Rift = 6,
        SecretMap = 7,
        RaceTower = 8,
        Ladder = 9,
        LegionBoss = 10,
        LegionWar = 11,
        LegionCup = 12,
        CastlePeak = 13,
        CastleTrainCamp = 14,
        GodFall = 15,
        GodRegion = 16,
        RallyMatch = 17,
        ZoneCup = 18,
        ZoneDan = 19,
        ZoneDestinyArena = 20,
        TacticalTrial = 21,
        TacticalTrialTutorial = 22,
        ThemeBoss = 23,
        ThemeDisplay = 24,
        ThemeHero = 25,
        ThemeHeroPVP = 26,
        TohnoTower = 27,
        TowerDefense = 28,
        VoidClash = 29,
        BossRise = 30,
        BossRelay = 31,
        CarnivalDungeon = 32,
        CarnivalDungeonBoss = 33,
        LodeBoss = 34,
        Snatch = 35,
        Copy = 36,
        AttackA = 37,
        AttackB = 38,
    }
}
