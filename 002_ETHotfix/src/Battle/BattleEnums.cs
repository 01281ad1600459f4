namespace ETHotfix
{
    /// <summary>
    /// The side a team or unit fights on.
    /// </summary>
    public enum BattleCamp
    {
        Player = 0,
        Enemy = 1,
    }

    /// <summary>
    /// How a battle counts enemy HP: Normal counts every enemy, Against (sect war) only castle
    /// targets and chargers, GongFa and later kinds only castles.
    /// </summary>
    public enum BattleKind
    {
        Normal = 0,
        Against = 1,
        GongFa = 2,
    }

    /// <summary>
    /// The stage of a battle; End and later mean the result is fixed.
    /// </summary>
    public enum BattleState
    {
        None = 0,
        Load = 1,
        Fight = 2,
        End = 3,
    }

    /// <summary>
    /// What a buff does to its unit, in the order of the skill editor's labels (unclassified, buff,
    /// attribute up, shield, heal over time, debuff, attribute down, control, damage over time).
    /// </summary>
    public enum EffectType
    {
        None = 0,
        Buff = 1,
        AttrUp = 2,
        Shield = 3,
        Cure = 4,
        Debuff = 5,
        AttrDown = 6,
        Control = 7,
        Damage = 8,
    }

    /// <summary>
    /// Buff kinds named in skill tips; each is the number of the buff type it shows.
    /// </summary>
    public enum BuffEffectType
    {
        Slow = BuffType.Slow,
        Stun = BuffType.Dazy,
        Freeze = BuffType.Frozen,
        Silent = BuffType.Slience,
        Burn = BuffType.LastFire,
        Bleeding = BuffType.Bleeding,
    }

    /// <summary>
    /// The kind of a skill for statistics (UnitSkillConfigCategory.GetSkillKind).
    /// </summary>
    public enum SkillEventType
    {
        AE = 0,
        NormalAtk = 1,
        ActiveSkill = 2,
        DualSkill1 = 3,
        DualSkill2 = 4,
        DualSkill3 = 5,
        SuperSkill = 6,
        Ult = 7,
        Skill = 8,
        AwakenSkill = 9,
        AntecedentSkill = 10,
        ShapeSkill = 11,
    }

    /// <summary>
    /// How a game process waits for a battle check (8001): Lazy is queued and answered at once,
    /// Direct and Battle wait for the result; Default lets the caller pick by battle type.
    /// </summary>
    public enum BattleCheckKind
    {
        Default = 0,
        Lazy = 1,
        Direct = 2,
        Battle = 3,
    }

    /// <summary>
    /// The kind of a battle check sent without a battle type: story (Adventure), tower or PVP.
    /// </summary>
    public enum ServerCheckType
    {
        Adventure = 1,
        Tower = 2,
        PVP = 3,
    }
}
