namespace ETModel
{
    /// <summary>
    /// A record of a guild, saved in the common store unless it is a replica. The guild model adds
    /// the Domain typed as its Legion (a partial part of this class).
    /// </summary>
    public abstract partial class ILegionObject : DObject
    {
        protected ILegionObject(DDomain domain, DData db, bool isReplica = false) : base(domain, db, isReplica)
        {
        }

        protected internal override ETTask OnFlush(DData dirty) => AsyncEvent.LegionObjectFlush.Publish(this, dirty);
    }
}
