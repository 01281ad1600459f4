/*
 * Clears the new markers on look items for message 1213. A positive id clears one item of the
 * given type. An id of zero or less treats type as a set of bits and clears each chosen kind.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 清除外显新标记
    /// </summary>
    public class FIGURE_NEWFLAG : RoleCommand
    {
        public override ushort GetMsgID() { return 1213; }
        public async override ETTask<DData> ProcessCommand(Player player, DData args)
        {
            int type = args.QueryInt("type", 0);
            int id = args.QueryInt("id", 0);
            if (id > 0)
            {
                SetSingle(player, type, id);
            }
            else
            {
                SetAll(player, type);
            }

            return ResponseUtil.Success;
        }

        /// <summary>
        /// CheckBit with 1, 2 and 3 selects head icons, head frames and chat frames, and calls
        /// their setters with id 0. Dress and legion icon have no clear-all path.
        /// </summary>
        private void SetAll(Player player, int state)
        {
            if (state.CheckBit(1))
            {
                player.Profile.SetNewHeadIcon(0);
            }
            if (state.CheckBit(2))
            {
                player.Profile.SetNewHeadFrame(0);
            }
            if (state.CheckBit(3))
            {
                player.Profile.SetNewChatFrame(0);
            }
        }

        /// <summary>
        /// Type 4 is legion icon and type 5 is dress. Any other type is ignored and still returns
        /// success.
        /// </summary>
        private void SetSingle(Player player, int type, int id)
        {
            switch (type)
            {
                case 1:
                    player.Profile.SetNewHeadIcon(id);
                    break;
                case 2:
                    player.Profile.SetNewHeadFrame(id);
                    break;
                case 3:
                    player.Profile.SetNewChatFrame(id);
                    break;
                case 5:
                    player.Profile.SetNewDress(id);
                    break;
                case 4:
                    player.Profile.SetNewLegionIcon(id);
                    break;
            }
        }
    }
}
