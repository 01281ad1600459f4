/*
 * Routes the component's awake and hotfix-reload lifecycle callbacks to WildRoarComponentSystem's
 * Awake and Load methods.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
    public class WildRoarComponentSystemAwakeSystem : AwakeSystem<WildRoarComponent>
{
		public override void Awake(WildRoarComponent self)
		{

			WildRoarComponentSystem.Awake(self);
		}
	}

	[ObjectSystem]
    public class WildRoarComponentLoadSystem : LoadSystem<WildRoarComponent>
    {
		public override void Load(WildRoarComponent self)
		{
			WildRoarComponentSystem.Load(self);
		}
	}
}
