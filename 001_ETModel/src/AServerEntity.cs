/*
 * Server entity base that copies its container's replica flag once, at construction. The container
 * must be an AServerContainer, or the constructor throws.
 */
namespace ETModel
{
    public abstract class AServerEntity : DEntity
    {
        public readonly bool IsReplica;
        public AServerContainer Container => m_Container as AServerContainer;

        protected AServerEntity(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
            IsReplica = Container.IsReplica;
        }
    }
}
