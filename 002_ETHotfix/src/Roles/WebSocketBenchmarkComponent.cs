using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A load test client's component, awoken with the address it would test (WebSocketBenchmarkComponent.cs: the
    /// body of its Awake is empty in the first commit, so it starts nothing).
    /// </summary>
    public class WebSocketBenchmarkComponent : Component
    {
    }
}
