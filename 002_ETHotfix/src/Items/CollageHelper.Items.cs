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
        /// In review a collection that names a ReviewReplace is hidden (the replacement stands for
        /// it); other ids are shown.
        /// </summary>
        public bool HideInReview(int classId, bool isReview)
        {
            if (!isReview)
                return false;
            return (CollectionConfigCategory.Instance.Get(classId)?.ReviewReplace ?? 0) > 0;
        }
    }
}
