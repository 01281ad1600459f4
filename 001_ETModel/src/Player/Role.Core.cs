namespace ETModel
{
    public partial class Role
    {
        /// <summary>
        /// The role's id (its Guid).
        /// </summary>
        public long Id => Guid;

        public long CreateTime => Profile.CreateTime;

        /// <summary>
        /// The dist (game server) the role is kept on.
        /// </summary>
        public long DomainZone() => App.DistId;
    }
}
