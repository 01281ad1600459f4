namespace ETModel
{
    /// <summary>
    /// Keyed records of a role (items, heroes, themes…), saved in the user store. The player model
    /// adds the Domain typed as its Role (a partial part of this class).
    /// </summary>
    public abstract partial class IRoleContainer : DContainer
    {
        protected IRoleContainer(DDomain domain, bool isReplica = false) : base(domain, isReplica)
        {
        }

        protected internal override ETTask OnFlush(DData dirty) => AsyncEvent.RoleContainerFlush.Publish(this, dirty);
    }
}
