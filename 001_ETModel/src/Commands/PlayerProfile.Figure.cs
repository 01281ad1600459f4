using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The profile's figure settings of the figure commands: the chat frame shown, the hero
    /// bless level, and the figure items still marked new (by kind: head icons, head frames, chat
    /// frames, dresses, legion icons), which the client clears.
    /// </summary>
    public partial class PlayerProfile
    {
        public int ChatFrame { get => GetInt("chf"); set => SetInt("chf", value); }

        public int BlessLevel { get => GetInt("bless"); set => SetInt("bless", value); }

        public void SetNewHeadIcon(int id) => ClearNew("nhi", id);

        public void SetNewHeadFrame(int id) => ClearNew("nhf", id);

        public void SetNewChatFrame(int id) => ClearNew("ncf", id);

        public void SetNewDress(int id) => ClearNew("ndr", id);

        public void SetNewLegionIcon(int id) => ClearNew("nli", id);

        /// <summary>
        /// Clears the new mark of the item id of a kind, or of all its items for id 0.
        /// </summary>
        private void ClearNew(string key, int id)
        {
            List<int> ids = GetIntList(key);
            if (ids == null)
                return;
            if (id > 0)
            {
                if (ids.Remove(id))
                    Set(key, ids);
            }
            else
            {
                Remove(key);
            }
        }
    }
}
