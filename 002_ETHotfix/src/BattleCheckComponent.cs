/*
 * Lists battle check point names and check subtypes as constants. Each string equals its own
 * identifier through nameof. Renaming a constant therefore also changes its value, and any stored
 * or configured text using the old name stops matching.
 */
namespace ETHotfix
{
    /// <summary>
    /// Event-style names come first. The Check_ names keep their prefix in the value, so Check_Hit
    /// is the string "Check_Hit" and the two groups never share a value.
    /// </summary>
    public class BattleCheckType
    {
        public const string ReadyBattle = nameof(ReadyBattle);
        public const string StartBattle = nameof(StartBattle);
        public const string AfterStartBattle = nameof(AfterStartBattle);
        public const string AfterAddSkill = nameof(AfterAddSkill);
        public const string BeforeReleaseSkill = nameof(BeforeReleaseSkill);
        public const string OnReleaseSkill = nameof(OnReleaseSkill);
        public const string AfterReleaseSkill = nameof(AfterReleaseSkill);
        public const string OnReleaseShapeSkill = nameof(OnReleaseShapeSkill);
        public const string AfterSummonData = nameof(AfterSummonData);
        public const string AfterSummon = nameof(AfterSummon);
        public const string ReleaseSummonSkill = nameof(ReleaseSummonSkill);
        public const string Crit = nameof(Crit);
        public const string AttrHited = nameof(AttrHited);
        public const string SkillHited = nameof(SkillHited);
        public const string BeforeHeroHurt = nameof(BeforeHeroHurt);
        public const string SkilledTarget = nameof(SkilledTarget);
        public const string UpdateTotalHp = nameof(UpdateTotalHp);
        public const string AfterMutiny = nameof(AfterMutiny);
        public const string ReflexCurtain = nameof(ReflexCurtain);

        public const string Check_StartAttack = nameof(Check_StartAttack);
        public const string Check_Hit = nameof(Check_Hit);
        public const string Check_Hited = nameof(Check_Hited);
        public const string Check_AnySkillHited = nameof(Check_AnySkillHited);
        
        /// <summary>
        /// Check_AnyHited and Check_ShapeHited are values separate from Check_Hited and
        /// Check_AnySkillHited, so comparing against one never matches another.
        /// </summary>
        public const string Check_AnyHited = nameof(Check_AnyHited);
        public const string Check_ShapeHited = nameof(Check_ShapeHited);
        
        public const string Check_Damage = nameof(Check_Damage);
        public const string Check_Kill = nameof(Check_Kill);
        public const string Check_Bleeding = nameof(Check_Bleeding);
        public const string Check_PreHeroSkillHited = nameof(Check_PreHeroSkillHited);
        public const string Check_AllControl = nameof(Check_AllControl);
        public const string Check_FrozenControl = nameof(Check_FrozenControl);
        public const string Check_ChangeHp = nameof(Check_ChangeHp);
        public const string Check_ResistControl = nameof(Check_ResistControl);
        public const string Check_HeroControlResisted = nameof(Check_HeroControlResisted);
        public const string Check_Cured = nameof(Check_Cured);
        public const string Check_Shielded = nameof(Check_Shielded);
    }
    
    /// <summary>
    /// Integer subtypes. None is 0, the default of an unset int field, and AccCostHpPercent is 1.
    /// </summary>
    public class BattleCheckSubType
    {
        public const int None = 0;
        public const int AccCostHpPercent = 1;
    }
}
