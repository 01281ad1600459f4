namespace ETModel
{
    /// <summary>
    /// An entry read from a rank board: the member's guid and its score.
    /// </summary>
    public interface IRankEntry
    {
        string Guid { get; }

        long Score { get; }
    }
}
