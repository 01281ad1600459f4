namespace ETModel
{
    /// <summary>
    /// A record of a gameplay (a cross-server contest…), saved through the gameplay domain's store.
    /// </summary>
    public abstract class AGameplayObject : DObject
    {
        public new GameplayDomain Domain => (GameplayDomain)m_Domain;

        protected AGameplayObject(DDomain domain, DData db, bool isReplica) : base(domain, db, isReplica)
        {
        }

        protected internal override ETTask OnFlush(DData dirty) => AsyncEvent.GameplayObjectFlush.Publish(this, dirty);
    }
}
