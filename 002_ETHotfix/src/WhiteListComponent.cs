/*
 * Routes the component's awake and hotfix-reload callbacks to WhiteListSystem's Awake and Load
 * methods.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
    public class WhiteListAwakeSystem : AwakeSystem<WhiteListComponent>
{
		public override void Awake(WhiteListComponent self)
		{
			WhiteListSystem.Awake(self);
		}
	}

	[ObjectSystem]
    public class WhiteListLoadSystem : LoadSystem<WhiteListComponent>
    {
		public override void Load(WhiteListComponent self)
		{
			WhiteListSystem.Load(self);
		}
	}
}
