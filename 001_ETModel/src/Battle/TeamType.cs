namespace ETModel
{
    /// <summary>
    /// The kind of a team. Team numbers up to TeamConfig.Common (30) and from TeamConfig.Revision
    /// (1000) equal their TeamType value; team numbers 31..999 map to 101..969 (TeamConfig.GetTeamType),
    /// so the play-specific teams below follow that numbering.
    /// </summary>
    public enum TeamType
    {
        Null = 0,
        Main = 1,
        MainTeam = Main,
        Adventure = Main,
        Tower = 2,
        Rift = 3,
        SpecialTower = 4,
        Arena = 5,
        Attacker = 6,
        Player = 7,
        BattlePve = 8,
        Benchmark = 9,
        HeroMatch = 10,
        ThemeAbyss = 14,
        TohnoTower = 15,
        RobotAdventure = 16,
        JobTrialAtk = 17,
        // The hero play theme's one team is TeamConfig.ThemeHero (33): its start checks it
        // (HeroPlay), its battle fights it (ThemeHero), its drops read it (ThemeHeroPlay).
        ThemeHero = 100 + 33 - 30,
        HeroPlay = ThemeHero,
        ThemeHeroPlay = ThemeHero,
        SecretMap = 100 + 36 - 30,
        BossRise = 100 + 40 - 30,
        // The job trial's two attack teams are RoleTeamConfig 50 and 51 (52 is its support team).
        JobTrialAtk1 = 100 + 50 - 30,
        JobTrialAtk2 = 100 + 51 - 30,
        VoidClash = 100 + 53 - 30,
        // The void clash's three teams are RoleTeamConfig 53, 54, 55 (56 is GodFall4); the battle
        // code names them by member (MemA…C), the theme code by number (1…3).
        VoidClash1 = 100 + 53 - 30,
        VoidClash2 = 100 + 54 - 30,
        VoidClash3 = 100 + 55 - 30,
        VoidClashMemA = VoidClash1,
        VoidClashMemB = VoidClash2,
        VoidClashMemC = VoidClash3,
        // The tactical trial's defence team is RoleTeamConfig 1502 (TacticalTrialTeam.Defense: a
        // robot's defence takes six guards) and its attack team 1501 (TacticalTrialTeam.Attack),
        // made when the trial unlocks (Hero), set by the formation (Option) and fought (Attack).
        TacticalTrial = 1502,
        TacticalTrialHero = 1501,
        TacticalTrialAttack = TacticalTrialHero,
        TacticalTrialOption = TacticalTrialHero,
        TacticalTrialTeam = 1506,
    }
}
