using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 战机: the drone's slots (SlotType: which attribute a slot adds, DroneLevelConfig's
    /// Slot*/Item* columns). InformationComponent creates it.
    /// </summary>
    public class DroneHelper : SingleComponent<DroneHelper>
    {
        public enum SlotType
        {
            Hp = 1,
            Atk = 2,
            Def = 3,
            Res = 4,
        }
    }
}
