/*
 * Just before a hero takes damage, releases this skill on that hero if several checks pass: the
 * hero is in the checked camp, meets the site and requirement rules, would cross the configured HP
 * line, and passes CheckProp. The cap and counter live in the closure that Init creates, so each
 * Init keeps its own count. The last allowed use sets Disable on the release data.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 受到伤害前 (英雄)BUFF
    /// </summary>
    public class BeforeHeroHurtTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
            var maxCount = data.Config.TriggerValue.int_value;
            var count = 0;
            // TriggerHpLine is a percentage, so 50 becomes 0.5; zero turns off the line test.
            var hpLine = data.Other.QueryFix64("TriggerHpLine") / Fix64.hundred;
            BattleMsgExtend.Subscribe(data, "BeforeHeroHurtTrigger", (long id, int virDamage) =>
            {
                if (!BaseTrigger(data)) return;
                if (maxCount > 0 && count >= maxCount) return;
                var unit = data.BattleField.GetUnit(id);
                if (unit == null || !unit.RefData.IsHero) return;
                if (!data.CheckCamp(unit.TeamData)) return;
                if (!SingleComponent<SkillHelper>.Instance.IsSatisfySite(data.Unit, data.Config.SkillSite, unit)) return;
                if (data.Config.SkillRequire > 0)
                {
                    if (!SingleComponent<SkillHelper>.Instance.IsSatisfyRequire(data, unit)) return;
                }
                // Fires only when the pending damage crosses the line: Hp 600 of 1000 with
                // virDamage 200 goes from 0.6 to 0.4 and passes a 0.5 line. A hero already at 0.5,
                // or one that would end at 0.55, is skipped.
                if (hpLine > Fix64.zero && unit.MaxHp > 0)
                {
                    var lastHp = unit.Hp - virDamage;
                    var hpPercent = Fix64.New(unit.Hp) / unit.MaxHp;
                    var newHpPercent = Fix64.New(lastHp) / unit.MaxHp;
                    if (hpPercent <= hpLine || newHpPercent > hpLine)
                        return;
                }
                if (!CheckProp(data)) return;
                if (maxCount > 0)
                {
                    count++;
                    if (count >= maxCount)
                        data.GetReleaseData().SetBoolean("Disable", true);
                }

                data.Deployer.LockTarget(unit);
                data.ReleaseSkill(unit.Position);
            });
        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }
}
