using ETModel;

namespace ETHotfix
{
    public partial class CollageHelper
    {
        public bool HideInReview(Player player, int classId)
        {
            return HideInReview(classId, player.IsInReviewHide);
        }

        /// <summary>
        /// Under review a collectible that has a stand-in for the review (ReviewReplace) is hidden.
        /// </summary>
        public bool HideInReview(int classId, bool isReview)
        {
            return isReview && CollectionConfigCategory.Instance?.Get(classId) is CollectionConfig config && config.ReviewReplace > 0;
        }
    }
}
