namespace NPBehave
{
    /// <summary>
    /// A value a node shares through its tree's blackboard (SharedFix3 …).
    /// </summary>
    public abstract class ASharedValue
    {
    }

    /// <summary>
    /// The value store of a running tree in the skill editor (the server's trees keep their values
    /// in ETRuntimeTree.DData).
    /// </summary>
    public class Blackboard
    {
    }
}
