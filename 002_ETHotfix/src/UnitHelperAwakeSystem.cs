/*
 * Routes UnitHelper's awake event to its Awake method via the ObjectSystem attribute.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class UnitHelperAwakeSystem : AwakeSystem<UnitHelper>
    {
        public override void Awake(UnitHelper self)
        {
            self.Awake();
        }
    }

}
