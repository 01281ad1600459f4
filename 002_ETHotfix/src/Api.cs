namespace ETHotfix
{
    /// <summary>
    /// The calls to the other servers, one nested class per area (Api.Zone, Api.Rank, Api.Figure,
    /// Api.Legion, Api.Player, Api.LogRecord, Api.Horn), each in its own file (Api.Zone.cs …)
    /// written with the parts it calls.
    /// </summary>
    public static partial class Api
    {
    }
}
