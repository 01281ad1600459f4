namespace ETModel
{
    /// <summary>
    /// The records of a gameplay shared by servers (a cross-server contest…), kept in the common
    /// store. A subclass names its domain key and makes its records in its constructor.
    /// </summary>
    public abstract class GameplayDomain : DDomain
    {
        public override Redis Redis => Redis.COMMON;

        protected GameplayDomain(string domainKey) : base(domainKey)
        {
        }

        /// <summary>
        /// A new domain of type T with its records loaded from the store.
        /// </summary>
        public static async ETTask<T> Create<T>() where T : GameplayDomain, new()
        {
            T domain = new T();
            domain.Restore(await domain.LoadAsync());
            return domain;
        }
    }
}
