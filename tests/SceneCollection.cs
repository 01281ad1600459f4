using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// Tests that use the process-wide Game.Scene and event system run one at a time.
    /// </summary>
    [CollectionDefinition("Scene", DisableParallelization = true)]
    public class SceneCollection
    {
    }
}
