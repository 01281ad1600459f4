/*
 * Rank-task theme handler whose step and close hooks are overridden to do nothing.
 */
using ETModel;

namespace ETHotfix
{
    public class Theme_MidAutumnStack : Theme_RankTask
    {
        protected override void OnStep(Role role, Theme theme)
        {
        }

        protected override void OnClose(Role role, Theme theme)
        {
        }
    }
}
