/*
 * Opens one drone slot for wings. It checks the id against the config range and checks the slot,
 * takes the cost from the level config one above the drone's current level, charges it, sets the
 * slot and refreshes cultivation data.
 */
using ETModel;

namespace ETHotfix
{
    public class CMD_DRONE_SET_SLOT : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 9100;
        }

        public override async ETTask<DData> ProcessCommand(Role role, DData args)
        {
            int id = args.QueryInt("id");
            int slot = args.QueryInt("slot");

            if (id <= 0 || id > DroneConfigCategory.Instance.MaxId)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            DroneEns ens = role.DroneContainer.GetDrone(id);

            if (ens == null)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            // The cost comes from the next level's config, so a drone with no next-level config
            // gets Data_Error.
            int level = ens.Level + 1;

            // A slot for which CheckDroneSlot returns true is rejected before any cost is taken.
            if (ens.CheckDroneSlot(slot))
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            DroneLevelConfig levelConfig = DroneLevelConfigCategory.Instance.GetConfig(id, level);
            if (levelConfig == null)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            if (!role.CheckCost(ItemId.Wing, levelConfig.SlotCost))
            {
                return ResponseUtil.CommonError("NotEnough_Item");
            }

            role.Cost(ItemId.Wing, levelConfig.SlotCost, "无人机");

            ens.SetDroneSlot(slot, true);

            // After the slot changes, derived drone data is refreshed, an extra-property message
            // is queued and a drone gift pack push is tried.
            role.CultivateData.RefreshDrone();

            role.AddExtraMessage(CultivateExtraMessageType.ExtraProperty, CultivateExtraMessage.Drone);

            SingleComponent<GiftPackComponent>.Instance.TryPushDrone(role);

            return ResponseUtil.Success;
        }
    }
}
