/*
 * When the framework's load event reaches a ThemeComponent, this calls its Load with true.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class ThemeComponentLoadSystem : LoadSystem<ThemeComponent>
    {
        public override void Load(ThemeComponent self)
        {
            self.Load(true);
        }
    }
}
