namespace ETModel
{
    /// <summary>
    /// A single record that a domain owns (a profile, a daily record…), saved under the domain's
    /// DataKey with one field per stored key.
    /// </summary>
    public abstract class DObject : DDirtyObject
    {
        protected readonly DDomain m_Domain;

        public DDomain Domain => m_Domain;

        public abstract string DataKey { get; }

        /// <summary>
        /// A copy of data that another server owns: the flush handlers do not write it.
        /// </summary>
        public bool IsReplica { get; }

        protected DObject(DDomain domain, DData db, bool isReplica) : base(null, db, false)
        {
            m_Index = DataKey;
            m_Domain = domain;
            IsReplica = isReplica;
            domain.Add(this);
        }

        /// <summary>
        /// Publishes this object's flush event with its changed keys.
        /// </summary>
        protected internal abstract ETTask OnFlush(DData dirty);
    }
}
