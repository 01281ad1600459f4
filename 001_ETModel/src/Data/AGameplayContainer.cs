namespace ETModel
{
    /// <summary>
    /// Keyed records of a gameplay, saved through the gameplay domain's store.
    /// </summary>
    public abstract class AGameplayContainer : DContainer
    {
        public new GameplayDomain Domain => (GameplayDomain)m_Domain;

        protected AGameplayContainer(DDomain domain, bool isReplica = false) : base(domain, isReplica)
        {
        }

        protected internal override ETTask OnFlush(DData dirty) => AsyncEvent.GameplayContainerFlush.Publish(this, dirty);
    }
}
