namespace ETModel
{
    /// <summary>
    /// A record of a role, saved in the user store. The player model adds the Domain typed as its
    /// Role (a partial part of this class).
    /// </summary>
    public abstract partial class IRoleObject : DObject
    {
        protected IRoleObject(DDomain domain, DData db, bool isReplica = false) : base(domain, db, isReplica)
        {
        }

        protected internal override ETTask OnFlush(DData dirty) => AsyncEvent.RoleObjectFlush.Publish(this, dirty);
    }
}
