/*
 * A rank task whose battle window is the open period, with stages counted from 1.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 魔渊鏖战：活动开启期间可以战斗，阶段从 1 起按天推进。
    /// </summary>
    [Theme("VoidClashBattle")]
    public class Theme_VoidClashBattle : Theme_RankTask
    {
        public bool IsBattle => IsOpening();

        public override int Stage => Step + 1;
    }
}
