/*
 * Registers awake and load systems for ThinkingDataComponent. Both bodies are empty, so creating
 * or loading the component runs no setup here.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 数据追踪系统
    /// </summary>
    [ObjectSystem]
    public class ThinkingDataAwakeSystem : AwakeSystem<ThinkingDataComponent>
    {
        public override void Awake(ThinkingDataComponent self)
        {
        }
    }

    [ObjectSystem]
    public class ThinkingDataLoadSystem : LoadSystem<ThinkingDataComponent>
    {
        public override void Load(ThinkingDataComponent self)
        {
        }
    }
}
