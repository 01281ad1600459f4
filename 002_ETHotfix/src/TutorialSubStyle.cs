/*
 * Fourteen string codes for tutorial sub-steps, mostly battle control and unit list actions. Each
 * value is spelled the same as its constant name.
 */
namespace ETHotfix
{
    public class TutorialSubStyle
    {
        /// <summary>
        /// BattleToggle is its own code, separate from the Pause and Resume codes below.
        /// </summary>
        public const string BattleToggle = "BattleToggle";   // 战斗暂停或者恢复
        public const string WaitEnterBattle = "WaitEnterBattle";
        public const string Pause = "Pause";
        public const string Resume = "Resume";
        public const string FinishBattle = "FinishBattle";
        public const string ListUnitUp = "ListUnitUp";
        public const string ListUnitClick = "ListUnitClick";
        public const string ListUnitPress = "ListUnitPress";
        public const string ShowNewUnit = "ShowNewUnit";
        public const string Unlock = "Unlock";
        public const string ShowMask = "ShowMask";  // 展示全屏遮罩
        public const string ShowTutorialScene = "ShowTutorialScene";  // 展示新手场中相关信息
        public const string HeroStartCD = "HeroStartCD";     //对话开始时给英雄开cd的引导内容
        public const string HeroJar = "HeroJar";     //英雄罐
    }
}
