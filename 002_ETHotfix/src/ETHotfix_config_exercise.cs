/*
 * Exercise arena enums for difficulty, reward category, theme type and theme subtype, each stored
 * as explicit integers.
 */
namespace ETHotfix
{
    /// <summary>
    /// 演武场难度类型
    /// </summary>
    public enum ExerciseLevelType
    {
        /// <summary>
        /// None is 0, so a default-initialized field reads as no difficulty.
        /// </summary>
        None        = 0,
        Beginning   = 1,//初级
        Advanced    = 2,//高级
    }

    /// <summary>
    /// 演武场奖励类型
    /// </summary>
    public enum ExerciseRewardType
    {
        /// <summary>
        /// Reward values pair mode with difficulty: 1 and 2 are PvE, 3 and 4 are PvP, and 5 is All.
        /// </summary>
        PveBeginning    = 1,
        PveAdvanced     = 2,
        PvpBeginning    = 3,
        PvpAdvanced     = 4,
        All             = 5,
    }

    /// <summary>
    /// 演武场主题子类型
    /// </summary>
    public enum ExerciseThemeChildType
    {
        Around          = 1,
        Storey          = 2,
        MeleeUnit       = 3,
        RemoteMonomer   = 4,
        Aoe             = 5,
        Summoned        = 6,
        Pioneer         = 7,
        HealingShield   = 8,
        Control         = 9,
        /// <summary>
        /// No member takes 10; Test jumps straight to 11.
        /// </summary>
        Test            = 11,
        MeleeRange      = 12,
        RemoteRange     = 13,
        Cd              = 14,
    }

    /// <summary>
    /// 演武场主题类型
    /// </summary>
    public enum ExerciseThemeType
    {
        Station         = 1,
        DamageDet       = 2,
        DamageBear      = 3,
        Advanced        = 4,
        /// <summary>
        /// These theme values are separate from the reward enum, so ExercisePve here is 5, not 1.
        /// </summary>
        ExercisePve     = 5,
        ExercisePvp     = 6,
    }
}
