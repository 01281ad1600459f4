/*
 * Hands a BattleServerTestComponent's awake step to the component's own Awake method.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class BattleServerTestComponentAwakeSystem : AwakeSystem<BattleServerTestComponent>
    {
        public override void Awake(BattleServerTestComponent self)
        {
            self.Awake();
        }
    }
}
