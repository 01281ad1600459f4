/*
 * Releases the skill when the owner dies, through the unit's OnDead event; Trigger never fires it.
 * For self-site skills with a requirement, the requirement is checked on the dying unit first. The
 * release goes to the unit's position when SkillReleasePos is 0, otherwise to GetPosition.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 死亡BUFF
    /// </summary>
    public class DeadTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
            data.SetDieTrigger(true);
            var unit = data.Unit;
            unit.OnDead += () =>
            {
                if (!BaseTrigger(data)) return;
                if (data.Config.SkillSite == SkillSite.Self)
                {
                    if (data.Config.SkillRequire > 0)
                    {
                        if (!SingleComponent<SkillHelper>.Instance.IsSatisfyRequire(data, unit)) return;
                    }
                }
                data.ReleaseSkill((int)data.Config.SkillReleasePos == 0 ? unit.Position : data.GetPosition());
            };
        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }
}
