namespace ETModel
{
    /// <summary>
    /// Keyed records of a guild, saved in the common store unless it is a replica. The guild model
    /// adds the Domain typed as its Legion (a partial part of this class).
    /// </summary>
    public abstract partial class ILegionContainer : DContainer
    {
        protected ILegionContainer(DDomain domain, bool isReplica = false) : base(domain, isReplica)
        {
        }

        protected internal override ETTask OnFlush(DData dirty) => AsyncEvent.LegionContainerFlush.Publish(this, dirty);
    }
}
