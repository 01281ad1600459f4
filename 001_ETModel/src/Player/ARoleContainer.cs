using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// A role container of one entity class: its entities typed, by index or by id.
    /// </summary>
    public abstract class ARoleContainer<T> : IRoleContainer where T : IRoleEntity
    {
        protected ARoleContainer(DDomain domain) : base(domain)
        {
        }

        /// <summary>
        /// A list of the entities, so the container may change while it is walked.
        /// </summary>
        public new List<T> Values
        {
            get
            {
                List<T> list = new List<T>(Count);
                foreach (DEntity entity in base.Values)
                    list.Add((T)entity);
                return list;
            }
        }

        public IEnumerator<T> GetEnumerator() => Values.GetEnumerator();

        public new T Query(string index) => Query<T>(index);

        public new T Get(int id) => Query<T>(id);

        public T Get(string index) => Query<T>(index);

        public new T New(string index, DData data) => (T)base.New(index, data);

        public T New(int id, DData data) => New(id.ToString(), data);
    }
}
