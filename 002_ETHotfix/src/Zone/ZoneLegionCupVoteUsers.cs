using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The voters of the vote round under way: role guid → [side (1 or 2), coins].
    /// </summary>
    public class ZoneLegionCupVoteUsers : AGameplayObject
    {
        public override string DataKey => "p4";

        public ZoneLegionCupVoteUsers(DDomain domain) : base(domain, null, false)
        {
        }

        public int Count => DB.Count;

        public ICollection<string> Keys => new List<string>(DB.Keys);

        public (int, int) GetVote(string guid)
        {
            int[] vote = GetIntArray(guid);
            return vote == null || vote.Length < 2 ? (0, 0) : (vote[0], vote[1]);
        }

        /// <summary>
        /// Side 0 takes the role's vote back.
        /// </summary>
        public void SetVote(string guid, int target, int num)
        {
            if (target == 0)
                Remove(guid);
            else
                Set(guid, new[] { target, num });
        }
    }
}
