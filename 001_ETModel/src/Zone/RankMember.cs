namespace ETModel
{
    /// <summary>
    /// A member of a rank board: its guid and score (a document, so lists of members travel in
    /// messages and read back as members).
    /// </summary>
    public class RankMember : DData, IRankEntry
    {
        public string Guid { get => QueryString("guid"); set => Set("guid", value); }

        public long Score { get => QueryLong("score"); set => Set("score", value); }
    }
}
