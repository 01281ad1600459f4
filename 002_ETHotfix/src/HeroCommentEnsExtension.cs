/*
 * Gets or lazily creates the hero comment entry for a unit ID in a HeroCommentContainer, and
 * checks whether one exists.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public static class HeroCommentEnsExtension
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HeroCommentEns GetHeroComment(this HeroCommentContainer self, int unitId, bool create = false)
        {
            var ens = self.Query<HeroCommentEns>(unitId);
            // There is no range check here; any unitId is created when create is true.
            if (ens == null && create)
            {
                ens = self.New(unitId.ToString(), new DData()) as HeroCommentEns;
            }
            return ens;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool HasHeroComment(this HeroCommentContainer self, int unitId)
        {
            return self.Contains(unitId);
        }
    }
}
