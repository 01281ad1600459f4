/*
 * Placeholder trigger that subscribes to nothing and never reports a release.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 没有触发器
    /// </summary>
    public class NoTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }
}
