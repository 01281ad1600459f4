namespace ETHotfix
{
    /// <summary>
    /// Buff kinds (UnitBuffConfig column BuffType). The numbers carry rules: types strictly between
    /// Begin_100 and End_300 tick periodically (below Heal they deal damage, from Heal on they
    /// heal), Begin_900..End_999 re-apply a son buff, Fire..Poison and SkillFire..SkillPoison are
    /// abnormal states, PoisonCureReduce..DecToughnessArmor and PoisonDamageValue..BleedingDamageValue
    /// stack values, and every type from CritAttDamage on can crit. The number of a type is also the
    /// key its value is summed under (UnitData.GetBuffValue). Cure, ShieldCure, CureValue and
    /// OverCure keep the numbers the skill editor lists for them.
    /// </summary>
    public enum BuffType
    {
        Slow = 6,
        Dazy = 8,
        Frozen = 11,
        Imprison = 14,
        Slience = 15,
        Dread = 16,
        DazyAll = 17,
        CantAction = 18,
        StopSkill = 19,
        Chaos = 20,
        OffField = 21,
        Mutiny = 22,
        HitFly = 23,
        Blindness = 24,
        CantRelive = 25,
        TrialNoRelive = 26,
        NoCure = 48,
        EnemyBuff = 49,
        GodShield = 50,
        BlindShield = 51,
        FinalSkillHurtPlus = 52,
        AllReduce = 53,
        ReduceToughness = 54,
        ButtleLose = 55,
        ToughnessBuff = 56,
        Fire = 90,
        Poison = 91,

        Begin_100 = 100,
        LastFire = 120,
        LastPoison = 121,
        LastFrozen = 122,
        LastElectric = 123,
        LastVoidFire = 124,
        LastPercent = 125,
        LastHurt = 126,
        SecondLostFixLife = 127,
        Bleeding = 128,
        Heal = 200,
        Cure = 201,
        LastAtkPercent = 202,
        PeriodSelfBuff = 203,
        ShieldCure = 205,
        CureValue = 206,
        End_300 = 300,

        BindBuff = 303,
        Null_455 = 455,
        SkillFire = 500,
        SkillPoison = 501,
        PoisonCureReduce = 510,
        DecToughnessArmor = 511,
        PoisonDamageValue = 520,
        BleedingDamageValue = 521,
        AddDazyTime = 530,
        AddFrozenTime = 531,
        AddSlowTime = 532,
        AddLastFireTime = 533,
        AddLastFireDamage = 534,
        AddLastBleedDamage = 535,
        LootLife = 540,
        SaveOverCure = 541,
        CureVirtualHp = 542,
        OverCure = 663,
        CuredAppend = 670,
        VoidFire = 680,
        ElectricReturn = 681,
        SummonResilient = 682,

        Begin_900 = 900,
        End_999 = 999,

        CritAttDamage = 1000,
        Barb = 1001,
        TwilightImprintBroken = 1002,
        TwilightImprintDamage = 1003,
        AttrChainTM = 1004,
    }
}
