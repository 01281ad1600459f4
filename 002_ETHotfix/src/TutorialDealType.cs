namespace ETHotfix
{
    /// <summary>
    /// Codes 1–4. No entry is defined for 0.
    /// </summary>
    public class TutorialDealType
    {
        public const int ExploreRewards = 1;//UI引导 -- 后勤基地--实验室 --神机蓝图
        public const int ArkLabShape = 2;   //UI引导 -- 后勤基地--实验室 --拆神匠
        public const int CastleStudy = 3;   //UI引导 -- 后勤基地--实验室 --智慧颅压
        public const int HeroSpirit = 4;    //UI引导 -- 追忆科技--星环烙印-- 技能
    }
}
