namespace ETModel
{
    /// <summary>
    /// A server-wide record (GameWorldProfile "p1"…), saved through the server domain's store.
    /// </summary>
    public abstract class AServerObject : DObject
    {
        public new ServerDomain Domain => (ServerDomain)m_Domain;

        protected AServerObject(DDomain domain, DData db, bool isReplica) : base(domain, db, isReplica)
        {
        }

        protected internal override ETTask OnFlush(DData dirty) => AsyncEvent.ServerObjectFlush.Publish(this, dirty);
    }
}
