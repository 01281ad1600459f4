/*
 * Player input for a home guard battle. After the battle field approves the requested assist
 * level, it either upgrades an equipment entry or raises a unit's level.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 点天灯辅助
    /// </summary>
    public class InputHomeGuardAssist : ABattleInput
    {
        public long Id;
        public int AssistLevel;

        public InputHomeGuardAssist()
        {
        }

        public InputHomeGuardAssist(long id, int level)
        {
            Id = id;
            AssistLevel = level;
        }

        public override bool Execute()
        {
            // Any battle field that is not a HomeGuardBattleField rejects the input.
            HomeGuardBattleField battleField = BattleField as HomeGuardBattleField;
            if (battleField == null)
            {
                return false;
            }

            //检查下前端传输的level是否合理
            if (!battleField.CheckAssistLevel(AssistLevel))
            {
                return false;
            }

            // Ids up to 1000 are looked up, cast to int, as equipment config ids, and larger ids
            // go to UpdateUnitLevel. So 1000 takes the equipment path and 1001 the unit path.
            if (Id <= 1000)
            {
                HomeGuardEquipConfig homeGuardEquipConfig = HomeGuardEquipConfigCategory.Instance.Get((int)Id);
                if (homeGuardEquipConfig != null)
                {
                    return battleField.UpdateEquip(homeGuardEquipConfig);
                }
            }
            else
            {
                return battleField.UpdateUnitLevel(Id);
            }

            // Reached only when an id of 1000 or less has no equipment config.
            return false;
        }
    }
}
