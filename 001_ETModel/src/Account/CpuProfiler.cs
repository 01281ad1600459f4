namespace ETModel
{
    /// <summary>
    /// The profile of one HTTP request's handling, a parameter of the routes of an AHttpHandler
    /// (HttpComponent hands none: the store routes only pass it on).
    /// </summary>
    public sealed class CpuProfiler
    {
    }
}
