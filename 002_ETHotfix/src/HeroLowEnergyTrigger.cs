/*
 * Manual use passes after the base checks. Automatic use looks at the owner's living teammate
 * heroes, excluding the owner itself, that have a main skill.
 */
namespace ETHotfix
{
    public class HeroLowEnergyTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            if (!base.Trigger(data, isAuto)) return false;

            var result = !isAuto;
            // Passes when any such teammate still has at least TriggerValue of cooldown left
            // (CoolTime 10 and PassTime 4 leave 6, which passes a value of 5), or when no teammate
            // has a main skill; otherwise it fails.
            if (isAuto)
            {
                var heros = data.Unit.TeamData.GetBattleHeros();
                bool existMainSkill = false;
                if (heros != null)
                {
                    for (int i = 0; i < heros.Length; i++)
                    {
                        var skillUnit = data.BattleField.GetUnit(heros[i]);
                        if (skillUnit != null && skillUnit != data.Unit && !skillUnit.IsDie)
                        {
                            var component = skillUnit.SkillComponent;
                            if (component != null
                                && component.ExistMain)
                            {
                                existMainSkill = true;
                                if (component.MainSkill.CoolTime - component.MainSkill.PassTime >= data.Config.TriggerValue)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                    heros.Dispose();
                }

                if (!existMainSkill)
                {
                    result = true;
                }
            }

            return result;
        }
    }
}
