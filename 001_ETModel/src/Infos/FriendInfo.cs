namespace ETModel
{
    /// <summary>
    /// The role's friends record.
    /// </summary>
    public class FriendInfo : IRoleObject
    {
        public override string DataKey => "friends";

        public FriendInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }
    }
}
