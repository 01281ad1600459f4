namespace ETModel
{
    /// <summary>
    /// Server-wide keyed records, saved through the server domain's store.
    /// </summary>
    public abstract class AServerContainer : DContainer
    {
        public new ServerDomain Domain => (ServerDomain)m_Domain;

        protected AServerContainer(DDomain domain, bool isReplica = false) : base(domain, isReplica)
        {
        }

        protected internal override ETTask OnFlush(DData dirty) => AsyncEvent.ServerContainerFlush.Publish(this, dirty);
    }
}
