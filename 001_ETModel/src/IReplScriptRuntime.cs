using System;

namespace ETModel
{
    /// <summary>
    /// Runs console lines as C# scripts; state left by one run is seen by the next.
    /// </summary>
    public interface IReplScriptRuntime : IDisposable
    {
        ETTask Run(ReplOptions options, string script);
    }
}
