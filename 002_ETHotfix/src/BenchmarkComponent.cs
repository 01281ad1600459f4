/*
 * Routes the awake event of BenchmarkComponent, which carries an address string, to the helper's
 * Awake extension. The address reaches that method unchanged.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class BenchmarkComponentSystem : AwakeSystem<BenchmarkComponent, string>
    {
        public override void Awake(BenchmarkComponent self, string a)
        {
            self.Awake(a);
        }
    }

    public static class BenchmarkComponentHelper
    {
        #region 测试 Hotfix

        public static void Awake(this BenchmarkComponent self, string address)
        {
        }

        #endregion
    }
}
